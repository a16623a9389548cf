/*
 * Tests UsuarioLibrary against a Nuvem server and local databases. It covers what a login brings
 * and its refusal, the server's clock, saving a plant's capacity and prices, and listing database
 * fields and temperatures. It also checks ExportaDados writing csv and xls files under
 * Documents/MX Core/Exportações. Exporta builds the four dictionaries the export takes, runs it
 * and reads the newest csv back. ExportacaoHelper's Exportado, Cancelado and ContaDias are static,
 * so each test resets them before use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CsvHelper;
using NPOI.HSSF.UserModel;
using UsuarioLibrary;
using UsuarioLibrary.Excecoes;
using Xunit;

namespace Tests
{
    public class UsuarioLibraryTests
    {
        /// <summary>
        /// A plant built locally rather than from a login: an Mx3000Series controller and one
        /// energy meter, for tests that need no server.
        /// </summary>
        private static readonly Usina Norte = new Usina("TK01", "Usina Norte", 0, new Controlador("Mx3000Series", "Mx3000Series", null), new List<Equipamento> { new Equipamento("Energia1", "MD30", "Energia", "Medidor de Energia", "1", null) }, null);

        [Fact]
        public async Task LogaUsuarioTrazEmpresaUsinasControladorEEquipamentos()
        {
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                NuvemHelper.InicializaClienteHttp(nuvem.Endereco);
                Usuario usuario = await NuvemHelper.LogaUsuarioAsync("ana@exemplo.com", "senha123");

                Assert.Equal("Ana Souza", usuario.Nome);
                Assert.Equal("Pavimentadora Exemplo", usuario.Empresa.Nome);
                Assert.Equal("senha123", usuario.Senha);
                Usina norte = usuario.Usinas.Single(u => u.Nome == "Usina Norte");
                Assert.Equal("TK01", norte.Token);
                Assert.Equal("Mx3000Series", norte.Controlador.Pasta);
                Assert.Equal("2099-12-31 23:59:59", norte.Controlador.Validade);
                // Equipment come in the order the server lists them, compared as alias and type.
                Assert.Equal(new[] { "Energia1:Energia", "Combustivel1:Combustivel" }, norte.Equipamentos.Select(e => e.Alias + ":" + e.Tipo));
                Assert.Equal("2,50;1,20;0,80;3,10", usuario.Usinas.Single(u => u.Nome == "Usina Sul").Precos);

                // A wrong password raises UsuarioNaoEncontradoException, carrying the server's
                // message.
                UsuarioNaoEncontradoException recusa = await Assert.ThrowsAsync<UsuarioNaoEncontradoException>(() => NuvemHelper.LogaUsuarioAsync("ana@exemplo.com", "errada"));
                Assert.Equal("Usuário ou senha inválidos.", recusa.Message);
            }
        }

        [Fact]
        public async Task GetDataTrazDataEHoraDoServidor()
        {
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                NuvemHelper.InicializaClienteHttp(nuvem.Endereco);
                DateTime servidor = await NuvemHelper.GetDataAsync();
                // The server's time must be within one minute of local time.
                Assert.InRange(servidor, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            }
        }

        [Fact]
        public async Task AtualizaConfigUsinaGuardaCapacidadeEPrecosOuRecusa()
        {
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                NuvemHelper.InicializaClienteHttp(nuvem.Endereco);
                Usuario usuario = await NuvemHelper.LogaUsuarioAsync("ana@exemplo.com", "senha123");
                Usina norte = usuario.Usinas.Single(u => u.Nome == "Usina Norte");
                norte.Capacidade = 150;
                norte.Precos = "3,00;1,00;0,50;2,00";
                await NuvemHelper.AtualizaConfigUsinaAsync(usuario, norte);

                // A new login reads back what the server stored.
                Usina relida = (await NuvemHelper.LogaUsuarioAsync("ana@exemplo.com", "senha123")).Usinas.Single(u => u.Nome == "Usina Norte");
                Assert.Equal(150, relida.Capacidade);
                Assert.Equal("3,00;1,00;0,50;2,00", relida.Precos);

                usuario.Senha = "errada";
                // The same update with a wrong password in the user must throw.
                await Assert.ThrowsAsync<ErroAtualizacaoInformacoesUsinaException>(() => NuvemHelper.AtualizaConfigUsinaAsync(usuario, norte));
            }
        }

        [Fact]
        public void ListaCamposDosBancosPelaConexao()
        {
            Dictionary<string, List<string>> controlador = NuvemHelper.ListaCamposBancoControlador(Norte);
            Dictionary<string, List<string>> energia = NuvemHelper.ListaCamposBancoEquipamento(Norte, Norte.Equipamentos[0]);

            // The single key is the connection, which holds the database path. The values are its
            // columns, without the date columns.
            Assert.Contains("/etc/soltenor/TK01/Mx3000Series/Dados.fdb", controlador.Keys.Single());
            Assert.Contains("FASE", controlador.Values.Single());
            Assert.Contains("TEMP3", controlador.Values.Single());
            Assert.DoesNotContain("DATA", controlador.Values.Single());
            Assert.DoesNotContain("DATA_STRING", controlador.Values.Single());
            Assert.Contains("/etc/soltenor/TK01/Energia1.fdb", energia.Keys.Single());
            // The meter's database lists only its energy column.
            Assert.Equal(new[] { "ENERGIAAP" }, energia.Values.Single());
        }

        [Fact]
        public void ListaTemperaturasDeMx30EMx32()
        {
            Usina sul = new Usina("TK02", "Usina Sul", 0, new Controlador("Mx3200", "Mx3200", null), null, null);
            // Mx3000Series and Mx3200 controllers give different temperature lists.
            Assert.Equal(new[] { "Temperatura Secador", "Temperatura Filtro", "Temperatura CAP" }, NuvemHelper.ListaTemperaturas(Norte));
            Assert.Equal(new[] { "Massa", "Secador", "Filtro", "CAP" }, NuvemHelper.ListaTemperaturas(sul));
        }

        [Fact]
        public void ExportaDadosEmCsvEXlsPorJanelaDeMeiaHora()
        {
            // One day's export of PARCIAL from the controller and ENERGIAAP from the meter.
            List<string[]> csv = Exporta(Norte, "csv", "20250310000000000", "20250310999999999", "PARCIAL", "ENERGIAAP");
            Assert.Equal(new[] { "", "Mx3000Series (Mx3000Series)", "Medidor de Energia (MD30)" }, csv[0]);
            Assert.Equal(new[] { "DATA", "PARCIAL", "ENERGIAAP" }, csv[1]);
            // Controller batches from 08:00 to 08:57, the meter every hour from 08:00 to 18:00.
            Assert.Equal(12, csv.Count - 2);
            // Rows are half-hour windows labelled by their end. Each cell holds a source's reading
            // in that window, or N/A where it had none.
            Assert.Equal(new[] { Fim(2025, 3, 10, 8, 30), 2.4.ToString(), "1000000" }, csv[2]);
            Assert.Equal(new[] { Fim(2025, 3, 10, 9, 0), 2.4.ToString(), "N/A" }, csv[3]);
            Assert.Equal(new[] { Fim(2025, 3, 10, 9, 30), "N/A", "1050000" }, csv[4]);
            // ContaDias counts the days in the exported period: one here.
            Assert.Equal(1, ExportacaoHelper.ContaDias);

            Exporta(Norte, "xls", "20250310000000000", "20250310999999999", "PARCIAL", "ENERGIAAP");
            using (FileStream arquivo = File.OpenRead(UltimoArquivo("xls", "UsinaNorte")))
            {
                HSSFWorkbook xls = new HSSFWorkbook(arquivo);
                // Each source gets its own sheet, named as in the csv's first row. Row 0 holds the
                // headers and data starts at row 1.
                Assert.Equal("Mx3000Series (Mx3000Series)", xls.GetSheetAt(0).SheetName);
                Assert.Equal("PARCIAL", xls.GetSheetAt(0).GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal(Fim(2025, 3, 10, 8, 30), xls.GetSheetAt(0).GetRow(1).GetCell(0).StringCellValue);
                // The second sheet is the meter's, with N/A where it had no reading.
                Assert.Equal("N/A", xls.GetSheetAt(1).GetRow(2).GetCell(1).StringCellValue);
            }
        }

        [Fact]
        public void JanelaIncluiInicioExcluiFimEGuardaUltimaLeitura()
        {
            // Controller readings at 00:10, 00:30, 01:10, 01:20 and 23:40, and one meter reading
            // at 00:40.
            Apoio.CriaBanco("Mx3000Series", "/etc/soltenor/TSTEXP/Mx3000Series/Dados.fdb", "Tabela", "Data_String,Fase,Parcial",
                new object[] { "20250101001000000", 2, 1.0 }, new object[] { "20250101003000000", 2, 2.0 },
                new object[] { "20250101011000000", 2, 3.0 }, new object[] { "20250101012000000", 2, 4.0 },
                new object[] { "20250101234000000", 2, 5.0 });
            Apoio.CriaBanco("Energia", "/etc/soltenor/TSTEXP/Energia9.fdb", "Energia9", "Data,EnergiaAp", new object[] { "20250101004000000", 7.0 });
            Usina usina = new Usina("TSTEXP", "Usina Janela", 0, new Controlador("Mx3000Series", "Mx3000Series", null), new List<Equipamento> { new Equipamento("Energia9", "MD30", "Energia", "Medidor", "1", null) }, null);

            List<string[]> csv = Exporta(usina, "csv", "20250101000000000", "20250101999999999", "PARCIAL", "ENERGIAAP");

            // 00:10 goes in the window ending 00:30. 00:30 is a window start, so it opens the next
            // window, together with the meter's 00:40.
            Assert.Equal(new[] { Fim(2025, 1, 1, 0, 30), "1", "N/A" }, csv[2]);
            Assert.Equal(new[] { Fim(2025, 1, 1, 1, 0), "2", "7" }, csv[3]);
            // 01:10 and 01:20 share a window, and the later value, 4, is kept.
            Assert.Equal(new[] { Fim(2025, 1, 1, 1, 30), "4", "N/A" }, csv[4]);
            // 23:40 lands in the window ending at midnight. Windows without readings are left out,
            // so the file has two header rows and four data rows.
            Assert.Equal(new[] { Fim(2025, 1, 2, 0, 0), "5", "N/A" }, csv[5]);
            Assert.Equal(6, csv.Count);
            // One day chosen: the progress bar's Maximum is 1.
            Assert.Equal(1, ExportacaoHelper.ContaDias);
        }

        [Fact]
        public void ExportacaoCanceladaNaoGravaNemConclui()
        {
            // Counts this plant's csv files beforehand, so the test can show no new file appeared.
            int antes = Directory.Exists(Pasta("csv")) ? Directory.GetFiles(Pasta("csv"), "UsinaNorte_*").Length : 0;
            ExportacaoHelper.Exportado = false;
            // Cancelado is set before the call, so the export is cancelled from the start. It is
            // cleared right after, because the flag is shared.
            ExportacaoHelper.Cancelado = true;
            ExportacaoHelper.ExportaDados("Usina Norte", "20250310000000000", "20250310999999999", "csv", new Dictionary<string, string> { { "Mx3000Series", "Mx3000Series" } }, new Dictionary<string, string> { { "Mx3000Series", "Mx3000Series" } }, new Dictionary<string, string> { { "Mx3000Series", NuvemHelper.ListaCamposBancoControlador(Norte).Keys.Single() } }, new Dictionary<string, List<string>> { { "Mx3000Series", new List<string> { "PARCIAL" } } });
            ExportacaoHelper.Cancelado = false;

            Assert.False(ExportacaoHelper.Exportado);
            Assert.Equal(antes, Directory.Exists(Pasta("csv")) ? Directory.GetFiles(Pasta("csv"), "UsinaNorte_*").Length : 0);
        }

        /// <summary>
        /// Exports the controller's first field and the first equipment's, as the export page hands
        /// them on, and reads the csv back.
        /// </summary>
        private static List<string[]> Exporta(Usina usina, string formato, string inicio, string fim, string campoControlador, string campoEquipamento)
        {
            Equipamento equipamento = usina.Equipamentos[0];
            // Every dictionary is keyed by the controller's folder and the equipment's alias. They
            // map to models here, then to display names, connections and chosen fields.
            var equipamentos = new Dictionary<string, string> { { usina.Controlador.Pasta, usina.Controlador.Nome }, { equipamento.Alias, equipamento.Modelo } };
            var nomes = new Dictionary<string, string> { { usina.Controlador.Pasta, usina.Controlador.Nome }, { equipamento.Alias, equipamento.Nome } };
            var conexoes = new Dictionary<string, string> { { usina.Controlador.Pasta, NuvemHelper.ListaCamposBancoControlador(usina).Keys.Single() }, { equipamento.Alias, NuvemHelper.ListaCamposBancoEquipamento(usina, equipamento).Keys.Single() } };
            var campos = new Dictionary<string, List<string>> { { usina.Controlador.Pasta, new List<string> { campoControlador } }, { equipamento.Alias, new List<string> { campoEquipamento } } };
            ExportacaoHelper.Exportado = false;
            ExportacaoHelper.ContaDias = 0;
            // The file name carries the time to the second; a second apart keeps each export's file.
            System.Threading.Thread.Sleep(1000);
            ExportacaoHelper.ExportaDados(usina.Nome, inicio, fim, formato, equipamentos, nomes, conexoes, campos);
            Assert.True(ExportacaoHelper.Exportado);
            if (formato != "csv")
                return null;
            // The file is found by the plant name without spaces. Parser.Record gives each row's
            // raw fields.
            using (CsvReader leitor = new CsvReader(new StreamReader(UltimoArquivo("csv", usina.Nome.Replace(" ", ""))), CultureInfo.InvariantCulture))
            {
                List<string[]> linhas = new List<string[]>();
                while (leitor.Read())
                    linhas.Add(leitor.Parser.Record);
                return linhas;
            }
        }

        private static string Pasta(string formato)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "MX Core", "Exportações", formato);
        }

        private static string UltimoArquivo(string formato, string usina)
        {
            // Newest by name, relying on the timestamp in the file name.
            return Directory.GetFiles(Pasta(formato), usina + "_*." + formato).OrderBy(f => f).Last();
        }

        /// <summary>A window's label: the end of the window, in the current culture.</summary>
        private static string Fim(int ano, int mes, int dia, int hora, int minuto)
        {
            return new DateTime(ano, mes, dia, hora, minuto, 0).ToString();
        }
    }
}
