// Stand-in for ExcelLibrary.BinaryFileFormat: the binary (BIFF8 .xls) writer, handed on to NPOI.
using System.IO;
using ExcelLibrary.SpreadSheet;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelLibrary.BinaryFileFormat
{
    public static class XlsWriter
    {
        public static void Grava(Workbook workbook, string arquivo)
        {
            HSSFWorkbook xls = new HSSFWorkbook();
            foreach (Worksheet worksheet in workbook.Worksheets)
            {
                ISheet sheet = xls.CreateSheet(worksheet.Name);
                foreach (var linha in worksheet.Cells.Rows)
                {
                    IRow row = sheet.CreateRow(linha.Key);
                    foreach (var celula in linha.Value)
                        row.CreateCell(celula.Key).SetCellValue(celula.Value.Value);
                }
                foreach (var largura in worksheet.Cells.ColumnWidth.Widths)
                    sheet.SetColumnWidth(largura.Key, largura.Value);
            }
            using (FileStream stream = new FileStream(arquivo, FileMode.Create, FileAccess.Write))
                xls.Write(stream);
        }
    }
}
