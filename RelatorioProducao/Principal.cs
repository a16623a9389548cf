/*
 * Shows a loading overlay with animated dots while the production figures are computed on a worker
 * thread, then fills the report viewer with them. Load starts CalculaParametros through Task.Run.
 * That method checks for data, computes the totals, rebuilds the OcorrenciasQtd and
 * OcorrenciasTempo tables, and then marshals MontaRelatorio onto the UI thread. MontaRelatorio
 * refills the bound dataset, sets the report parameters and hides the overlay. If there is no
 * data, any step fails, or Cancel is pressed, the whole application exits.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RelatorioDesempenho;

namespace RelatorioProducao
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Set once by the constructor. _relatorio supplies every computed figure, and the four
        /// strings go unchanged into the report header parameters.
        /// </summary>
        private Relatorio _relatorio;
        private string _empresa;
        private string _usina;
        private string _controlador;
        private string _emitente;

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
        /// The dots start as single spaces so that the timer's first tick matches the "   " case.
        /// Awaiting Task.Run keeps the UI thread free, so the timer keeps animating during the
        /// calculation.
        /// </summary>
        private async void Principal_Load(object sender, EventArgs e)
        {
            lblPontinho1.Text = " ";
            lblPontinho2.Text = " ";
            lblPontinho3.Text = " ";

            await Task.Run(() => CalculaParametros());

            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Swaps the colours on hover. The RGB value matches the overlay background set in the
        /// designer, so MouseLeave restores the original look.
        /// </summary>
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

        /// <summary>
        /// Drops focus as soon as the button receives it, so it never shows a focus state; Esc
        /// still reaches it through the form's CancelButton.
        /// </summary>
        private void buttonCancelar_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls directly. The form work is handed to
        /// MontaRelatorio through Invoke.
        /// </summary>
        private void CalculaParametros()
        {
            try
            {
                if (_relatorio.TestaDadosProducao())
                {

                    _relatorio.CalculaProducao();

                    // Both tables are emptied before inserting, so each run leaves only its own
                    // rows for the report to read.
                    using (SqlConnection conexao = new SqlConnection(DadosDataSet.Conexao))
                    {
                        conexao.Open();

                        using (SqlCommand comando = new SqlCommand("DELETE FROM OcorrenciasQtd", conexao))
                        {
                            comando.ExecuteNonQuery();
                        }

                        using (SqlCommand comando = new SqlCommand("DELETE FROM OcorrenciasTempo", conexao))
                        {
                            comando.ExecuteNonQuery();
                        }

                        // The dictionary must contain the keys "Quantidade" and "Tempo", each
                        // mapping an occurrence name to a percentage. A missing key throws and is
                        // handled by the catch below.
                        Dictionary<string, Dictionary<string, double>> lista = _relatorio.ListaOcorrencias();

                        // The percentage is written into the SQL text, so it needs "." as the
                        // decimal separator whatever the current culture is. For example, 12.5
                        // must become "12.5" and not "12,5", where the comma would split the
                        // VALUES list.
                        NumberFormatInfo pontoDecimal = new NumberFormatInfo();
                        pontoDecimal.NumberDecimalSeparator = ".";

                        foreach (string ocorrencia in lista["Quantidade"].Keys)
                        {
                            using (SqlCommand comando = new SqlCommand("INSERT INTO [dbo].[OcorrenciasQtd] ([Nome], [Porcentagem]) VALUES (@Nome," + lista["Quantidade"][ocorrencia].ToString(pontoDecimal) + ")", conexao))
                            {
                                comando.Parameters.AddWithValue("@Nome", ocorrencia);
                                comando.ExecuteNonQuery();
                            }
                        }

                        foreach (string ocorrencia in lista["Tempo"].Keys)
                        {
                            using (SqlCommand comando = new SqlCommand("INSERT INTO [dbo].[OcorrenciasTempo] ([Nome], [Porcentagem]) VALUES (@Nome," + lista["Tempo"][ocorrencia].ToString(pontoDecimal) + ")", conexao))
                            {
                                comando.Parameters.AddWithValue("@Nome", ocorrencia);
                                comando.ExecuteNonQuery();
                            }
                        }                        
                    }

                    // Invoke is synchronous, so the worker waits here until the report is built,
                    // and Load's RefreshReport runs afterwards.
                    this.Invoke((MethodInvoker) delegate ()
                    {
                        MontaRelatorio();
                    });
                }
                else
                {
                    // No data for the chosen period ends the application instead of showing an
                    // empty report.
                    MessageBox.Show(@"Nenhum dado encontrado no período especificado.", @"Erro", MessageBoxButtons.OK);
                    Application.Exit();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Erro na geração do relatório. Por favor, tente novamente.", @"Erro", MessageBoxButtons.OK);
                Console.WriteLine(e.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Runs on the UI thread. The adapters have ClearBeforeFill set, so each Fill replaces the
        /// table that the bindingSources feed to DataSet1–DataSet3.
        /// </summary>
        private void MontaRelatorio()
        {
            valorTableAdapter.Fill(dadosDataSet.Valor);
            ocorrenciasQtdTableAdapter.Fill(dadosDataSet.OcorrenciasQtd);
            ocorrenciasTempoTableAdapter.Fill(dadosDataSet.OcorrenciasTempo);

            var dataEmissao = DateTime.Now.ToString();
            var dataInicial = _relatorio.DataInicial;
            var dataFinal = _relatorio.DataFinal;
            // Both dates are expected as yyyyMMdd strings and are rewritten as dd/MM/yy. A string
            // shorter than eight characters throws ArgumentOutOfRangeException.
            var periodoApuracao = (dataInicial.Substring(6, 2) + "/" + dataInicial.Substring(4, 2) + "/" + dataInicial.Substring(2, 2)) +
                                    " - " + (dataFinal.Substring(6, 2) + "/" + dataFinal.Substring(4, 2) + "/" + dataFinal.Substring(2, 2));

            // The names must match the parameters declared in the embedded report. Numbers use
            // "0.0", so 1234.56 becomes "1234.6", with the current culture's decimal separator.
            var parametrosRelatorio = new ReportParameterCollection();
            parametrosRelatorio.Add(new ReportParameter("Empresa", _empresa));
            parametrosRelatorio.Add(new ReportParameter("Usina", _usina));
            parametrosRelatorio.Add(new ReportParameter("Controlador", _controlador));
            parametrosRelatorio.Add(new ReportParameter("Emitente", _emitente));
            parametrosRelatorio.Add(new ReportParameter("DataEmissao", dataEmissao));
            parametrosRelatorio.Add(new ReportParameter("Apuracao", periodoApuracao));
            parametrosRelatorio.Add(new ReportParameter("ProdTot", _relatorio.ProducaoTotal.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("ProdMed", _relatorio.ProducaoMedia.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("ProdMax", _relatorio.ProducaoMaxima.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("DataProdMax", _relatorio.DataProducaoMaxima));
            parametrosRelatorio.Add(new ReportParameter("ProdMin", _relatorio.ProducaoMinima.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("DataProdMin", _relatorio.DataProducaoMinima));
            parametrosRelatorio.Add(new ReportParameter("DiasTrab", _relatorio.DiasTrabalhados.ToString()));
            parametrosRelatorio.Add(new ReportParameter("HorasTrab", _relatorio.HorasTrabalhadas.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("MediaTrab", _relatorio.MediaHorasTrabalhadas.ToString("0.0")));
            parametrosRelatorio.Add(new ReportParameter("TotalQtd", _relatorio.NumeroOcorrencias.ToString()));
            parametrosRelatorio.Add(new ReportParameter("TotalTempo", _relatorio.TempoTotalOcorrencias.ToString("0.0")));
            this.reportViewer.LocalReport.SetParameters(parametrosRelatorio);

            // panelCarrega was added to the panel before reportViewer, so it sits on top and
            // covers the viewer until it is hidden here.
            timerCarrega.Enabled = false;
            panelCarrega.Visible = false;
            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Exits the whole application rather than just closing the form.
        /// </summary>
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Cycles every 500 ms through "   ", ".  ", ".. ", "...", " ..", "  ." and back to "   ".
        /// A full loop takes six ticks, or three seconds, and any unexpected text resets to blank.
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
