// Small replacement for the 2.x API of the ExcelDataReader package (namespace Excel), which no
// registry here serves: the members that ExcelLoad calls, handing on to ExcelDataReader 3.9.0.
// GetString gives any cell's value as text.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Excel
{
	public interface IExcelDataReader : IDisposable
	{
		int FieldCount { get; }
		bool Read();
		bool IsDBNull(int i);
		string GetString(int i);
		bool NextResult();
	}

	public static class ExcelReaderFactory
	{
		// ExcelDataReader 3.x asks for code page 1252, which .NET has only through this provider.
		static ExcelReaderFactory()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
		{
			return new OpenXmlReader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
		}
	}

	class OpenXmlReader : IExcelDataReader
	{
		private ExcelDataReader.IExcelDataReader reader;

		public OpenXmlReader(ExcelDataReader.IExcelDataReader reader)
		{
			this.reader = reader;
		}

		public int FieldCount { get { return reader.FieldCount; } }

		public bool Read()
		{
			return reader.Read();
		}

		public bool IsDBNull(int i)
		{
			return reader.IsDBNull(i);
		}

		public string GetString(int i)
		{
			return Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
		}

		public bool NextResult()
		{
			return reader.NextResult();
		}

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}
