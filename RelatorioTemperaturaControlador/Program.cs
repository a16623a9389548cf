using System;
using System.Windows.Forms;

namespace RelatorioTemperaturaControlador
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Eight positional arguments, in the order the main program passes them: company,
            // plant, controller, user, the temperature's name, token, Pasta and its column (Temp1,
            // Temp2, ...).
            var empresa = args[0];
            var usina = args[1];
            var controlador = args[2];
            var emitente = args[3];
            var nome = args[4];
            var token = args[5];
            var pasta = args[6];
            var coluna = args[7];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Formulario formulario = new Formulario(empresa, usina, controlador, emitente, nome);

            if (formulario.ShowDialog() == DialogResult.OK)
            {
                Relatorio relatorio = new Relatorio(token, pasta, coluna, formulario.DataInicial, formulario.DataFinal);

                Application.Run(new Principal(relatorio, empresa, usina, controlador, emitente, nome));
            }
            else
            {
                Application.Exit();
            }
        }
    }
}
