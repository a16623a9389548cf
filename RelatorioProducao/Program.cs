/*
 * Reads six positional arguments, shows Formulario so the user can choose the period, and only on
 * OK builds a Relatorio and runs Principal. Fewer than six arguments throw
 * IndexOutOfRangeException before any window opens.
 */
using System;
using System.Windows.Forms;
using RelatorioDesempenho;

namespace RelatorioProducao
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var empresa = args[0];
            var usina = args[1];
            var controlador = args[2];
            var emitente = args[3];
            var token = args[4];
            var pasta = args[5];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Formulario formulario = new Formulario(empresa, usina, controlador, emitente);

            if(formulario.ShowDialog() == DialogResult.OK)
            {
                
                // Only the token, the folder and the chosen dates come from outside. The other
                // constructor arguments start as zero, a four-element zero array and empty lists.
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
