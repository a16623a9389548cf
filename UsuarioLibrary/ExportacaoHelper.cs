/*
 * Exports readings from several Firebird databases into one .xls workbook or one .csv file under
 * the user's Documents folder. ExportaDados opens each selected database, counts and reads the
 * rows between the two date strings into an in-memory string grid per database, and builds the
 * headers. It then walks the period in 30-minute windows, calling EscreveLinha, which turns each
 * window that has data into one output row. The static collections carry that state between the
 * two methods and are cleared at the start of each export. Cancelado is polled throughout and
 * makes the export return early without setting Exportado.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ExcelLibrary.BinaryFileFormat;
using ExcelLibrary.SpreadSheet;

using CsvHelper;
using System.Globalization;

using FirebirdSql.Data.FirebirdClient;

namespace UsuarioLibrary
{
    public static class ExportacaoHelper
    {
        /// <summary>
        /// Maps each database key to a rows × (1 + points) grid whose column 0 holds the timestamp
        /// text and whose other columns follow the order of that key's point list.
        /// </summary>
        private static Dictionary<string, string[,]> _buffers = new Dictionary<string, string[,]>();
        /// <summary>
        /// One worksheet per database key, filled only when the format is xls.
        /// </summary>
        private static Dictionary<string, Worksheet> _worksheets = new Dictionary<string, Worksheet>();
        /// <summary>
        /// CSV records in output order: two header rows, then one row per window that had data.
        /// </summary>
        private static List<List<string>> _valoresCSV = new List<List<string>>();

        /// <summary>
        /// Grows with each calendar day the window walk crosses, plus one at the end; this method
        /// adds to it but never resets it.
        /// </summary>
        public static int ContaDias { get; set; }
        public static bool Exportado { get; set; }
        /// <summary>
        /// When true, ExportaDados returns at its next check, skipping the remaining queries, the
        /// save (unless the CSV is already being written) and the setting of Exportado.
        /// </summary>
        public static bool Cancelado { get; set; }

        /// <summary>
        /// The key order of checkBoxes drives every loop, so conexoesBancos, nomes and equipamentos
        /// must hold each of those keys or the lookup throws. The dates are 17-digit
        /// yyyyMMddHHmmssfff strings. A formato other than xls or csv still runs the queries,
        /// writes no file and still sets Exportado.
        /// </summary>
        public static void ExportaDados(string usina, string dataInicial, string dataFinal, string formato, Dictionary<string, string> equipamentos, Dictionary<string, string> nomes, Dictionary<string, string> conexoesBancos, Dictionary<string, List<string>> checkBoxes)
        {
            // Clearing first stops keys left from a previous export from making the Add calls
            // below throw.
            _buffers.Clear();
            _worksheets.Clear();
            _valoresCSV.Clear();

            Workbook wk = new Workbook();
            List<string> linha1 = new List<string>();
            List<string> linha2 = new List<string>();

            // linha1 carries the database labels and linha2 the column names; these first entries
            // sit above the date column. linha1 is also filled for xls but only written for csv.
            if (formato == "csv")
            {
                linha1.Add("");
                linha2.Add("DATA");
            }


            foreach (string b in checkBoxes.Keys)
            {
                if (Cancelado)
                    return;

                // nRegs sizes the grid's rows and caps how many rows the reader copies; nPontos
                // counts the selected points.
                int nRegs = 0, nPontos = 0;

                using (FbConnection con = new FbConnection(conexoesBancos[b]))
                {
                    con.Open();

                    //Handle single case
                    if (b == "Mx3000Series" || b == "Mx5000" || b == "Mx3200")
                    {
                        using (FbCommand scmd = new FbCommand("SELECT COUNT(*) FROM Tabela WHERE Data_String > @dataInicial AND Data_String < @dataFinal", con))
                        {
                            scmd.Parameters.AddWithValue("@dataInicial", dataInicial);
                            scmd.Parameters.AddWithValue("@dataFinal", dataFinal);
                            // The count uses the same strict bounds as the data query below, so
                            // both select the same rows.
                            nRegs = Convert.ToInt32(scmd.ExecuteScalar());
                        }
                    }
                    else
                    {
                        using (FbCommand scmd = new FbCommand("SELECT COUNT(*) FROM " + b + " WHERE Data > @dataInicial AND Data < @dataFinal", con))
                        {
                            scmd.Parameters.AddWithValue("@dataInicial", dataInicial);
                            scmd.Parameters.AddWithValue("@dataFinal", dataFinal);
                            nRegs = Convert.ToInt32(scmd.ExecuteScalar());
                        }
                    }

                    foreach (string ponto in checkBoxes[b])
                    {
                        if (Cancelado)
                            return;

                        // Only the first point of a database gets the "name (equipment)" label and
                        // later points get an empty cell, so three points give label, "", "" and
                        // the label heads its group in the CSV's first row.
                        if (!linha1.Contains(nomes[b] + " (" + equipamentos[b] + ")"))
                            linha1.Add(nomes[b] + " (" + equipamentos[b] + ")");
                        else
                            linha1.Add("");


                        nPontos++;
                    }

                    // One row per counted record and one column for the date plus each point. Rows
                    // that arrive between the count and the read are left for the next export.
                    _buffers.Add(b, new string[nRegs, nPontos + 1]);

                    //Handle single case
                    string consulta;
                    if (b == "Mx3000Series" || b == "Mx5000" || b == "Mx3200")
                        consulta = "SELECT Data_String";
                    else
                        consulta = "SELECT Data";


                    // Points are appended in list order, so reader column i+1 holds point i,
                    // matching the header cells built below.
                    foreach (string ponto in checkBoxes[b])
                    {
                        if (Cancelado)
                            return;

                        consulta += ", " + ponto;
                    }

                    //Handle single case
                    if (b == "Mx3000Series" || b == "Mx5000" || b == "Mx3200")
                        consulta += " FROM Tabela WHERE Data_String > @dataInicial AND Data_String < @dataFinal ORDER BY Data_String";
                    else
                        consulta += " FROM " + b + " WHERE Data > @dataInicial AND Data < @dataFinal ORDER BY Data";


                    using (FbCommand cmd = new FbCommand(consulta, con))
                    {
                        cmd.Parameters.AddWithValue("@dataInicial", dataInicial);
                        cmd.Parameters.AddWithValue("@dataFinal", dataFinal);

                        using (FbDataReader dr = cmd.ExecuteReader())
                        {
                            int linhaBuffer = 0;
                            // Stopping at nRegs keeps the copy inside the grid. If fewer rows come
                            // back, the remaining grid rows stay null, which Convert.ToInt64 reads
                            // as 0, so they never fall inside a window.
                            while (linhaBuffer < nRegs && dr.Read())
                            {
                                if (Cancelado)
                                    return;

                                // Column 0 is the date and columns 1 to nPontos are the points,
                                // each stored as its ToString text.
                                for (int i = 0; i < nPontos + 1; i++)
                                    _buffers[b][linhaBuffer, i] = dr[i].ToString();

                                linhaBuffer++;
                            }
                        }
                    }
                }

                // Row 0 of each sheet is the header: DATA in column 0, then each point name from
                // column 1, matching the grid's column layout.
                if (formato == "xls")
                {
                    //Cria a worksheet correspondente à conexão atual
                    Worksheet wkSht = new Worksheet(nomes[b] + " (" + equipamentos[b] + ")");

                    // Keyed by database so EscreveLinha finds the sheet for the same key as the
                    // grid.
                    _worksheets.Add(b, wkSht);

                    _worksheets[b].Cells[0, 0] = new Cell("DATA");
                    _worksheets[b].Cells.ColumnWidth[0, 0] = 5000;

                    int coluna = 1;
                    foreach (string ponto in checkBoxes[b])
                    {
                        if (Cancelado)
                            return;

                        wkSht.Cells[0, coluna] = new Cell(ponto);
                        _worksheets[b].Cells.ColumnWidth[0, (ushort)coluna] = 5000;

                        coluna++;
                    }
                }
                else if (formato == "csv")
                {
                    // This database's column names follow the previous database's, in the same key
                    // order that EscreveLinha later uses for the values.
                    foreach (string ponto in checkBoxes[b])
                    {
                        linha2.Add(ponto);
                    }
                }
            }

            if (formato == "csv")
            {
                _valoresCSV.Add(linha1);
                _valoresCSV.Add(linha2);
            }

            //Inicializa variáveis
            string dataInicialLocal = dataInicial;
            // The first window spans dataInicial to dataInicial + 30 minutes, and each pass moves
            // both ends forward by 30 minutes.
            string dataFinalLocal = AdicionaStep(dataInicial, 30);
            string dataFinalAnteriorLocal = dataFinalLocal;

            //Condição auxiliar à construção das linhas do arquivo excel 
            int linha = 1;

            // The 17-digit strings compare correctly as Int64 because they are fixed width with
            // the most significant field first. The last window starts at or before dataFinal, so
            // it can reach up to 30 minutes past it.
            while (Convert.ToInt64(dataInicialLocal) <= Convert.ToInt64(dataFinal))
            {
                if (Cancelado)
                    return;

                // Counts a day whenever the previous window start and the current one fall on
                // different days. On the first pass the comparison is with the first window's end,
                // so it counts only if that end already falls on the next day.
                if (System.DateTime.ParseExact(dataFinalAnteriorLocal, "yyyyMMddHHmmssfff", null).Day != System.DateTime.ParseExact(dataInicialLocal, "yyyyMMddHHmmssfff", null).Day)
                    ContaDias++;

                // linha advances only when the window produced a row, so the sheets get no blank
                // rows for windows without data.
                if (EscreveLinha(new List<string>(checkBoxes.Keys), linha, dataInicialLocal, dataFinalLocal, formato))
                    linha++;

                // The old start must be saved for the day check before the window moves forward.
                dataFinalAnteriorLocal = dataInicialLocal;
                dataInicialLocal = dataFinalLocal;
                dataFinalLocal = AdicionaStep(dataFinalLocal, 30);
            }

            if (formato == "xls")
            {
                //Binda as worksheets
                foreach (Worksheet wksht in _worksheets.Values)
                {
                    if (Cancelado)
                        return;

                    // Each database's sheet becomes one tab of the workbook.
                    wk.Worksheets.Add(wksht);
                }

                LocalHelper.CriaDiretorio("xls");

                //Salva worksheet local
                DateTime now = System.DateTime.Now;
                // The name is the plant name with spaces removed plus the local time to the
                // second, so two exports within the same second produce the same file name.
                wk.Save(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/MX Core/Exportações/xls/" + usina.Replace(" ", "") + "_" + now.Year.ToString("0000") + now.Month.ToString("00") + now.Day.ToString("00") + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00") + ".xls");
            }
            else if (formato == "csv")
            {
                LocalHelper.CriaDiretorio("csv");

                DateTime now = System.DateTime.Now;
                // Named the same way as the xls branch but under the csv folder, which
                // CriaDiretorio has just ensured exists.
                using (StreamWriter writer = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/MX Core/Exportações/csv/" + usina.Replace(" ", "") + "_" + now.Year.ToString("0000") + now.Month.ToString("00") + now.Day.ToString("00") + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00") + ".csv"))
                using (CsvWriter csv = new CsvWriter(writer, CultureInfo.InvariantCulture, false))
                {
                    foreach (List<string> lista in _valoresCSV)
                    {
                        if (Cancelado)
                            return;

                        foreach (string valor in lista)
                            csv.WriteField(valor);
                        // Each list in _valoresCSV becomes one record, with CsvHelper quoting any
                        // field that needs it.
                        csv.NextRecord();
                    }

                    writer.Flush();
                }
            }

            // Runs only after a completed export, so a period that stays within one day raises
            // ContaDias by exactly 1.
            ContaDias++;
            // Reached only when no cancellation check returned early.
            Exportado = true;
        }

        //Adiciona 'step' minutos à data string
        private static string AdicionaStep(string dataString, int step)
        {
            // ParseExact throws on anything but the 17-digit pattern. AddMinutes carries into
            // hours, days, months and years, so 23:45 plus 30 becomes 00:15 of the next day.
            DateTime date = System.DateTime.ParseExact(dataString, "yyyyMMddHHmmssfff", null).AddMinutes(step);

            // Each field is zero-padded so the result stays 17 digits and the caller can compare
            // it as Int64.
            string dataRet = date.Year.ToString("0000") +
                            date.Month.ToString("00") +
                            date.Day.ToString("00") +
                            date.Hour.ToString("00") +
                            date.Minute.ToString("00") +
                            date.Second.ToString("00") +
                            date.Millisecond.ToString("000");

            return dataRet;
        }

        //Preenche uma linha do arquivo excel de acordo com os valores dos bancos encontrados entre
        //dataInicialLocal e dataFinalLocal. Retorna 'true' caso tenha escrito e 'false' caso nao
        //tenha escrito. O motivo de ele nao escrever eh que caso nenhum valor seja encontrado no step de datas,
        //falta de sentido exportar-lo no arquivo.
        private static bool EscreveLinha(List<string> bancos, int linha, string dataInicialLocal, string dataFinalLocal, string formato)
        {
            // Becomes true once any database has a row in this window, and as the return value it
            // tells the caller to advance the row index.
            bool foiEscrito = false;

            // Holds, per database, a copy of the row chosen for this window; databases with no row
            // in the window get no entry.
            Dictionary<string, string[]> valoresDatas = new Dictionary<string, string[]>();

            List<string> valoresCSV = new List<string>();

            try
            {
                foreach (string b in bancos)
                {
                    //Preenche a linha b com os valores correspondentes ao step correspondente, no caso, por hora, 30 minutos.
                    for (int i = 0; i < _buffers[b].GetLength(0); i++)
                    {
                        // The window is half-open, start inclusive and end exclusive, so a row
                        // exactly on a boundary belongs to the later window.
                        if (Convert.ToInt64(_buffers[b][i, 0]) >= Convert.ToInt64(dataInicialLocal) && Convert.ToInt64(_buffers[b][i, 0]) < Convert.ToInt64(dataFinalLocal))
                        {
                            foiEscrito = true;

                            // Each matching row overwrites the previous copy, so with rows ordered
                            // by date the last one in the window wins: rows at 10:05 and 10:20 in
                            // the window 10:00–10:30 export only the 10:20 values.
                            if (!valoresDatas.ContainsKey(b))
                                valoresDatas.Add(b, new string[_buffers[b].GetLength(1)]);

                            for (int k = 0; k < valoresDatas[b].Length; k++)
                                valoresDatas[b][k] = _buffers[b][i, k];
                        }
                    }
                }

                if (foiEscrito)
                {
                    // The row is stamped with the window's end, not the reading's own time, and
                    // ToString() uses the current culture's date format.
                    DateTime date = System.DateTime.ParseExact(dataFinalLocal, "yyyyMMddHHmmssfff", null);
                    if (formato == "csv")
                        valoresCSV.Add(date.ToString());

                    foreach (string b in bancos)
                    {
                        if (formato == "xls")
                        {
                            // Every sheet gets this row even when its database had no reading
                            // here, which keeps row numbers aligned across sheets.
                            _worksheets[b].Cells[linha, 0] = new Cell(date.ToString());

                            if (valoresDatas.ContainsKey(b))
                            {
                                //Preenche as colunas correspondentes ao banco atual aos dados obtidos do banco
                                for (int c = 1; c < _buffers[b].GetLength(1); c++)
                                {
                                    _worksheets[b].Cells[linha, c] = new Cell(valoresDatas[b][c].ToString());
                                }
                            }
                            else
                            {
                                // N/A fills each point column of a database with no data in this
                                // window, so the column positions stay fixed.
                                for (int c = 1; c < _buffers[b].GetLength(1); c++)
                                {
                                    _worksheets[b].Cells[linha, c] = new Cell("N/A");
                                }
                            }
                        }
                        else if (formato == "csv")
                        {
                            // In the CSV all databases share one row, so each adds exactly its
                            // point count of cells, values or N/A, in key order.
                            if (valoresDatas.ContainsKey(b))
                            {
                                //Preenche as colunas correspondentes ao banco atual aos dados obtidos do banco
                                for (int c = 1; c < _buffers[b].GetLength(1); c++)
                                {
                                    valoresCSV.Add(valoresDatas[b][c]);
                                }
                            }
                            else
                            {
                                for (int c = 1; c < _buffers[b].GetLength(1); c++)
                                {
                                    valoresCSV.Add("N/A");
                                }
                            }
                        }
                    }

                    // The row joins _valoresCSV only after every database has been added, so an
                    // exception leaves no partial CSV row.
                    if (formato == "csv")
                        _valoresCSV.Add(valoresCSV);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a date cell that does not parse as an integer, makes the
                // window count as unwritten. For xls, cells already set in this row stay and are
                // overwritten by the next written window, since linha does not advance.
                foiEscrito = false;
                Console.WriteLine(ex.Message);
            }

            return foiEscrito;
        }
    }
}
