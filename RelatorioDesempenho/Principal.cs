/*
 * Builds a performance report on a worker thread and shows it in a ReportViewer. Principal_Load
 * hands the work to CalculaParametros through Task.Run. That method runs the _relatorio
 * calculations, rewrites the two occurrence tables in SQL Server, then calls MontaRelatorio back
 * on the UI thread. MontaRelatorio reloads those tables into the dataset the report is bound to
 * and passes every report parameter. Until then, panelCarrega covers the viewer and timerCarrega
 * animates three dot labels; missing production data or any exception ends the application after a
 * message box.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RelatorioDesempenho
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Calculation source shared by both threads: CalculaParametros runs its Testa and Calcula
        /// methods, and MontaRelatorio then reads its properties, so the second must not run before
        /// the first.
        /// </summary>
        private Relatorio _relatorio;
        /// <summary>
        /// These four header strings are passed unchanged as the Empresa, Usina, Controlador and
        /// Emitente report parameters.
        /// </summary>
        private string _empresa;
        private string _usina;
        private string _controlador;
        private string _emitente;

        /// <summary>
        /// The Load handler is attached inside InitializeComponent but fires only when the form is
        /// shown, so these fields are already set by the time they are read.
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
        /// Seeding each label with a single space gives the timer's switch the "   " start state.
        /// Awaiting the task keeps the UI thread pumping messages, so the dots animate and Cancel
        /// stays clickable. The final refresh runs after MontaRelatorio has returned, because
        /// Invoke blocks the worker until then.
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
        /// Swaps the colours on hover so the button appears inverted. The RGB 35, 91, 123 matches
        /// the panel background set in the designer.
        /// </summary>
        private void buttonCancelar_MouseEnter(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = System.Drawing.Color.White;
            buttonCancelar.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
        }

        /// <summary>
        /// Restores the resting look: panel-coloured background with white text.
        /// </summary>
        private void buttonCancelar_MouseLeave(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            buttonCancelar.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Drops focus as soon as the button receives it, so the form is left with no active
        /// control; Esc still reaches the button because it is the form's CancelButton.
        /// </summary>
        private void buttonCancelar_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls directly; all UI work goes
        /// through Invoke or a message box.
        /// </summary>
        private void CalculaParametros()
        {
            try
            {
                // All three checks run up front. The energy and fuel flags are reused both here
                // and in MontaRelatorio to choose between real values and "N/A".
                bool existeDados = _relatorio.TestaDadosProducao();
                bool existeDadosEnergia = _relatorio.TestaDadosEnergia();
                bool existeDadosCombustivel = _relatorio.TestaDadosCombustivel();
                // Only production data decides whether a report is built; energy and fuel are
                // optional extras.
                if (existeDados)
                {
                    // Calls run in this order: production, the optional consumptions, then costs
                    // and performance indices.
                    _relatorio.CalculaProducao();
                    if (existeDadosEnergia)
                    {
                        _relatorio.CalculaConsumoEnergia();
                    }
                    if (existeDadosCombustivel)
                    {
                        _relatorio.CalculaConsumoCombustivel();
                    }
                    _relatorio.CalculaCustos();
                    _relatorio.CalculaIndicesDesempenho();

                    // Both tables are emptied first so they hold only this run's rows. The table
                    // adapters read those rows back in MontaRelatorio, after this connection has
                    // closed.
                    using (SqlConnection conn = new SqlConnection(DadosDataSet.Conexao))
                    {
                        conn.Open();

                        using (SqlCommand cmd = new SqlCommand("DELETE FROM OcorrenciasQtd", conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        using (SqlCommand cmd = new SqlCommand("DELETE FROM OcorrenciasTempo", conn))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        // Result is indexed by "Quantidade" and "Tempo", each mapping an
                        // occurrence name to a number.
                        var ocorrencias = _relatorio.ListaOcorrencias();
                        // The number is written straight into the SQL text, so its decimal
                        // separator must be a dot whatever the current culture; 12.5 stays 12.5
                        // instead of becoming 12,5, which SQL would read as two values.
                        var pontoDecimal = new System.Globalization.NumberFormatInfo();
                        pontoDecimal.NumberDecimalSeparator = ".";

                        // One INSERT per occurrence name. The name goes in as a parameter; the
                        // percentage is formatted into the statement.
                        foreach (string item in ocorrencias["Quantidade"].Keys)
                        {
                            using (SqlCommand cmd = new SqlCommand(
                                "INSERT INTO [dbo].[OcorrenciasQtd] ([Nome], [Porcentagem]) " +
                                $"VALUES (@nome,{ocorrencias["Quantidade"][item].ToString(pontoDecimal)})",
                                conn))
                            {
                                cmd.Parameters.AddWithValue("@nome", item);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Same insert pattern for the time-based occurrences, into
                        // OcorrenciasTempo.
                        foreach (string item in ocorrencias["Tempo"].Keys)
                        {
                            using (SqlCommand cmd = new SqlCommand(
                                "INSERT INTO [dbo].[OcorrenciasTempo] ([Nome], [Porcentagem]) " +
                                $"VALUES (@nome,{ocorrencias["Tempo"][item].ToString(pontoDecimal)})",
                                conn))
                            {
                                cmd.Parameters.AddWithValue("@nome", item);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    // MontaRelatorio fills the bound dataset and changes controls, so it is
                    // marshalled to the UI thread; this call waits until it finishes.
                    this.Invoke((MethodInvoker)delegate
                    {
                        MontaRelatorio(existeDadosEnergia, existeDadosCombustivel);
                    });
                }
                else
                {
                    // No production data for the period: the message is shown and the whole
                    // application exits.
                    MessageBox.Show("Nenhum dado encontrado no período especificado.", "Erro", MessageBoxButtons.OK);
                    Application.Exit();
                }
            }
            catch (Exception e)
            {
                // Any failure in the checks, calculations or database work ends here. The
                // exception message goes only to the console before the application exits.
                MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Erro", MessageBoxButtons.OK);
                Console.WriteLine(e.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Runs on the UI thread. ClearBeforeFill is true in the designer, so each Fill replaces
        /// the dataset rows with what CalculaParametros just wrote.
        /// </summary>
        private void MontaRelatorio(bool existeDadosEnergia, bool existeDadosCombustivel)
        {
            this.ocorrenciasQtdTableAdapter.Fill(this.dadosDataSet.OcorrenciasQtd);
            this.ocorrenciasTempoTableAdapter.Fill(this.dadosDataSet.OcorrenciasTempo);
            // Formatted with the current culture's default date and time pattern.
            string dataEmissao = DateTime.Now.ToString();
            // Takes two characters each from positions 6, 4 and 2 and joins them with slashes, so
            // a string laid out as yyyyMMdd becomes dd/MM/yy. A string shorter than eight
            // characters throws ArgumentOutOfRangeException.
            string apuracao = _relatorio.DataInicial.Substring(6, 2) + "/" + _relatorio.DataInicial.Substring(4, 2) + "/" + _relatorio.DataInicial.Substring(2, 2) + " - "
                            + _relatorio.DataFinal.Substring(6, 2) + "/" + _relatorio.DataFinal.Substring(4, 2) + "/" + _relatorio.DataFinal.Substring(2, 2);

            // Names must match the parameters declared in the embedded Report.rdlc. Numbers use
            // "0.0", one decimal in the current culture. Custos[0] and [1] are always read here;
            // [2] and [3] only under the conditions below.
            ReportParameterCollection parametros = new ReportParameterCollection
            {
                new ReportParameter("Empresa", _empresa),
                new ReportParameter("Usina", _usina),
                new ReportParameter("Emitente", _emitente),
                new ReportParameter("Controlador", _controlador),
                new ReportParameter("DataEmissao", dataEmissao),
                new ReportParameter("Apuracao", apuracao),
                new ReportParameter("ProdTot", _relatorio.ProducaoTotal.ToString("0.0")),
                new ReportParameter("ProdMed", _relatorio.ProducaoMedia.ToString("0.0")),
                new ReportParameter("ProdMax", _relatorio.ProducaoMaxima.ToString("0.0")),
                new ReportParameter("DataProdMax", _relatorio.DataProducaoMaxima),
                new ReportParameter("ProdMin", _relatorio.ProducaoMinima.ToString("0.0")),
                new ReportParameter("DataProdMin", _relatorio.DataProducaoMinima),
                new ReportParameter("DiasTrab", _relatorio.DiasTrabalhados.ToString()),
                new ReportParameter("HorasTrab", _relatorio.HorasTrabalhadas.ToString("0.0")),
                new ReportParameter("MediaTrab", _relatorio.MediaHorasTrabalhadas.ToString("0.0")),
                new ReportParameter("PrecoCAP", _relatorio.Custos[0].ToString("0.0")),
                new ReportParameter("PrecoInsumos", _relatorio.Custos[1].ToString("0.0"))
            };
            // Real energy figures need both the data flag and a positive total. Otherwise the same
            // six names get "N/A", so the report receives the same set of parameters either way.
            if (existeDadosEnergia && _relatorio.ConsumoEnergiaTotal > 0)
            {
                parametros.Add(new ReportParameter("PrecoEnergia", _relatorio.Custos[2].ToString("0.0")));
                parametros.Add(new ReportParameter("ConEnTot", _relatorio.ConsumoEnergiaTotal.ToString("0.0")));
                parametros.Add(new ReportParameter("ConEnMed", _relatorio.ConsumoEnergiaMedio.ToString("0.0")));
                parametros.Add(new ReportParameter("ConEnMax", _relatorio.ConsumoEnergiaMaximo.ToString("0.0")));
                parametros.Add(new ReportParameter("DataConEnMax", _relatorio.DataConsumoEnergiaMaximo));
                parametros.Add(new ReportParameter("Eficiencia", _relatorio.Eficiencia.ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("PrecoEnergia", "N/A"));
                parametros.Add(new ReportParameter("ConEnTot", "N/A"));
                parametros.Add(new ReportParameter("ConEnMed", "N/A"));
                parametros.Add(new ReportParameter("ConEnMax", "N/A"));
                parametros.Add(new ReportParameter("DataConEnMax", "N/A"));
                parametros.Add(new ReportParameter("Eficiencia", "N/A"));
            }
            // Same rule for fuel, covering five names; a zero total also falls back to "N/A".
            if (existeDadosCombustivel && _relatorio.ConsumoCombustivelTotal > 0)
            {
                parametros.Add(new ReportParameter("PrecoCombustivel", _relatorio.Custos[3].ToString("0.0")));
                parametros.Add(new ReportParameter("ConComTot", _relatorio.ConsumoCombustivelTotal.ToString("0.0")));
                parametros.Add(new ReportParameter("ConComMed", _relatorio.ConsumoCombustivelMedio.ToString("0.0")));
                parametros.Add(new ReportParameter("ConComMax", _relatorio.ConsumoCombustivelMaximo.ToString("0.0")));
                parametros.Add(new ReportParameter("DataConComMax", _relatorio.DataConsumoCombustivelMaximo));
            }
            else
            {
                parametros.Add(new ReportParameter("PrecoCombustivel", "N/A"));
                parametros.Add(new ReportParameter("ConComTot", "N/A"));
                parametros.Add(new ReportParameter("ConComMed", "N/A"));
                parametros.Add(new ReportParameter("ConComMax", "N/A"));
                parametros.Add(new ReportParameter("DataConComMax", "N/A"));
            }
            // Ten fixed slots, numbered 0 to 9. Slot i gets the i-th key and the i-th value when n
            // > i, which assumes Keys and Values enumerate in the same order. For example, n = 3
            // fills slots 0 to 2 and leaves 3 to 9 as "Vazio" and "0"; materials past the tenth
            // are not passed.
            int n = _relatorio.Materiais.Count();
            if (n > 0)
            {
                parametros.Add(new ReportParameter("Material0", _relatorio.Materiais.Keys.ToList()[0]));
                parametros.Add(new ReportParameter("Silo0", _relatorio.Materiais.Values.ToList()[0].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material0", "Vazio"));
                parametros.Add(new ReportParameter("Silo0", "0"));
            }
            if (n > 1)
            {
                parametros.Add(new ReportParameter("Material1", _relatorio.Materiais.Keys.ToList()[1]));
                parametros.Add(new ReportParameter("Silo1", _relatorio.Materiais.Values.ToList()[1].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material1", "Vazio"));
                parametros.Add(new ReportParameter("Silo1", "0"));
            }
            if (n > 2)
            {
                parametros.Add(new ReportParameter("Material2", _relatorio.Materiais.Keys.ToList()[2]));
                parametros.Add(new ReportParameter("Silo2", _relatorio.Materiais.Values.ToList()[2].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material2", "Vazio"));
                parametros.Add(new ReportParameter("Silo2", "0"));
            }
            if (n > 3)
            {
                parametros.Add(new ReportParameter("Material3", _relatorio.Materiais.Keys.ToList()[3]));
                parametros.Add(new ReportParameter("Silo3", _relatorio.Materiais.Values.ToList()[3].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material3", "Vazio"));
                parametros.Add(new ReportParameter("Silo3", "0"));
            }
            if (n > 4)
            {
                parametros.Add(new ReportParameter("Material4", _relatorio.Materiais.Keys.ToList()[4]));
                parametros.Add(new ReportParameter("Silo4", _relatorio.Materiais.Values.ToList()[4].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material4", "Vazio"));
                parametros.Add(new ReportParameter("Silo4", "0"));
            }
            if (n > 5)
            {
                parametros.Add(new ReportParameter("Material5", _relatorio.Materiais.Keys.ToList()[5]));
                parametros.Add(new ReportParameter("Silo5", _relatorio.Materiais.Values.ToList()[5].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material5", "Vazio"));
                parametros.Add(new ReportParameter("Silo5", "0"));
            }
            if (n > 6)
            {
                parametros.Add(new ReportParameter("Material6", _relatorio.Materiais.Keys.ToList()[6]));
                parametros.Add(new ReportParameter("Silo6", _relatorio.Materiais.Values.ToList()[6].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material6", "Vazio"));
                parametros.Add(new ReportParameter("Silo6", "0"));
            }
            if (n > 7)
            {
                parametros.Add(new ReportParameter("Material7", _relatorio.Materiais.Keys.ToList()[7]));
                parametros.Add(new ReportParameter("Silo7", _relatorio.Materiais.Values.ToList()[7].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material7", "Vazio"));
                parametros.Add(new ReportParameter("Silo7", "0"));
            }
            if (n > 8)
            {
                parametros.Add(new ReportParameter("Material8", _relatorio.Materiais.Keys.ToList()[8]));
                parametros.Add(new ReportParameter("Silo8", _relatorio.Materiais.Values.ToList()[8].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material8", "Vazio"));
                parametros.Add(new ReportParameter("Silo8", "0"));
            }
            if (n > 9)
            {
                parametros.Add(new ReportParameter("Material9", _relatorio.Materiais.Keys.ToList()[9]));
                parametros.Add(new ReportParameter("Silo9", _relatorio.Materiais.Values.ToList()[9].ToString("0.0")));
            }
            else
            {
                parametros.Add(new ReportParameter("Material9", "Vazio"));
                parametros.Add(new ReportParameter("Silo9", "0"));
            }
            // Occurrence totals and the summary indices close out the parameter set.
            parametros.Add(new ReportParameter("TotalQtd", _relatorio.NumeroOcorrencias.ToString()));
            parametros.Add(new ReportParameter("TotalTempo", _relatorio.TempoTotalOcorrencias.ToString("0.0")));
            parametros.Add(new ReportParameter("Produtividade", _relatorio.Produtividade.ToString("0.0")));
            parametros.Add(new ReportParameter("Custo", _relatorio.Custo.ToString("0.0")));
            
            // After the parameters are set, stopping the timer and hiding panelCarrega reveals the
            // viewer. The panel was added to panelRelatorio before reportViewer, so it sits in
            // front.
            reportViewer.LocalReport.SetParameters(parametros);
            timerCarrega.Enabled = false;
            panelCarrega.Visible = false;
            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Quits the whole application rather than closing only this form. Esc triggers it as well
        /// through CancelButton.
        /// </summary>
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Every 500 ms the three label texts, read as one string, move one step: "   ", ".  ", "..
        /// ", "...", " ..", "  .", then back to "   ". A full cycle takes six ticks, or 3 seconds.
        /// Any unexpected combination resets to all blank.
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
