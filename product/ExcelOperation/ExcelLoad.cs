/*
 * Reads an Open XML workbook at a path into one ExcelTable: rows from every sheet are appended in
 * order to a single list, and each cell is kept as text.
 */
using System.Text;
using System.IO;

using Excel;


namespace ExcelOperation
{
	public class ExcelLoad
	{
		public static ExcelTable Load(string path)
		{
			using FileStream file = File.Open (path, FileMode.Open, FileAccess.Read);
			using IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(file);

			ExcelTable table = new ExcelTable ();

			do
			{
				while(excelReader.Read())
				{
					ExcelRow row = new ExcelRow();

					for(int i = 0; i < excelReader.FieldCount; i++)
					{
						// Null cells become empty strings, so each row keeps one column per field.
						string _text = excelReader.IsDBNull (i) ? "" : excelReader.GetString (i);

						ExcelColumn ec = new ExcelColumn();
						ec.columnData = _text;
						row.AddColumn(ec);
					}

					table.AddRow(row);
				}
			}
			while(excelReader.NextResult());

			return table;
		}
	}
}
