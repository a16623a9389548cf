/*
 * Drives the report launcher's main window end to end. Each test logs in to a Nuvem server read
 * from contas.json, opens Principal and runs a chain of steps against its controls, reading what
 * they show and clicking buttons. The helpers at the bottom reach outside the window. Processos
 * scans /proc for running programs and their arguments, and Encerra kills them. Espera polls a
 * value every 100 ms for up to 30 s. Xdotool finds and clicks windows of a separately started copy
 * of the program. Several tests change environment variables, the thread culture or static flags
 * on ExportacaoHelper, all of which are shared by every test in the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RelatoriosLandevo;
using UsuarioLibrary;
using Xunit;

namespace Tests
{
    public class RelatoriosLandevoTests
    {
        /// <summary>Logs in at the test's cloud stand-in and builds Principal, as Program does.</summary>
        private static Func<Form> Inicia(Nuvem nuvem)
        {
            // The HTTP client is set here and then shared by the login and by the Principal the
            // returned factory builds, so it must point at this test's server before the login
            // runs.
            NuvemHelper.InicializaClienteHttp(nuvem.Endereco);
            // Result blocks until the login finishes, so a refused login fails the test here,
            // before any window opens.
            Usuario usuario = NuvemHelper.LogaUsuarioAsync("ana@exemplo.com", "senha123").Result;
            // A factory rather than a form, so the window is only built where NaJanela runs it.
            return () => new Principal(usuario);
        }

        private static bool Carregado(Form form)
        {
            // Loading is over once the loading panel is hidden. Used as the first step so that
            // later steps see the plants' tabs and report buttons already filled.
            return !Apoio.Campo<Panel>(form, "panelCarrega").Visible;
        }

        private static Func<Form, bool> Seleciona(string usina)
        {
            // Checks the radio button whose text is the plant's name. Single throws if no tab or
            // more than one tab has that text. The assignment's value, true, is the step's result.
            return form => (Apoio.Campo<FlowLayoutPanel>(form, "panelUsinas").Controls.OfType<RadioButton>().Single(r => r.Text == usina).Checked = true);
        }

        private static FlowLayoutPanel Botoes(Form form, string usina)
        {
            // Each plant has its own panel of report buttons, kept in the form's _relatorios
            // dictionary by plant name. An unknown name throws KeyNotFoundException.
            return Apoio.Campo<Dictionary<string, FlowLayoutPanel>>(form, "_relatorios")[usina];
        }

        [Fact]
        public void InicioMostraUmaAbaPorUsinaEBloqueiaAVencida()
        {
            string[] abas = null;
            string vencida = null, ativa = null;
            // Each flag starts at the opposite of the value the assertions expect, so a check only
            // passes if the step really ran and wrote it.
            bool exportacaoVencida = true, ajustesVencida = true, exportacaoAtiva = false, ajustesAtiva = false;
            // -1 cannot be a control count, so it shows that the step never ran.
            int botoesVencida = -1;
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                // The first plant, checked on start, is the one expected to be blocked: no
                // reports, with export and settings disabled.
                Assert.True(Apoio.NaJanela(Inicia(nuvem), Apoio.Passos(Carregado, form =>
                {
                    // A leading * marks the checked tab, so one array compares both the tab order
                    // and which plant is preselected.
                    abas = Apoio.Campo<FlowLayoutPanel>(form, "panelUsinas").Controls.OfType<RadioButton>().Select(r => (r.Checked ? "*" : "") + r.Text).ToArray();
                    vencida = Apoio.Campo<Label>(form, "lblRelatorios").Text;
                    exportacaoVencida = Apoio.Campo<Control>(form, "btnExportacao").Enabled;
                    ajustesVencida = Apoio.Campo<Control>(form, "btnConfig").Enabled;
                    // The blocked plant's button panel exists but holds no buttons.
                    botoesVencida = Botoes(form, "Usina Concreto").Controls.Count;
                    return true;
                }, Seleciona("Usina Norte"), form =>
                {
                    // After switching to Usina Norte, the same label and buttons are read again.
                    // This shows that the blocking follows the selected plant, not the whole
                    // window.
                    ativa = Apoio.Campo<Label>(form, "lblRelatorios").Text;
                    exportacaoAtiva = Apoio.Campo<Control>(form, "btnExportacao").Enabled;
                    ajustesAtiva = Apoio.Campo<Control>(form, "btnConfig").Enabled;
                    return true;
                })));
            }
            Assert.Equal(new[] { "*Usina Concreto", "Usina Norte", "Usina Sul" }, abas);
            Assert.Equal("Nenhum relatório disponível", vencida);
            Assert.False(exportacaoVencida);
            Assert.False(ajustesVencida);
            Assert.Equal(0, botoesVencida);
            Assert.Equal("Selecione o relatório que deseja gerar", ativa);
            Assert.True(exportacaoAtiva);
            Assert.True(ajustesAtiva);
        }

        [Fact]
        public void SenhaErradaMostraAMensagemDoServidor()
        {
            string mensagem = null;
            // The program's entry point is given the server address through LANDEVO_NUVEM. The
            // previous value is kept so it can be put back afterwards.
            string anterior = Environment.GetEnvironmentVariable("LANDEVO_NUVEM");
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                Environment.SetEnvironmentVariable("LANDEVO_NUVEM", nuvem.Endereco);
                MethodInfo main = typeof(Principal).Assembly.EntryPoint;
                // Main runs on its own thread with the login and a wrong password as its
                // arguments, the way a user starts it. WinForms needs a single-threaded apartment,
                // hence SetApartmentState before Start.
                Thread programa = new Thread(() => main.Invoke(null, new object[] { new[] { "ana@exemplo.com", "errada" } }));
                programa.SetApartmentState(ApartmentState.STA);
                programa.Start();
                Form caixa = null;
                // Polls every 100 ms, up to 300 times (about 30 s), for a message box titled
                // Atenção. If none appears, caixa stays null.
                for (int i = 0; i < 300 && caixa == null; i++)
                {
                    Thread.Sleep(100);
                    caixa = Apoio.Mensagem("Atenção");
                }
                // Closing the box returns its text and lets Main finish.
                mensagem = Apoio.FechaMensagem(caixa);
                // Join fails the test if the program's thread is still running 10 s after the box
                // is closed.
                Assert.True(programa.Join(10000));
                Environment.SetEnvironmentVariable("LANDEVO_NUVEM", anterior);
            }
            Assert.Equal("Usuário ou senha inválidos.", mensagem);
        }

        [Fact]
        public void BotoesDeRelatorioIniciamCadaProgramaComSeusArgumentos()
        {
            // Copies left over from earlier runs are killed first, so that Processos later finds
            // only the processes this test's clicks start.
            string[] programas = { "Desempenho.exe", "Producao.exe", "Materiais.exe", "TemperaturaControlador.exe", "Ocorrencias.exe" };
            foreach (string programa in programas)
                Encerra(programa);
            string[] botoes = null;
            string mensagem = null;
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                Assert.True(Apoio.NaJanela(Inicia(nuvem), Apoio.Passos(Carregado, Seleciona("Usina Sul"), form =>
                {
                    // The button texts are read before any click, to check their order. Massa,
                    // Secador, Filtro and CAP are the temperatures listed for Usina Sul's Mx3200
                    // controller.
                    botoes = Botoes(form, "Usina Sul").Controls.OfType<Button>().Select(b => b.Text).ToArray();
                    // On a machine that writes decimals with a dot, the saved "2,50" is still 2.5.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    // Each click starts one external program and returns at once.
                    Botoes(form, "Usina Sul").Controls.OfType<Button>().Single(b => b.Text == "Desempenho").PerformClick();
                    // Of the temperature buttons only Massa is clicked. Its program receives Massa
                    // as its first argument after the common ones.
                    foreach (string nome in new[] { "Produção", "Materiais", "Massa", "Ocorrências" })
                        Botoes(form, "Usina Sul").Controls.OfType<Button>().Single(b => b.Text == nome).PerformClick();
                    return true;
                }, Seleciona("Usina Norte"), form => Apoio.Clica(Botoes(form, "Usina Norte").Controls.OfType<Button>().Single(b => b.Text == "Desempenho")),
                form => Apoio.Mensagem("Atenção") != null && (mensagem = Apoio.FechaMensagem(Apoio.Mensagem("Atenção"))) != null)));
            }
            Assert.Equal(new[] { "Desempenho", "Produção", "Materiais", "Massa", "Secador", "Filtro", "CAP", "Ocorrências" }, botoes);
            Assert.Equal("É necessário configurar a usina antes de gerar o relatório de Desempenho.", mensagem);

            // Each program's Program reads these positions; Usina Sul has no energy or fuel meter.
            string[] comum = { "Pavimentadora Exemplo", "Usina Sul", "Mx3200", "Ana Souza" };
            // The expected arguments after each executable's path. Desempenho gets the capacity,
            // then the four saved prices with a dot as decimal separator ("2,50" becomes "2.5"),
            // then 0 for each missing meter. Ocorrencias gets no controller name.
            Dictionary<string, string[]> esperados = new Dictionary<string, string[]>
            {
                { "Desempenho.exe", comum.Concat(new[] { "TK02", "120", "2.5", "1.2", "0.8", "3.1", "Mx3200", "0", "0" }).ToArray() },
                { "Producao.exe", comum.Concat(new[] { "TK02", "Mx3200" }).ToArray() },
                { "Materiais.exe", comum.Concat(new[] { "TK02", "Mx3200" }).ToArray() },
                { "TemperaturaControlador.exe", comum.Concat(new[] { "Massa", "TK02", "Mx3200", "Temp1" }).ToArray() },
                { "Ocorrencias.exe", new[] { "Pavimentadora Exemplo", "Usina Sul", "Ana Souza", "TK02" } },
            };
            Dictionary<string, int> iniciados = new Dictionary<string, int>();
            foreach (string programa in programas)
            {
                // Espera retries until the program shows up in /proc.
                var processo = Espera(() => Processos(programa).FirstOrDefault());
                Assert.Equal(esperados[programa], processo.Argumentos);
                // The program must run from a Landevo/rel folder. Backslashes are turned into
                // slashes first so the check holds on either path style.
                Assert.Contains(Path.Combine("Landevo", "rel"), processo.Caminho.Replace('\\', '/'));
                iniciados.Add(programa, processo.Pid);
            }
            // Each program got past reading its arguments and is showing its window.
            Thread.Sleep(3000);
            // A program that failed on its arguments would have exited by now and fail HasExited.
            // Each one still running is killed so none outlives the test.
            foreach (string programa in programas)
            {
                Process processo = Process.GetProcessById(iniciados[programa]);
                Assert.False(processo.HasExited, programa);
                processo.Kill();
            }
        }

        [Fact]
        public void ExportacaoListaBancosECamposEExportaOPeriodo()
        {
            string[] bancos = null;
            string inicialPadrao = null, finalPadrao = null;
            bool reverso = true, impossivel = true, todos = false;
            int maximo = 0;
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                Assert.True(Apoio.NaJanela(Inicia(nuvem), Apoio.Passos(Carregado, Seleciona("Usina Norte"), form =>
                {
                    // The click handler is called directly to open the export page for the
                    // selected plant.
                    Apoio.Chama(form, "btnExportacao_Click");
                    // The databases are offered as one radio button per source: the controller's
                    // folder first, then each equipment by name.
                    bancos = Apoio.Campo<Dictionary<string, FlowLayoutPanel>>(form, "_bancos")["Usina Norte"].Controls.OfType<RadioButton>().Select(r => r.Text).ToArray();
                    MaskedTextBox inicial = Apoio.Campo<MaskedTextBox>(form, "txtDataInicial"), final = Apoio.Campo<MaskedTextBox>(form, "txtDataFinal");
                    Button exportar = Apoio.Campo<Button>(form, "btnExporta");
                    inicialPadrao = inicial.Text;
                    finalPadrao = final.Text;
                    // A final date earlier than the initial one must leave Exportar disabled. The
                    // state is read right after each change.
                    inicial.Text = "12/03/2025";
                    final.Text = "10/03/2025";
                    reverso = exportar.Enabled;
                    // A day that does not exist in its month must also keep Exportar disabled.
                    final.Text = "31/02/2025";
                    impossivel = exportar.Enabled;
                    // The period actually exported is a single day, with the same start and end.
                    inicial.Text = "10/03/2025";
                    final.Text = "10/03/2025";
                    Apoio.Campo<CheckBox>(form, "chkbxSelecionaTudo").Checked = true;
                    // Select-all must check every field box of the controller's database.
                    // _checkBoxes keeps these boxes per plant and per database name.
                    todos = Apoio.Campo<Dictionary<string, Dictionary<string, List<CheckBox>>>>(form, "_checkBoxes")["Usina Norte"]["Mx3000Series"].All(c => c.Checked);
                    Apoio.Campo<RadioButton>(form, "radioCSV").Checked = true;
                    // Exportado is a static flag the export sets when it completes. Clearing it
                    // first means the next step only sees this export.
                    ExportacaoHelper.Exportado = false;
                    return Apoio.Clica(exportar);
                }, form => ExportacaoHelper.Exportado && !Apoio.Campo<Panel>(form, "panelExportando").Visible && (maximo = Apoio.Campo<ProgressBar>(form, "prgExportacao").Maximum) > 0)));
            }
            Assert.Equal(new[] { "Mx3000Series", "Medidor de Energia", "Medidor de Combustível" }, bancos);
            // The default period runs from one month back to today, written day/month/year.
            Assert.Equal(DateTime.Now.AddMonths(-1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), inicialPadrao);
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), finalPadrao);
            Assert.False(reverso);
            Assert.False(impossivel);
            Assert.True(todos);
            // Maximum counts the days in the period: one here.
            Assert.Equal(1, maximo);
            // File names carry the plant without spaces and a timestamp, so ordering by name puts
            // the newest export last.
            string arquivo = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "MX Core", "Exportações", "csv"), "UsinaNorte_*.csv").OrderBy(f => f).Last();
            string[] linhas = File.ReadAllLines(arquivo);
            // The first row names each source above its columns, and the second holds the column
            // headers.
            Assert.StartsWith(",Mx3000Series (Mx3000Series)", linhas[0]);
            Assert.StartsWith("DATA,FASE,PARCIAL", linhas[1]);
            // Two header rows plus two data rows for the exported day.
            Assert.Equal(2 + 2, linhas.Length);
        }

        [Fact]
        public void CancelarInterrompeAExportacaoEDevolveATela()
        {
            // Each flag starts at the opposite of the value the assertions expect.
            bool exportando = false, principal = false, visivel = true;
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                Assert.True(Apoio.NaJanela(Inicia(nuvem), Apoio.Passos(Carregado, Seleciona("Usina Norte"), form =>
                {
                    Apoio.Chama(form, "btnExportacao_Click");
                    // A period of several years keeps the export running when Cancelar is pressed
                    // right after it starts.
                    Apoio.Campo<MaskedTextBox>(form, "txtDataInicial").Text = "01/01/2020";
                    Apoio.Campo<MaskedTextBox>(form, "txtDataFinal").Text = "31/12/2025";
                    Apoio.Campo<CheckBox>(form, "chkbxSelecionaTudo").Checked = true;
                    Apoio.Campo<Button>(form, "btnExporta").PerformClick();
                    exportando = Apoio.Campo<Panel>(form, "panelExportando").Visible;
                    // Cancelling must hide the progress panel and enable the main panel again
                    // before the click returns.
                    Apoio.Campo<Button>(form, "btnCancela").PerformClick();
                    visivel = Apoio.Campo<Panel>(form, "panelExportando").Visible;
                    principal = Apoio.Campo<Panel>(form, "panelPrincipal").Enabled;
                    return true;
                })));
            }
            Assert.True(exportando);
            // Cancelado is set by the cancel and Exportado stays false, so no completion was
            // recorded.
            Assert.True(ExportacaoHelper.Cancelado);
            Assert.False(ExportacaoHelper.Exportado);
            Assert.False(visivel);
            Assert.True(principal);
            // Cancelado is static and would stop every later export, so it is cleared here.
            ExportacaoHelper.Cancelado = false;
        }

        [Fact]
        public void AjustesMostramESalvamCapacidadeEPrecos()
        {
            string[] mostrados = null;
            string salvo = null, falha = null;
            Usina relida;
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                Assert.True(Apoio.NaJanela(Inicia(nuvem), Apoio.Passos(Carregado, Seleciona("Usina Sul"), form =>
                {
                    Apoio.Chama(form, "btnConfig_Click");
                    // Shows the binder name, then the capacity, then the four prices with a comma
                    // as decimal separator.
                    mostrados = new[] { "lblLigante", "txtCapacidade", "txtLigante", "txtInsumos", "txtEnergia", "txtCombustivel" }.Select(c => Apoio.Campo<Control>(form, c).Text).ToArray();
                    Apoio.Campo<TextBox>(form, "txtCapacidade").Text = "150";
                    Apoio.Campo<TextBox>(form, "txtLigante").Text = "3,00";
                    // Only the capacity and the first price change. Saving goes to the server with
                    // the logged-in user's credentials.
                    return Apoio.Clica(Apoio.Campo<Button>(form, "btnAtualiza"));
                }, form => (salvo = Apoio.Campo<Label>(form, "lblConfigStatus").Text) != "", form =>
                {
                    // A wrong password in the form's user makes the next save fail. The status
                    // label is emptied first, so the following step waits for the new message
                    // rather than the old one.
                    Apoio.Campo<Usuario>(form, "_usuario").Senha = "errada";
                    Apoio.Campo<Label>(form, "lblConfigStatus").Text = "";
                    return Apoio.Clica(Apoio.Campo<Button>(form, "btnAtualiza"));
                }, form => (falha = Apoio.Campo<Label>(form, "lblConfigStatus").Text) != "")));
                // A fresh login reads what the server kept. The failed save left the first save's
                // values in place.
                relida = NuvemHelper.LogaUsuarioAsync("ana@exemplo.com", "senha123").Result.Usinas.Single(u => u.Nome == "Usina Sul");
            }
            Assert.Equal(new[] { "CAP", "120", "2,50", "1,20", "0,80", "3,10" }, mostrados);
            Assert.Equal("Parâmetros salvos com sucesso", salvo);
            Assert.Equal("Não foi possível salvar os parâmetros", falha);
            Assert.Equal(150, relida.Capacidade);
            // Only the first of the four semicolon-separated prices changed.
            Assert.Equal("3,00;1,20;0,80;3,10", relida.Precos);
        }

        [Fact]
        public void TentarNovamenteRecarregaDepoisDeUmaFalha()
        {
            // The program finds its rel folder under LocalAppData. Pointing LocalAppData at a new,
            // empty temp folder makes the button images missing.
            string anterior = Environment.GetEnvironmentVariable("LocalAppData");
            string vazio = Path.Combine(Path.GetTempPath(), "landevo-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("LocalAppData", vazio);
            bool falhou = false;
            int abas = 0;
            try
            {
                using (Nuvem nuvem = new Nuvem("contas.json"))
                {
                    // The buttons' images are missing from the rel folder, so the first load fails.
                    Assert.True(Apoio.NaJanela(Inicia(nuvem), Apoio.Passos(form => falhou = Apoio.Campo<Panel>(form, "panelReconecta").Visible, form =>
                    {
                        // Copies one blank image under each button's name into the rel folder the
                        // program now reads, then asks it to retry.
                        foreach (string imagem in new[] { "Desempenho", "Producao", "Materiais", "TemperaturaControlador", "Ocorrencias" })
                            File.Copy(Path.Combine(Apoio.Raiz, "Recursos", "Vazio.png"), Path.Combine(vazio, "Landevo", "rel", imagem + ".png"));
                        return Apoio.Clica(Apoio.Campo<Button>(form, "btnReconecta"));
                    }, form => Carregado(form) && (abas = Apoio.Campo<FlowLayoutPanel>(form, "panelUsinas").Controls.Count) > 0)));
                }
            }
            finally
            {
                // Restored in finally so that later tests read the real LocalAppData even when
                // this one fails.
                Environment.SetEnvironmentVariable("LocalAppData", anterior);
            }
            Assert.True(falhou);
            Assert.Equal(3, abas);
        }

        [Fact]
        public void SairERetornarReiniciamOProgramaPeloInicio()
        {
            using (Nuvem nuvem = new Nuvem("contas.json"))
            {
                // Sair is tried with the normal LocalAppData. Retornar is tried with an empty temp
                // folder, where the reconnect panel appears.
                Reinicia(nuvem, "Sair", null);
                // With the buttons' images missing the load fails, and the reconnect panel offers Retornar.
                Reinicia(nuvem, "Retornar", Path.Combine(Path.GetTempPath(), "landevo-" + Guid.NewGuid().ToString("N")));
            }
        }

        /// <summary>
        /// Starts the program as a user does, clicks the button, and expects the program to end and
        /// start again with the same arguments, back on the same screen.
        /// </summary>
        private static void Reinicia(Nuvem nuvem, string botao, string localAppData)
        {
            // Kills earlier copies so that the second process found below can only be the
            // restarted one.
            Encerra("RelatoriosLandevo.exe");
            // Runs under mono as a separate process, because the button ends the whole program.
            // The login and password go in as command-line arguments.
            ProcessStartInfo inicio = new ProcessStartInfo("mono", "\"" + typeof(Principal).Assembly.Location + "\" ana@exemplo.com senha123") { UseShellExecute = false };
            inicio.EnvironmentVariables["LANDEVO_NUVEM"] = nuvem.Endereco;
            if (localAppData != null)
                inicio.EnvironmentVariables["LocalAppData"] = localAppData;
            using (Process primeiro = Process.Start(inicio))
            {
                // When the load works, waits for the Carregando window to appear and then to
                // vanish. The second Espera returns "" rather than null once the search finds
                // nothing.
                if (localAppData == null)
                {
                    // Sair lies under the loading panel until the plants are loaded.
                    Espera(() => Xdotool("search --onlyvisible --name ^Carregando"));
                    Espera(() => Xdotool("search --onlyvisible --name ^Carregando") == null ? "" : null);
                }
                // xdotool may list several matching window ids, one per line. The first is clicked
                // 5 pixels in from its corner.
                string janela = Espera(() => Xdotool("search --onlyvisible --name ^" + botao + "$"));
                Xdotool("mousemove --window " + janela.Split('\n')[0] + " 5 5 click 1");
                // The first process must exit within 30 s. Then another RelatoriosLandevo.exe with
                // the same arguments has to appear and reach the same button again.
                Assert.True(primeiro.WaitForExit(30000));
                var segundo = Espera(() => Processos("RelatoriosLandevo.exe").FirstOrDefault(p => p.Pid != primeiro.Id));
                Assert.Equal(new[] { "ana@exemplo.com", "senha123" }, segundo.Argumentos);
                Espera(() => Xdotool("search --onlyvisible --name ^" + botao + "$"));
                Process.GetProcessById(segundo.Pid).Kill();
            }
        }

        private static string Xdotool(string argumentos)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", argumentos) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string saida = xdotool.StandardOutput.ReadToEnd().Trim();
                xdotool.WaitForExit();
                // Empty output means no window matched. It becomes null so that Espera keeps
                // waiting.
                return saida == "" ? null : saida;
            }
        }

        /// <summary>
        /// Calls valor up to 300 times, 100 ms apart (about 30 s), and returns the first non-null
        /// result, otherwise throws TimeoutException. The class constraint is what lets null mean
        /// "not yet".
        /// </summary>
        private static T Espera<T>(Func<T> valor) where T : class
        {
            for (int i = 0; i < 300; i++)
            {
                T resultado = valor();
                if (resultado != null)
                    return resultado;
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        /// <summary>
        /// One running process: its id, the command-line entry that matched the program, and the
        /// entries after it.
        /// </summary>
        private class Processo
        {
            public int Pid;
            public string Caminho;
            public string[] Argumentos;
        }

        /// <summary>The running processes of the program, with the path and arguments it was given.</summary>
        private static List<Processo> Processos(string programa)
        {
            List<Processo> lista = new List<Processo>();
            // Only numeric /proc entries are processes.
            foreach (string pasta in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(pasta), out pid))
                    continue;
                string[] partes;
                try
                {
                    // cmdline separates arguments with NUL bytes. The trailing NUL is trimmed so
                    // no empty last argument appears.
                    partes = File.ReadAllText(Path.Combine(pasta, "cmdline")).TrimEnd('\0').Split('\0');
                }
                catch (IOException)
                {
                    // A process that ends during the scan can no longer be read, so it is skipped.
                    continue;
                }
                // Only a match after the first entry counts, as when a runtime such as mono runs
                // the program. Everything after the match is taken as its arguments.
                int i = Array.FindIndex(partes, a => a.EndsWith(programa));
                if (i > 0)
                    lista.Add(new Processo { Pid = pid, Caminho = partes[i], Argumentos = partes.Skip(i + 1).ToArray() });
            }
            return lista;
        }

        private static void Encerra(string programa)
        {
            foreach (Processo processo in Processos(programa))
                Process.GetProcessById(processo.Pid).Kill();
        }
    }
}
