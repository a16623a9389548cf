/*
 * Shows a loading overlay with animated dots while a report's production data is checked and
 * computed off the UI thread, then fills a local report's parameters and reveals the report
 * viewer. Principal_Load hands CalculaParametros to a worker task, and that method sends
 * MontaRelatorio back to the UI thread through Invoke. MontaRelatorio sets the parameters, stops
 * the dot timer and hides the overlay. The cancel button, an empty period, or an exception in
 * either method ends the whole application rather than just closing this form.
 */
using Microsoft.Reporting.WinForms;
using RelatorioDesempenho;
using System;
using System.Linq;
using System.Windows.Forms;

namespace RelatorioMateriais
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Read from both threads: TestaDadosProducao and CalculaProducao run on the worker, while
        /// DataInicial, DataFinal and Materiais are read on the UI thread inside MontaRelatorio.
        /// </summary>
        private Relatorio _relatorio;
        /// <summary>
        /// These four strings are never changed here; they are passed unchanged as the Empresa,
        /// Usina, Controlador and Emitente report parameters.
        /// </summary>
        private string _empresa;
        private string _usina;
        private string _controlador;
        private string _emitente;

        /// <summary>
        /// Only stores its arguments; no data work starts until the Load event, so every field is
        /// set before CalculaParametros can read it.
        /// </summary>
        public Principal(Relatorio relatorio, string empresa, string usina, string controlador, string emitente)
        {
            InitializeComponent();
            _relatorio = relatorio;
            _empresa = empresa;
            _usina = usina;
            _controlador = controlador;
            _emitente = emitente;
        }

        /// <summary>
        /// Async void because it is an event handler; after the await it resumes on the UI thread.
        /// Since Invoke blocks until MontaRelatorio returns, on the success path the parameters are
        /// already set by the time the final RefreshReport runs.
        /// </summary>
        private async void Principal_Load(object sender, EventArgs e)
        {
            // One space per label makes the combined text "   ", so the first timer tick enters
            // the animation cycle at its first state.
            lblPontinho1.Text = " ";
            lblPontinho2.Text = " ";
            lblPontinho3.Text = " ";

            // Running the checks off the UI thread keeps the message loop free, so timerCarrega
            // keeps ticking and the dots animate during the calculation.
            await System.Threading.Tasks.Task.Run(() =>
            {
                CalculaParametros();
            });

            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Inverts the colours on hover; without also switching ForeColor, the white text would
        /// vanish against the white MouseOverBackColor set in the designer.
        /// </summary>
        private void buttonCancelar_MouseEnter(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = System.Drawing.Color.White;
            buttonCancelar.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
        }

        /// <summary>
        /// Restores the resting look, using the same blue as the overlay and the designer's
        /// BackColor.
        /// </summary>
        private void buttonCancelar_MouseLeave(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            buttonCancelar.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Clearing ActiveControl pulls focus off the button as soon as it gains it.
        /// </summary>
        private void buttonCancelar_Enter(object sender, EventArgs e)
        {
            ActiveControl = null;
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch controls directly; MessageBox is shown
        /// from this thread on both failure paths.
        /// </summary>
        private void CalculaParametros()
        {
            try
            {
                // When there is no data for the period, the report is never built and the
                // application exits after the message.
                if (_relatorio.TestaDadosProducao())
                {
                    _relatorio.CalculaProducao();
                    // Invoke blocks this worker until MontaRelatorio finishes on the UI thread,
                    // and an exception thrown there comes back through Invoke into the catch
                    // below.
                    Invoke(new MethodInvoker(() => { MontaRelatorio(); }));
                }
                else
                {
                    MessageBox.Show("Nenhum dado encontrado no período especificado.", "Erro", MessageBoxButtons.OK);
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Erro", MessageBoxButtons.OK);
                // Only the console gets the exception detail; the user sees the generic message.
                Console.WriteLine(ex.Message);
                Application.Exit();
            }
        }

        private void MontaRelatorio()
        {
            // Formatted with the current culture's default date and time pattern.
            var DataEmissao = DateTime.Now.ToString();
            // Assumes both dates are strings of at least eight characters, with year digits at
            // 0-3, month at 4-5 and day at 6-7. For example, "12345678" yields "78/56/34". A
            // shorter string throws ArgumentOutOfRangeException, which ends up in
            // CalculaParametros' catch.
            var Apuracao = _relatorio.DataInicial.Substring(6, 2) + "/" + _relatorio.DataInicial.Substring(4, 2) + "/" + _relatorio.DataInicial.Substring(2, 2) + " - " + _relatorio.DataFinal.Substring(6, 2) + "/" + _relatorio.DataFinal.Substring(4, 2) + "/" + _relatorio.DataFinal.Substring(2, 2);

            ReportParameterCollection parameterCollection = new ReportParameterCollection();
            parameterCollection.Add(new ReportParameter("Empresa", _empresa));
            parameterCollection.Add(new ReportParameter("Usina", _usina));
            parameterCollection.Add(new ReportParameter("Controlador", _controlador));
            parameterCollection.Add(new ReportParameter("Emitente", _emitente));
            parameterCollection.Add(new ReportParameter("DataEmissao", DataEmissao));
            parameterCollection.Add(new ReportParameter("Apuracao", Apuracao));

            // The report has eleven fixed slots, Material0 to Material10 with matching Silo0 to
            // Silo10. Material i is paired with silo i by position in Keys and Values, which
            // assumes both enumerate in the same order. A count of 3 fills slots 0-2 and marks
            // 3-10 "Vazio"; any material beyond the eleventh is not shown.
            int NumeroMateriaisUsados = _relatorio.Materiais.Count();

            if (NumeroMateriaisUsados > 0)
            {
                parameterCollection.Add(new ReportParameter("Material0", _relatorio.Materiais.Keys.ToList()[0]));
                // "0.00" always gives two decimals, so 7.5 becomes "7.50". Empty slots below get a
                // plain "0" instead.
                parameterCollection.Add(new ReportParameter("Silo0", _relatorio.Materiais.Values.ToList()[0].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material0", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo0", "0"));
            }

            if (NumeroMateriaisUsados > 1)
            {
                parameterCollection.Add(new ReportParameter("Material1", _relatorio.Materiais.Keys.ToList()[1]));
                parameterCollection.Add(new ReportParameter("Silo1", _relatorio.Materiais.Values.ToList()[1].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material1", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo1", "0"));
            }
            if (NumeroMateriaisUsados > 2)
            {
                parameterCollection.Add(new ReportParameter("Material2", _relatorio.Materiais.Keys.ToList()[2]));
                parameterCollection.Add(new ReportParameter("Silo2", _relatorio.Materiais.Values.ToList()[2].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material2", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo2", "0"));
            }
            if (NumeroMateriaisUsados > 3)
            {
                parameterCollection.Add(new ReportParameter("Material3", _relatorio.Materiais.Keys.ToList()[3]));
                parameterCollection.Add(new ReportParameter("Silo3", _relatorio.Materiais.Values.ToList()[3].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material3", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo3", "0"));
            }
            if (NumeroMateriaisUsados > 4)
            {
                parameterCollection.Add(new ReportParameter("Material4", _relatorio.Materiais.Keys.ToList()[4]));
                parameterCollection.Add(new ReportParameter("Silo4", _relatorio.Materiais.Values.ToList()[4].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material4", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo4", "0"));
            }
            if (NumeroMateriaisUsados > 5)
            {
                parameterCollection.Add(new ReportParameter("Material5", _relatorio.Materiais.Keys.ToList()[5]));
                parameterCollection.Add(new ReportParameter("Silo5", _relatorio.Materiais.Values.ToList()[5].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material5", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo5", "0"));
            }
            if (NumeroMateriaisUsados > 6)
            {
                parameterCollection.Add(new ReportParameter("Material6", _relatorio.Materiais.Keys.ToList()[6]));
                parameterCollection.Add(new ReportParameter("Silo6", _relatorio.Materiais.Values.ToList()[6].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material6", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo6", "0"));
            }
            if (NumeroMateriaisUsados > 7)
            {
                parameterCollection.Add(new ReportParameter("Material7", _relatorio.Materiais.Keys.ToList()[7]));
                parameterCollection.Add(new ReportParameter("Silo7", _relatorio.Materiais.Values.ToList()[7].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material7", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo7", "0"));
            }
            if (NumeroMateriaisUsados > 8)
            {
                parameterCollection.Add(new ReportParameter("Material8", _relatorio.Materiais.Keys.ToList()[8]));
                parameterCollection.Add(new ReportParameter("Silo8", _relatorio.Materiais.Values.ToList()[8].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material8", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo8", "0"));
            }
            if (NumeroMateriaisUsados > 9)
            {
                parameterCollection.Add(new ReportParameter("Material9", _relatorio.Materiais.Keys.ToList()[9]));
                parameterCollection.Add(new ReportParameter("Silo9", _relatorio.Materiais.Values.ToList()[9].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material9", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo9", "0"));
            }
            if (NumeroMateriaisUsados > 10)
            {
                parameterCollection.Add(new ReportParameter("Material10", _relatorio.Materiais.Keys.ToList()[10]));
                parameterCollection.Add(new ReportParameter("Silo10", _relatorio.Materiais.Values.ToList()[10].ToString("0.00")));
            }
            else
            {
                parameterCollection.Add(new ReportParameter("Material10", "Vazio"));
                parameterCollection.Add(new ReportParameter("Silo10", "0"));
            }
            // Must come before RefreshReport, and every name here must exist as a parameter in the
            // embedded report definition.
            reportViewer.LocalReport.SetParameters(parameterCollection);
            // The overlay panel is docked Fill over the viewer inside panelRelatorio, so hiding it
            // reveals the report. Stopping the timer ends the dot animation.
            timerCarrega.Enabled = false;
            panelCarrega.Visible = false;
            reportViewer.RefreshReport();
        }


        /// <summary>
        /// Exits the whole application. The designer also sets this button as the form's
        /// CancelButton, so Escape triggers it too.
        /// </summary>
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Every 500 ms this steps through six states: "   " to ".  " to ".. " to "..." to " .." to
        /// "  ." and back to "   ", one full cycle every three seconds. Any other combination falls
        /// to the default case and restarts at "   ".
        /// </summary>
        private void timerCarrega_Tick(object sender, EventArgs e)
        {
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
