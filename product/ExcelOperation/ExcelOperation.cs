/*
 * Keeps a loaded table in memory as rows of columns, each column holding one string; rows and
 * columns are appended in order and read back by position.
 */
using Excel;
using System.Collections.Generic;

namespace ExcelOperation
{
	public class ExcelColumn
	{
		public string columnData;
	}

	public class ExcelRow
	{
		private List<ExcelColumn> columns;

		public int Count { get { return columns.Count; } }

		public ExcelRow()
		{
			columns = new List<ExcelColumn>();
		}

		public void AddColumn(ExcelColumn _column)
		{
			columns.Add(_column);
		}

		public ExcelColumn GetColumn(int index)
		{
			ExcelColumn column = null;

			// An index at or past Count returns null instead of throwing.
			if(index < Count)
			{
				column = columns[index];
			}

			return column;
		}
	}

	public class ExcelTable
	{
		private List<ExcelRow> rows;

		public int RowCount { get { return rows.Count; } }

		public ExcelTable()
		{
			rows = new List<ExcelRow>();
		}

		public ExcelRow GetRow(int index)
		{
			ExcelRow row = null;

			if(index < RowCount)
			{
				row = rows[index];
			}

			return row;
		}

		public void AddRow(ExcelRow _row)
		{
			rows.Add(_row);
		}

		public void RemoveRow(int index)
		{
			// An index at or past RowCount is ignored; otherwise later rows shift down one
			// position.
			if (index < RowCount) {
				rows.RemoveAt (index);
			}
		}

	}
}
