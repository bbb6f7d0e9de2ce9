using System;
using System.IO;
using Xunit;

namespace ExcelOperation
{
	public class ExcelTests
	{
		[Fact]
		public void LoadReadsEveryRowOfEverySheetAsText()
		{
			ExcelTable table = ExcelLoad.Load("sample.xlsx");

			string[][] expected =
			{
				new[] { "id", "name", "price" },
				new[] { "1", "apple", "2.5" },
				new[] { "2", "", "12" },
				new[] { "key", "value" },
				new[] { "title", "hello" },
			};
			Assert.Equal(expected.Length, table.RowCount);
			for (int i = 0; i < expected.Length; i++)
			{
				ExcelRow row = table.GetRow(i);
				Assert.Equal(expected[i].Length, row.Count);
				for (int j = 0; j < row.Count; j++)
				{
					Assert.Equal(expected[i][j], row.GetColumn(j).columnData);
				}
			}
		}

		[Fact]
		public void IndexesPastTheEndGiveNullAndRemoveNothing()
		{
			ExcelTable table = ExcelLoad.Load("sample.xlsx");

			Assert.Null(table.GetRow(table.RowCount));
			Assert.Null(table.GetRow(0).GetColumn(3));

			table.RemoveRow(5);
			Assert.Equal(5, table.RowCount);
			table.RemoveRow(0);
			Assert.Equal(4, table.RowCount);
			Assert.Equal("1", table.GetRow(0).GetColumn(0).columnData);
		}

		[Fact]
		public void LoadClosesTheFileWhenItIsNoWorkbook()
		{
			string path = Path.GetTempFileName();
			Assert.ThrowsAny<Exception>(() => ExcelLoad.Load(path));
			File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
			File.Delete(path);
		}
	}
}
