// Stand-in for ExcelLibrary.SpreadSheet (not served by NuGet): only the members ExportacaoHelper
// calls. Cells are kept in memory; Workbook.Save hands them to NPOI, which writes a real .xls.
using System.Collections.Generic;
using ExcelLibrary.BinaryFileFormat;

namespace ExcelLibrary.SpreadSheet
{
    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();

        public void Save(string arquivo)
        {
            XlsWriter.Grava(this, arquivo);
        }
    }

    public class Worksheet
    {
        public string Name { get; }
        public CellCollection Cells { get; } = new CellCollection();

        public Worksheet(string name)
        {
            Name = name;
        }
    }

    public class Cell
    {
        public string Value { get; }

        public Cell(string value)
        {
            Value = value;
        }
    }

    public class CellCollection
    {
        internal SortedDictionary<int, SortedDictionary<int, Cell>> Rows { get; } = new SortedDictionary<int, SortedDictionary<int, Cell>>();
        public ColumnWidth ColumnWidth { get; } = new ColumnWidth();

        public Cell this[int row, int col]
        {
            set
            {
                if (!Rows.ContainsKey(row))
                    Rows.Add(row, new SortedDictionary<int, Cell>());
                Rows[row][col] = value;
            }
        }
    }

    public class ColumnWidth
    {
        internal Dictionary<int, int> Widths { get; } = new Dictionary<int, int>();

        // Sets the width of every column from first to last, in 1/256 of a character.
        public ushort this[ushort first, ushort last]
        {
            set
            {
                for (int col = first; col <= last; col++)
                    Widths[col] = value;
            }
        }
    }
}
