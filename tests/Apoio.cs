using System;
using System.Diagnostics;
using System.IO;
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
        /// until it returns true, then the form is closed. Fails after the time limit, or when the
        /// form's own code ends the message loop first unless that is what the test waits for.
        /// </summary>
        public static void NaJanela(Func<Form> cria, Func<Form, bool> passo, int segundos = 90)
        {
            Exception erro = null;
            bool concluido = false;
            Thread thread = new Thread(() =>
            {
                try
                {
                    Form form = cria();
                    DateTime limite = DateTime.Now.AddSeconds(segundos);
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        try
                        {
                            concluido = passo(form);
                        }
                        catch (Exception ex)
                        {
                            erro = ex;
                        }
                        if (concluido || erro != null || DateTime.Now > limite)
                        {
                            timer.Stop();
                            form.Close();
                        }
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
            thread.Start();
            thread.Join();
            if (erro != null)
                throw new Exception("Falha na janela", erro);
            Assert.True(concluido, "A janela não chegou ao estado esperado.");
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        public static void Chama(object objeto, string metodo)
        {
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, new object[] { objeto, EventArgs.Empty });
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
