/*
 * Starts the materials report from six command-line arguments. It shows the date-range dialog with
 * the four credential values, and only on an OK result builds a Relatorio from the token, the
 * folder and the dialog's dates, then runs the report window. The dialog's own Cancel button exits
 * the application rather than returning a result here.
 */
using System;
using System.Windows.Forms;
using RelatorioDesempenho;
using RelatorioProducao;

namespace RelatorioMateriais
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Six positional arguments are required. With fewer, this throws before any window
            // appears.
            string empresa = args[0];
            string usina = args[1];
            string controlador = args[2];
            string emitente = args[3];
            string token = args[4];
            string pasta = args[5];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Formulario formulario = new Formulario(empresa, usina, controlador, emitente);

            if (formulario.ShowDialog() == DialogResult.OK)
            {
                // The dialog's dates are yyyyMMdd keys followed by nine digits, and Principal
                // reads only their first eight characters. They stay readable after the dialog's
                // Dispose because they are plain auto-properties.
                Relatorio relatorio = new Relatorio(token, 0, new double[4], pasta, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string>(), formulario.DataInicial, formulario.DataFinal);
                Application.Run(new Principal(relatorio, empresa, usina, controlador, emitente));
            }
            else
            {
                Application.Exit();
            }
        }
    }
}
