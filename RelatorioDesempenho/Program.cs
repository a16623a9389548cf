/*
 * Reads the plant settings from positional command-line arguments, asks for the report period in a
 * dialog, and then runs the main window with a Relatorio built from those values. Arguments 0 to 5
 * are fixed, and four costs follow at positions 6 to 9. After that come the production database
 * name, a count of energy databases with their names, and a count of fuel databases with their
 * names. A missing argument throws IndexOutOfRangeException, and a non-numeric count or cost
 * throws FormatException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using RelatorioProducao;

namespace RelatorioDesempenho
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            string empresa = args[0];
            string usina = args[1];
            string controlador = args[2];
            string emitente = args[3];
            string token = args[4];
            int capacidadeUsina = Convert.ToInt32(args[5]);
            // The four costs always sit at args[6] to args[9], so the loop reads args[i + 6] for i
            // from 0 to 3.
            double[] custos = new double[4] { 0, 0, 0, 0 };
 
            for (int i = 0; i < custos.Length; i++)
            {
                custos[i] = Convert.ToDouble(args[i + 6]);
            }

            string bancoProducao = args[10];
            // Everything after args[11] shifts with the energy count N. For N = 2 the energy names
            // are args[12] and args[13], the fuel count is args[14] and the fuel names start at
            // args[15].
            int numeroBancosEnergia = Convert.ToInt32(args[11]);
            List<string> bancosEnergia = new List<string>();
            for(int i = 0; i < numeroBancosEnergia; i++)
            {
                bancosEnergia.Add(args[i + 12]);
            }

            int numeroBancosCombustivel = Convert.ToInt32(args[12 + numeroBancosEnergia]);
            List<string> bancosCombustivel = new List<string>();
            for (int i = 0; i < numeroBancosCombustivel; i++)
            {
                bancosCombustivel.Add(args[i + 13 + numeroBancosEnergia]);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Formulario formulario = new Formulario(empresa, usina, controlador, emitente);

            // Only an OK result starts the message loop with the main window. Any other result
            // exits without one.
            if (formulario.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new Principal(new Relatorio(token, capacidadeUsina, custos, bancoProducao, bancosEnergia, bancosCombustivel, formulario.DataInicial, formulario.DataFinal), empresa, usina, controlador, emitente));
            }
            else {
                Application.Exit();
            }
        }
    }
}
