using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What the tests share: the project's folder, test databases on the Firebird server, the cloud
    /// stand-in with a test's own accounts, and forms run on a UI thread of their own.
    /// </summary>
    static class Apoio
    {
        public static readonly string Raiz = ProcuraRaiz();

        private static string ProcuraRaiz()
        {
            string pasta = Path.GetDirectoryName(typeof(Apoio).Assembly.Location);
            while (!File.Exists(Path.Combine(pasta, "Landevo.sln")))
                pasta = Path.GetDirectoryName(pasta);
            return pasta;
        }

        /// <summary>
        /// Creates an empty database of the kind through the seed script, then inserts the rows
        /// (values in the order of colunas) as SYSDBA.
        /// </summary>
        public static void CriaBanco(string tipo, string caminho, string tabela, string colunas, params object[][] linhas)
        {
            Executa("python3", "\"" + Path.Combine(Raiz, "stubs", "seed.py") + "\" banco " + tipo + " " + caminho + " " + tabela);
            string senha = Regex.Match(File.ReadAllText("/etc/firebird/3.0/SYSDBA.password"), "ISC_PASSWORD=\"?([^\"\\n]*)").Groups[1].Value;
            string[] nomes = colunas.Split(',');
            using (FbConnection conexao = new FbConnection("User=SYSDBA;Password=" + senha + ";Database=" + caminho + ";DataSource=127.0.0.1;Port=3050;Charset=UTF8;Pooling=false"))
            {
                conexao.Open();
                foreach (object[] linha in linhas)
                {
                    using (FbCommand comando = new FbCommand("INSERT INTO " + tabela + " (" + colunas + ") VALUES (@" + string.Join(", @", nomes) + ")", conexao))
                    {
                        for (int i = 0; i < nomes.Length; i++)
                            comando.Parameters.AddWithValue("@" + nomes[i], linha[i]);
                        comando.ExecuteNonQuery();
                    }
                }
            }
        }

        public static void Executa(string programa, string argumentos)
        {
            using (Process processo = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false }))
            {
                processo.WaitForExit();
                Assert.Equal(0, processo.ExitCode);
            }
        }

        /// <summary>
        /// Creates the form on a new UI thread and runs it; passo runs on that thread every 200 ms
        /// until it returns true, then the form is closed. Returns false when the form's own code
        /// ended the message loop first; fails after the time limit.
        /// </summary>
        public static bool NaJanela(Func<Form> cria, Func<Form, bool> passo, int segundos = 90)
        {
            Exception erro = null;
            bool concluido = false, esgotado = false;
            Thread thread = new Thread(() =>
            {
                try
                {
                    Form form = cria();
                    DateTime limite = DateTime.Now.AddSeconds(segundos);
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        // Application.Exit from a worker thread disposes the form but leaves this
                        // thread's loop running.
                        if (form.IsDisposed)
                        {
                            Application.ExitThread();
                            return;
                        }
                        if (!(SynchronizationContext.Current is ContextoDaJanela))
                            SynchronizationContext.SetSynchronizationContext(new ContextoDaJanela(form));
                        if (!concluido && erro == null && !esgotado)
                        {
                            try
                            {
                                concluido = passo(form);
                            }
                            catch (Exception ex)
                            {
                                erro = ex;
                            }
                            esgotado = DateTime.Now > limite;
                        }
                        // Once done, the form is closed on every tick until it goes: a Close while
                        // one of its dialogs is still open is not taken.
                        if (concluido || erro != null || esgotado)
                            form.Close();
                    };
                    timer.Start();
                    Application.Run(form);
                    timer.Dispose();
                }
                catch (Exception ex)
                {
                    erro = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(segundos + 30)), "A janela não se fechou.");
            if (erro != null)
                throw new Exception("Falha na janela", erro);
            Assert.False(esgotado && !concluido, "A janela não chegou ao estado esperado.");
            return concluido;
        }

        /// <summary>
        /// Sends the form's awaited continuations back to its own UI thread. Mono's WinForms context
        /// posts to the first UI thread the process had, and each test runs on a thread of its own.
        /// </summary>
        private class ContextoDaJanela : SynchronizationContext
        {
            private readonly Control _janela;

            public ContextoDaJanela(Control janela)
            {
                _janela = janela;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _janela.BeginInvoke(d, state);
            }
        }

        /// <summary>
        /// One passo for NaJanela made of steps run in order, each on later ticks until it returns
        /// true.
        /// </summary>
        public static Func<Form, bool> Passos(params Func<Form, bool>[] passos)
        {
            int atual = 0;
            return form =>
            {
                if (atual < passos.Length && passos[atual](form))
                    atual++;
                return atual == passos.Length;
            };
        }

        /// <summary>Clicks the button once the current tick is over, so a dialog it opens can be answered.</summary>
        public static bool Clica(Button botao)
        {
            botao.BeginInvoke((MethodInvoker)botao.PerformClick);
            return true;
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        public static void Chama(object objeto, string metodo)
        {
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, new object[] { objeto, EventArgs.Empty });
        }

        /// <summary>An open message box with this title, or null while there is none.</summary>
        public static Form Mensagem(string titulo)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == titulo && f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>The message box's text; it is closed once read.</summary>
        public static string FechaMensagem(Form caixa)
        {
            string texto = (string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa);
            caixa.BeginInvoke((MethodInvoker)caixa.Close);
            return texto;
        }

        /// <summary>
        /// Runs the report form until its worker thread shows the error box, disposes the form (a
        /// Close is not taken while the box is open), then closes the box and returns its text. The
        /// worker then calls Application.Exit with no form left to close from its thread.
        /// </summary>
        public static string ErroDoRelatorio(Func<Form> cria)
        {
            Form caixa = null;
            Assert.False(NaJanela(cria, form =>
            {
                if ((caixa = Mensagem("Erro")) != null)
                    form.Dispose();
                return false;
            }, 30));
            Assert.NotNull(caixa);
            string texto = FechaMensagem(caixa);
            for (int i = 0; i < 50 && !caixa.IsDisposed; i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
            return texto;
        }

        /// <summary>The text the report viewer stand-in shows.</summary>
        public static string TextoRelatorio(Form principal)
        {
            Control viewer = Campo<Control>(principal, "reportViewer");
            return viewer.Controls[0].Text;
        }
    }

    /// <summary>
    /// The cloud stand-in, started on a free port with an accounts file of the test's own.
    /// </summary>
    sealed class Nuvem : IDisposable
    {
        private readonly Process _processo;
        public string Endereco { get; }

        public Nuvem(string contas)
        {
            TcpListener livre = new TcpListener(System.Net.IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((System.Net.IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            _processo = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Apoio.Raiz, "stubs", "nuvem.py") + "\" " + porta + " \"" + Path.Combine(Apoio.Raiz, "tests", "Dados", contas) + "\"") { UseShellExecute = false });
            Endereco = "http://127.0.0.1:" + porta + "/api/";
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", porta))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            _processo.Kill();
            _processo.WaitForExit();
        }
    }
}
