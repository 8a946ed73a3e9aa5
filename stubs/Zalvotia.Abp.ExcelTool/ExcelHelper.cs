// Stand-in for the maker's Zalvotia.Abp.ExcelTool: writes the sheet with ClosedXML.
using ClosedXML.Excel;

namespace Zalvotia.Abp.ExcelTool.Exports;

public static class ExcelHelper
{
    public class Column
    {
        public string Title { get; set; }

        public double Width { get; set; }
    }

    public static Task<byte[]> GetExportDataAsync(string title, List<Column> columns, int rowCount, Func<int, int, object> getValue)
    {
        using var workbook = new XLWorkbook();
        var sheet = workbook.AddWorksheet();
        sheet.Cell(1, 1).Value = title;
        for (var c = 0; c < columns.Count; c++)
        {
            sheet.Cell(2, c + 1).Value = columns[c].Title;
            sheet.Column(c + 1).Width = columns[c].Width;
            for (var r = 0; r < rowCount; r++)
            {
                sheet.Cell(r + 3, c + 1).Value = XLCellValue.FromObject(getValue(r, c));
            }
        }

        using var stream = new MemoryStream();
        workbook.SaveAs(stream);
        return Task.FromResult(stream.ToArray());
    }
}
