/*
 * Shows a temperature report for a chosen period. On load, a background task asks the Relatorio
 * whether the period has readings and computes its temperatures, then marshals back to the UI
 * thread to fill the report viewer's parameters and hide the loading panel. While that runs, the
 * timer handler cycles three dot labels as a loading animation. With no data or any exception, a
 * message is shown and the application exits; Cancel exits as well.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace RelatorioTemperaturaControlador
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Source of the period keys and computed values. CalculaTemperaturas must run on it before
        /// MontaRelatorio reads the maximum, minimum and mean.
        /// </summary>
        private Relatorio _relatorio;
        private string _empresa;
        private string _usina;
        private string _controlador;
        private string _emitente;
        private string _nome;

        public Principal(Relatorio relatorio, string empresa, string usina, string controlador, string emitente, string nome)
        {
            InitializeComponent();
            _relatorio = relatorio;
            _empresa = empresa;
            _usina = usina;
            _controlador = controlador;
            _emitente = emitente;
            _nome = nome;
            // The report name titles the window and is also sent to the report as the Temperatura
            // parameter.
            Text = nome;
        }
        private async void Principal_Load(object sender, EventArgs e)
        {
            // Starts the dots all blank, the first state matched in timerCarrega_Tick.
            lblPontinho1.Text = " ";
            lblPontinho2.Text = " ";
            lblPontinho3.Text = " ";

            // The work runs off the UI thread so the loading panel keeps animating. The await
            // resumes on the UI thread.
            await Task.Run(() => CalculaParametros());

            // When data existed, MontaRelatorio has already run, because Invoke blocks the worker
            // until the delegate finishes.
            reportViewer.RefreshReport();
        }

        private void buttonCancelar_MouseEnter(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = Color.White;
            buttonCancelar.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void buttonCancelar_MouseLeave(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = Color.FromArgb(35, 91, 123);
            buttonCancelar.ForeColor = Color.White;
        }

        private void buttonCancelar_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void CalculaParametros()
        {
            try
            {
                // When there is no reading in the period, nothing is shown and the application
                // closes.
                if (_relatorio.TestaDados())
                {
                    // Done on the worker thread before Invoke, so only the control updates occupy
                    // the UI thread.
                    _relatorio.CalculaTemperaturas();

                    // Invoke is required because this method runs inside Task.Run and
                    // MontaRelatorio touches controls.
                    this.Invoke((MethodInvoker) delegate ()
                    {
                        MontaRelatorio();
                    });
                }
                else
                {
                    MessageBox.Show(@"Nenhum dado encontrado no período especificado.", @"Erro", MessageBoxButtons.OK);
                    Application.Exit();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Erro na geração do relatório. Por favor, tente novamente.", @"Erro", MessageBoxButtons.OK);
                // The exception text only goes to the console; the user sees the generic message.
                Console.WriteLine(e.Message);
                Application.Exit();
            }
        }

        private void MontaRelatorio()
        {
            var dataInicial = _relatorio.DataInicial;
            var dataFinal = _relatorio.DataFinal;
            // The keys are yyyyMMdd followed by padding, so offsets 6, 4 and 2 give day, month and
            // the last two year digits. Example: "efghcdab000000000" becomes "ab/cd/gh".
            var periodoApuracao = (dataInicial.Substring(6, 2) + "/" + dataInicial.Substring(4, 2) + "/" + dataInicial.Substring(2, 2)) +
                                    " - " + (dataFinal.Substring(6, 2) + "/" + dataFinal.Substring(4, 2) + "/" + dataFinal.Substring(2, 2));

            var parametrosRelatorio = new ReportParameterCollection();
            parametrosRelatorio.Add(new ReportParameter("Empresa", _empresa));
            parametrosRelatorio.Add(new ReportParameter("Usina", _usina));
            parametrosRelatorio.Add(new ReportParameter("Controlador", _controlador));
            parametrosRelatorio.Add(new ReportParameter("Emitente", _emitente));
            parametrosRelatorio.Add(new ReportParameter("Temperatura", _nome));
            // Formatted with the current culture's default date and time pattern.
            parametrosRelatorio.Add(new ReportParameter("DataEmissao", DateTime.Now.ToString()));
            parametrosRelatorio.Add(new ReportParameter("Apuracao", periodoApuracao));
            // "0.0" rounds to one decimal, and the decimal separator follows the current culture.
            parametrosRelatorio.Add(new ReportParameter("TempMax", _relatorio.TemperaturaMaxima.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("DataTempMax", _relatorio.DataTemperaturaMaxima));
            parametrosRelatorio.Add(new ReportParameter("TempMin", _relatorio.TemperaturaMinima.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("DataTempMin", _relatorio.DataTemperaturaMinima));
            parametrosRelatorio.Add(new ReportParameter("TempMed", _relatorio.TemperaturaMedia.ToString("0.0")));
            this.reportViewer.LocalReport.SetParameters(parametrosRelatorio);

            // Stops the dot animation and hides the overlay so the finished report is visible.
            timerCarrega.Enabled = false;
            panelCarrega.Visible = false;
            reportViewer.RefreshReport();
        }

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void timerCarrega_Tick(object sender, EventArgs e)
        {
            // The dots cycle blank, ".", "..", "...", " ..", "  .", then blank again. The default
            // case resets any other combination to blank so the cycle restarts.
            switch (lblPontinho1.Text + lblPontinho2.Text + lblPontinho3.Text)
            {
                case "   ":
                    lblPontinho1.Text = ".";
                    lblPontinho2.Text = " ";
                    lblPontinho3.Text = " ";
                    break;
                case ".  ":
                    lblPontinho1.Text = ".";
                    lblPontinho2.Text = ".";
                    lblPontinho3.Text = " ";
                    break;
                case ".. ":
                    lblPontinho1.Text = ".";
                    lblPontinho2.Text = ".";
                    lblPontinho3.Text = ".";
                    break;
                case "...":
                    lblPontinho1.Text = " ";
                    lblPontinho2.Text = ".";
                    lblPontinho3.Text = ".";
                    break;
                case " ..":
                    lblPontinho1.Text = " ";
                    lblPontinho2.Text = " ";
                    lblPontinho3.Text = ".";
                    break;
                case "  .":
                    lblPontinho1.Text = " ";
                    lblPontinho2.Text = " ";
                    lblPontinho3.Text = " ";
                    break;
                default:
                    lblPontinho1.Text = " ";
                    lblPontinho2.Text = " ";
                    lblPontinho3.Text = " ";
                    break;
            }
        }
    }
}
