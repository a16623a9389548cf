using System;
using System.Windows.Forms;
using UsuarioLibrary;

namespace RelatoriosLandevo {
    static class Program {
        /// <summary>
        /// Logs in with the e-mail and password given on the command line and opens the main window
        /// for that user. Application.Restart (Sair, Retornar) comes back through here with the same
        /// arguments.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Address of the cloud API; the setting LANDEVO_NUVEM points it elsewhere.
            NuvemHelper.InicializaClienteHttp(Environment.GetEnvironmentVariable("LANDEVO_NUVEM") ?? "https://nuvem.example/api/");
            Usuario usuario;
            try {
                usuario = NuvemHelper.LogaUsuarioAsync(args[0], args[1]).GetAwaiter().GetResult();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Atenção");
                return;
            }
            Application.Run(new Principal(usuario));
        }
    }
}
