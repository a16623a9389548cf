/*
 * Main window of the report client. When the form is first shown, a worker task loads each plant
 * of the signed-in user. For each plant it builds a panel of report buttons, a list of data-bank
 * tabs and one panel of field toggles per bank, and stores them in dictionaries keyed by plant
 * name. Checking a plant tab swaps those prebuilt panels into the shared Relatórios and Exportação
 * pages, and checking a bank tab swaps in its field panel. Report buttons start executables from a
 * folder under LocalAppData, with arguments quoted by Argumento. Exportação turns a dd/MM/yyyy
 * range into 17-digit keys and runs ExportacaoHelper on a worker task, polling its static progress
 * fields with a timer, while Ajustes edits capacity and four costs and saves them through
 * NuvemHelper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using UsuarioLibrary;

namespace RelatoriosLandevo {
    public partial class Principal : Form {
        /// <summary>
        /// The user given to the constructor. Its plant list drives SincronizaRelatoriosAsync, and
        /// its name and company name are passed as arguments to every report executable.
        /// </summary>
        Usuario _usuario;
        /// <summary>
        /// Plant whose tab is checked. It stays null until the first tab is checked at the end of
        /// loading, which is why Principal_Resize tests it before using the dictionaries.
        /// </summary>
        Usina _usinaSelecionada;
        /// <summary>
        /// Per plant name, maps each bank key (the controller's Pasta or an equipment's Alias) to
        /// the controller's Nome or the equipment's Modelo. Handed to
        /// ExportacaoHelper.ExportaDados.
        /// </summary>
        Dictionary<String, Dictionary<String, String>> _equipamentos = new Dictionary<String, Dictionary<String, String>>();
        /// <summary>
        /// Per plant name, maps each bank key to the display Nome of its controller or equipment;
        /// also handed to the export.
        /// </summary>
        Dictionary<String, Dictionary<String, String>> _nomes = new Dictionary<String, Dictionary<String, String>>();
        /// <summary>
        /// Per plant name, the vertical list of bank tabs placed at the left of the Exportação
        /// page.
        /// </summary>
        Dictionary<String, FlowLayoutPanel> _bancos = new Dictionary<String, FlowLayoutPanel>();
        /// <summary>
        /// Per plant name, the panel of report buttons placed inside panelBotoesRelatorios when
        /// that plant is selected.
        /// </summary>
        Dictionary<String, FlowLayoutPanel> _relatorios = new Dictionary<String, FlowLayoutPanel>();
        /// <summary>
        /// Per plant name and bank key, the panel of field toggle boxes placed in
        /// panelCheckBoxCampos when that bank tab is checked.
        /// </summary>
        Dictionary<String, Dictionary<String, FlowLayoutPanel>> _campos = new Dictionary<String, Dictionary<String, FlowLayoutPanel>>();
        /// <summary>
        /// Per plant name, maps each bank key to the connection name NuvemHelper returned for it; a
        /// bank has exactly one entry.
        /// </summary>
        Dictionary<String, Dictionary<String, String>> _conexoesBancos = new Dictionary<String, Dictionary<String, String>>();
        /// <summary>
        /// Per plant name and bank key, the field boxes in creation order. btnExporta_Click reads
        /// the Checked state of every bank's boxes from here, not only those of the visible bank.
        /// </summary>
        Dictionary<String, Dictionary<String, List<CheckBox>>> _checkBoxes = new Dictionary<String, Dictionary<String, List<CheckBox>>>();
        /// <summary>
        /// _bancoSelecionado is the key of the checked bank tab. _dataInicial and _dataFinal hold
        /// 17-digit range keys (yyyyMMdd followed by nine zeros or nine nines), or an empty string
        /// while the matching box holds no valid date.
        /// </summary>
        String _bancoSelecionado, _dataInicial, _dataFinal;
        /// <summary>
        /// Hover flags read by the three page tabs' Paint handlers, so an unchecked tab still shows
        /// its underline while the mouse is over it.
        /// </summary>
        Boolean _mouseEmCimaRelatorios, _mouseEmCimaExportacao, _mouseEmCimaConfig;

        /// <summary>
        /// Only stores the user. No data is loaded here; loading starts in Principal_Shown once the
        /// window is visible.
        /// </summary>
        public Principal(Usuario usuario)
        {
            InitializeComponent();
            _usuario = usuario;
        }

        /// <summary>
        /// Runs once before the form is first displayed. It sets up plant-list scrolling, fits the
        /// user labels, caps the panel sizes to the screen and prepares the local folder that the
        /// report executables and pictures are read from.
        /// </summary>
        private void Principal_Load(object sender, EventArgs e) {
            // Esconde a scrollbar horizontal
            this.panelUsinas.AutoScroll = false;
            // The scroll settings are changed while AutoScroll is off, and AutoScroll is switched
            // back on last. Each bank list built in SincronizaRelatoriosAsync repeats this
            // sequence.
            this.panelUsinas.HorizontalScroll.Maximum = 0;
            this.panelUsinas.VerticalScroll.Visible = false;
            this.panelUsinas.AutoScroll = true;

            //Mostra os dados do usuario
            lblUsuario.Text = _usuario.Nome;
            // Shrinks the font half a point at a time until the measured text fits the label's
            // fixed width, 166 px in the designer. Each font replaced is disposed.
            while (lblUsuario.Width < TextRenderer.MeasureText(lblUsuario.Text, lblUsuario.Font).Width) {
                using (Font anterior = lblUsuario.Font) lblUsuario.Font = new Font(anterior.FontFamily, anterior.Size - 0.5f, anterior.Style);
            }
            lblEmpresa.Text = _usuario.Empresa.Nome;
            // Same half-point shrinking for the company name. Text already narrower than the
            // label's fixed width leaves the loop body unused.
            while (lblEmpresa.Width < TextRenderer.MeasureText(lblEmpresa.Text, lblEmpresa.Font).Width) {
                using (Font anterior = lblEmpresa.Font) lblEmpresa.Font = new Font(anterior.FontFamily, anterior.Size - 0.5f, anterior.Style);
            }

            //Restringe o TextBox para aceitar apenas datas
            txtDataInicial.ValidatingType = typeof(System.DateTime);
            // The designer sets this type only on the start box; setting it on both makes each
            // mask's TypeValidationCompleted report whether its text converts to a DateTime.
            txtDataFinal.ValidatingType = typeof(System.DateTime);

            //Limita o tamanho dos panels ao que pode ser mostrado na tela
            Screen S = Screen.FromControl(this);
            // Caps both full-window panels at the working area of the screen that shows the form,
            // which excludes the taskbar.
            panelCarrega.MaximumSize = new Size(S.WorkingArea.Width, S.WorkingArea.Height);
            panelPrincipal.MaximumSize = new Size(S.WorkingArea.Width, S.WorkingArea.Height);

            //Cria diretorio para os executaveis na pasta AppData/Local e limpa os arquivos de execucoes anteriores
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel");
            // CreateDirectory runs first so the folder surely exists. File.Delete silently ignores
            // a missing file but throws when the folder itself is missing. btnReconecta_Click
            // repeats the same pair.
            File.Delete(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel\Dados_log.ldf");
        }

        /// <summary>
        /// Loading starts only once the form is visible, so the loading panel and its animated dots
        /// are on screen while SincronizaRelatoriosAsync runs on a pool thread. Task.Run unwraps
        /// the returned task, so the await lasts until loading finishes.
        /// </summary>
        private async void Principal_Shown(object sender, EventArgs e) {
            // Inicia o carregamento dos relatorios
            await Task.Run(() => SincronizaRelatoriosAsync());
        }

        /// <summary>
        /// On every resize after a plant is selected, the plant's report panel (and the field panel
        /// of the selected bank, if any) is set to flow left to right. The bank list is also
        /// stretched to the current export page height.
        /// </summary>
        private void Principal_Resize(object sender, EventArgs e) {
            // During loading no plant is selected yet, so nothing is touched.
            if (_usinaSelecionada != null) {
                _relatorios[_usinaSelecionada.Nome].FlowDirection = FlowDirection.LeftToRight;
                _bancos[_usinaSelecionada.Nome].Height = panelExportacao.Height;
                if (_bancoSelecionado != null) {
                    _campos[_usinaSelecionada.Nome][_bancoSelecionado].FlowDirection = FlowDirection.LeftToRight;
                }
            }
        }

        /// <summary>
        /// Recolours both date boxes whenever the window is activated again. When both keys exist,
        /// the pair is normal only if the end key is larger. Otherwise each box is judged alone:
        /// normal when it has a key or is empty, red when partly typed or invalid.
        /// </summary>
        private void Principal_Activated(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(_dataInicial) && !String.IsNullOrEmpty(_dataFinal)) {
                // Keys compare as 64-bit numbers, and 17 digits fit easily. With the same day in
                // both boxes, the end key ends in 999999999 and the start key in 000000000, so a
                // one-day range counts as valid.
                if (Convert.ToInt64(_dataFinal) > Convert.ToInt64(_dataInicial)) {
                    txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                    txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                } else {
                    txtDataInicial.ForeColor = Color.OrangeRed;
                    txtDataFinal.ForeColor = Color.OrangeRed;
                }
            } else {
                if (!String.IsNullOrEmpty(_dataInicial)) {
                    txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                } else if (txtDataInicial.Text != "  /  /") {
                    txtDataInicial.ForeColor = Color.OrangeRed;
                } else {
                    txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                }
                if (!String.IsNullOrEmpty(_dataFinal)) {
                    txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                } else if (txtDataFinal.Text != "  /  /") {
                    txtDataFinal.ForeColor = Color.OrangeRed;
                } else {
                    txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                }
            }
            // Clears focus from every control, so clicking a date box again raises its Enter
            // handler and its editing colour.
            this.ActiveControl = null;
        }

        /// <summary>
        /// The Enter key acts as the action button of the visible page. KeyPreview is not set in
        /// the designer, so this event reaches the form when no child control holds focus, as after
        /// the many handlers that set ActiveControl to null.
        /// </summary>
        private void Principal_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Enter) {
                if (btnExportacao.Checked) {
                    // PerformClick does nothing while btnExporta is disabled, so Enter cannot
                    // start an export with an invalid or incomplete range.
                    btnExporta.PerformClick();
                } else if (btnConfig.Checked) {
                    // On the Ajustes page, Enter saves capacity and costs through
                    // btnAtualiza_Click.
                    btnAtualiza.PerformClick();
                }
            }
        }

        /// <summary>
        /// Draws the Relatórios tab. DrawBorder takes left, top, right and bottom widths in that
        /// order, so a checked or hovered tab gets only a 5-pixel OrangeRed bottom line. Font
        /// weight and text colour follow the checked state alone.
        /// </summary>
        private void btnRelatorios_Paint(object sender, PaintEventArgs e) {
            if (btnRelatorios.Checked) {
                ControlPaint.DrawBorder(e.Graphics, btnRelatorios.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 5, ButtonBorderStyle.Solid);
                btnRelatorios.Font = new Font(btnRelatorios.Font, FontStyle.Bold);
                btnRelatorios.ForeColor = Color.FromArgb(35, 91, 123);
            } else {
                if (_mouseEmCimaRelatorios) {
                    ControlPaint.DrawBorder(e.Graphics, btnRelatorios.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 5, ButtonBorderStyle.Solid);
                } else {
                    ControlPaint.DrawBorder(e.Graphics, btnRelatorios.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                }
                btnRelatorios.Font = new Font(btnRelatorios.Font, FontStyle.Regular);
                btnRelatorios.ForeColor = Color.FromArgb(47, 121, 164);
            }
        }

        /// <summary>
        /// Same drawing rules for the Exportação tab. Its font is built from btnRelatorios.Font, so
        /// the tabs share that size.
        /// </summary>
        private void btnExportacao_Paint(object sender, PaintEventArgs e) {
            if (btnExportacao.Checked) {
                ControlPaint.DrawBorder(e.Graphics, btnExportacao.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 5, ButtonBorderStyle.Solid);
                btnExportacao.Font = new Font(btnRelatorios.Font, FontStyle.Bold);
                btnExportacao.ForeColor = Color.FromArgb(35, 91, 123);
            } else {
                if (_mouseEmCimaExportacao) {
                    ControlPaint.DrawBorder(e.Graphics, btnExportacao.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 5, ButtonBorderStyle.Solid);
                } else {
                    ControlPaint.DrawBorder(e.Graphics, btnExportacao.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                }
                btnExportacao.Font = new Font(btnRelatorios.Font, FontStyle.Regular);
                btnExportacao.ForeColor = Color.FromArgb(47, 121, 164);
            }
        }

        /// <summary>
        /// Same drawing rules for the Ajustes tab, also built from btnRelatorios.Font.
        /// </summary>
        private void btnConfig_Paint(object sender, PaintEventArgs e) {
            if (btnConfig.Checked) {
                ControlPaint.DrawBorder(e.Graphics, btnConfig.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 5, ButtonBorderStyle.Solid);
                btnConfig.Font = new Font(btnRelatorios.Font, FontStyle.Bold);
                btnConfig.ForeColor = Color.FromArgb(35, 91, 123);
            } else {
                if (_mouseEmCimaConfig) {
                    ControlPaint.DrawBorder(e.Graphics, btnConfig.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 5, ButtonBorderStyle.Solid);
                } else {
                    ControlPaint.DrawBorder(e.Graphics, btnConfig.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                }
                btnConfig.Font = new Font(btnRelatorios.Font, FontStyle.Regular);
                btnConfig.ForeColor = Color.FromArgb(47, 121, 164);
            }
        }

        /// <summary>
        /// A checked format toggle gets a 2-pixel frame on all four sides. Its fill and text
        /// colours are set separately in radioXLS_CheckedChanged.
        /// </summary>
        private void radioXLS_Paint(object sender, PaintEventArgs e) {
            if (radioXLS.Checked) {
                ControlPaint.DrawBorder(e.Graphics, radioXLS.ClientRectangle, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid);
            } else {
                ControlPaint.DrawBorder(e.Graphics, radioXLS.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// CSV counterpart of the XLS frame drawing.
        /// </summary>
        private void radioCSV_Paint(object sender, PaintEventArgs e) {
            if (radioCSV.Checked) {
                ControlPaint.DrawBorder(e.Graphics, radioCSV.ClientRectangle, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid);
            } else {
                ControlPaint.DrawBorder(e.Graphics, radioCSV.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// The select-all toggle draws the same 2-pixel frame while checked.
        /// </summary>
        private void chkbxSelecionaTudo_Paint(object sender, PaintEventArgs e) {
            if (chkbxSelecionaTudo.Checked) {
                ControlPaint.DrawBorder(e.Graphics, chkbxSelecionaTudo.ClientRectangle, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid);
            } else {
                ControlPaint.DrawBorder(e.Graphics, chkbxSelecionaTudo.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Hover swaps background and text colours on the dark buttons of the loading panel;
        /// MouseLeave puts them back.
        /// </summary>
        private void btnReconecta_MouseEnter(object sender, EventArgs e) {
            btnReconecta.BackColor = Color.White;
            btnReconecta.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void btnReconecta_MouseLeave(object sender, EventArgs e) {
            btnReconecta.BackColor = Color.FromArgb(35, 91, 123);
            btnReconecta.ForeColor = Color.White;
        }

        /// <summary>
        /// Focus is dropped as soon as the button receives it, so no focus rectangle is drawn on
        /// the flat button. The same one-line Enter handler recurs throughout the form.
        /// </summary>
        private void btnReconecta_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        private void btnRetorna_MouseEnter(object sender, EventArgs e) {
            btnRetorna.BackColor = Color.White;
            btnRetorna.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void btnRetorna_MouseLeave(object sender, EventArgs e) {
            btnRetorna.BackColor = Color.FromArgb(35, 91, 123);
            btnRetorna.ForeColor = Color.White;
        }

        private void btnRetorna_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Sair uses the same white hover inversion as the reconnect buttons.
        /// </summary>
        private void btnDesloga_MouseEnter(object sender, EventArgs e) {
            btnDesloga.BackColor = Color.White;
            btnDesloga.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void btnDesloga_MouseLeave(object sender, EventArgs e) {
            btnDesloga.BackColor = Color.FromArgb(35, 91, 123);
            btnDesloga.ForeColor = Color.White;
        }

        private void btnDesloga_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Refresh repaints at once, so btnRelatorios_Paint sees the new hover flag. The next five
        /// handlers follow the same pattern for all three tabs.
        /// </summary>
        private void btnRelatorios_MouseEnter(object sender, EventArgs e) {
            _mouseEmCimaRelatorios = true;
            btnRelatorios.Refresh();
        }

        private void btnRelatorios_MouseLeave(object sender, EventArgs e) {
            _mouseEmCimaRelatorios = false;
            btnRelatorios.Refresh();
        }

        private void btnExportacao_MouseEnter(object sender, EventArgs e) {
            _mouseEmCimaExportacao = true;
            btnExportacao.Refresh();
        }

        private void btnExportacao_MouseLeave(object sender, EventArgs e) {
            _mouseEmCimaExportacao = false;
            btnExportacao.Refresh();
        }

        private void btnConfig_MouseEnter(object sender, EventArgs e) {
            _mouseEmCimaConfig = true;
            btnConfig.Refresh();
        }

        private void btnConfig_MouseLeave(object sender, EventArgs e) {
            _mouseEmCimaConfig = false;
            btnConfig.Refresh();
        }

        /// <summary>
        /// XLS and CSV share one parent, so checking one unchecks the other and both handlers run.
        /// This swaps the dark and light styles between them.
        /// </summary>
        private void radioXLS_CheckedChanged(object sender, EventArgs e) {
            if (radioXLS.Checked) {
                radioXLS.BackColor = Color.FromArgb(35, 91, 123);
                radioXLS.Font = new Font(radioXLS.Font, FontStyle.Bold);
                radioXLS.ForeColor = Color.Azure;
            } else {
                radioXLS.BackColor = Color.Azure;
                radioXLS.Font = new Font(radioXLS.Font, FontStyle.Regular);
                radioXLS.ForeColor = Color.FromArgb(35, 91, 123);
            }
        }

        private void radioCSV_CheckedChanged(object sender, EventArgs e) {
            if (radioCSV.Checked) {
                radioCSV.BackColor = Color.FromArgb(35, 91, 123);
                radioCSV.Font = new Font(radioCSV.Font, FontStyle.Bold);
                radioCSV.ForeColor = Color.Azure;
            } else {
                radioCSV.BackColor = Color.Azure;
                radioCSV.Font = new Font(radioCSV.Font, FontStyle.Regular);
                radioCSV.ForeColor = Color.FromArgb(35, 91, 123);
            }
        }

        /// <summary>
        /// Checks or unchecks every field box of the bank shown and restyles the toggle. It also
        /// runs when CriaAbaBanco sets Checked from code, so switching banks can clear that bank's
        /// boxes before CriaAbaBanco restores them.
        /// </summary>
        private void chkbxSelecionaTudo_CheckedChanged(object sender, EventArgs e) {
            String bancoNome = null;
            // Finds the checked bank tab of the selected plant. When none is checked, bancoNome
            // stays null and nothing below runs.
            foreach (RadioButton banco in _bancos[_usinaSelecionada.Nome].Controls.OfType<RadioButton>()) {
                if (banco.Checked) {
                    bancoNome = banco.Text;
                }
            }
            if (bancoNome != null) {
                // The toggle's restyling sits inside the loop, so for a bank with no field boxes
                // its colours and font stay as they were.
                foreach (CheckBox campo in _campos[_usinaSelecionada.Nome][_bancoSelecionado].Controls.OfType<CheckBox>()) {
                    if (chkbxSelecionaTudo.Checked) {
                        chkbxSelecionaTudo.BackColor = Color.FromArgb(35, 91, 123);
                        chkbxSelecionaTudo.Font = new Font(chkbxSelecionaTudo.Font, FontStyle.Bold);
                        chkbxSelecionaTudo.ForeColor = Color.Azure;
                        campo.Checked = true;
                    } else {
                        chkbxSelecionaTudo.BackColor = Color.Azure;
                        chkbxSelecionaTudo.Font = new Font(chkbxSelecionaTudo.Font, FontStyle.Regular);
                        chkbxSelecionaTudo.ForeColor = Color.FromArgb(35, 91, 123);
                        campo.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Cancelar inverts to a light background under the mouse.
        /// </summary>
        private void btnCancela_MouseEnter(object sender, EventArgs e) {
            btnCancela.BackColor = Color.Azure;
            btnCancela.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void btnCancela_MouseLeave(object sender, EventArgs e) {
            btnCancela.BackColor = Color.FromArgb(35, 91, 123);
            btnCancela.ForeColor = Color.Azure;
        }

        private void btnCancela_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        /// <summary>
        /// The export and save buttons turn dark under the mouse. The designer's MouseOverBackColor
        /// is the same dark blue.
        /// </summary>
        private void btnExporta_MouseEnter(object sender, EventArgs e) {
            btnExporta.BackColor = Color.FromArgb(35, 91, 123);
            btnExporta.ForeColor = Color.Azure;
        }

        private void btnExporta_MouseLeave(object sender, EventArgs e) {
            btnExporta.BackColor = Color.Azure;
            btnExporta.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void btnExporta_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        private void btnAtualiza_MouseEnter(object sender, EventArgs e) {
            btnAtualiza.BackColor = Color.FromArgb(35, 91, 123);
            btnAtualiza.ForeColor = Color.Azure;
        }

        private void btnAtualiza_MouseLeave(object sender, EventArgs e) {
            btnAtualiza.BackColor = Color.Azure;
            btnAtualiza.ForeColor = Color.FromArgb(35, 91, 123);
        }

        private void btnAtualiza_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Hovering over the toggle buttons changes only their border colour; fills come from the
        /// CheckedChanged handlers.
        /// </summary>
        private void chkbxSelecionaTudo_MouseEnter(object sender, EventArgs e) {
            chkbxSelecionaTudo.FlatAppearance.BorderColor = Color.OrangeRed;
        }

        private void chkbxSelecionaTudo_MouseLeave(object sender, EventArgs e) {
            chkbxSelecionaTudo.FlatAppearance.BorderColor = Color.FromArgb(35, 91, 123);
        }

        private void chkbxSelecionaTudo_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        private void radioXLS_MouseEnter(object sender, EventArgs e) {
            radioXLS.FlatAppearance.BorderColor = Color.OrangeRed;
        }

        private void radioXLS_MouseLeave(object sender, EventArgs e) {
            radioXLS.FlatAppearance.BorderColor = Color.FromArgb(35, 91, 123);
        }

        private void radioXLS_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        private void radioCSV_MouseEnter(object sender, EventArgs e) {
            radioCSV.FlatAppearance.BorderColor = Color.OrangeRed;
        }

        private void radioCSV_MouseLeave(object sender, EventArgs e) {
            radioCSV.FlatAppearance.BorderColor = Color.FromArgb(35, 91, 123);
        }

        private void radioCSV_Enter(object sender, EventArgs e) {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Shows the box in the light editing colour and puts the caret just after the last typed
        /// character. LastAssignedPosition is -1 for an empty mask, so the caret then goes to
        /// position 0.
        /// </summary>
        private void txtDataInicial_Enter(object sender, EventArgs e) {
            txtDataInicial.ForeColor = Color.FromArgb(70, 182, 246);
            txtDataInicial.SelectionStart = txtDataInicial.MaskedTextProvider.LastAssignedPosition + 1;
            txtDataInicial.SelectionLength = 0;
        }

        /// <summary>
        /// Re-parses the start box on every change. A valid DD/MM/YYYY text is rearranged into
        /// YYYYMMDD000000000, taking characters 6 to 9 as the year, 3 and 4 as the month, and 0 and
        /// 1 as the day.
        /// </summary>
        private void txtDataInicial_TextChanged(object sender, EventArgs e) {
            DateTime dt;
            if (DateTime.TryParseExact(txtDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) {
                _dataInicial = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}000000000", txtDataInicial.Text[6], txtDataInicial.Text[7], txtDataInicial.Text[8], txtDataInicial.Text[9], txtDataInicial.Text[3], txtDataInicial.Text[4], txtDataInicial.Text[0], txtDataInicial.Text[1]);
                // Once the start date is complete, focus jumps to the end box. The pair is judged
                // only if the end box also parses, using the _dataFinal key that the end box's own
                // handler stored.
                if (txtDataInicial.TextLength == 10) {
                    if (txtDataInicial.Text.Length == 10) {
                        txtDataFinal.Focus();
                    }
                    if (DateTime.TryParseExact(txtDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) {
                        // A valid pair enables export and restores both colours. An end that is
                        // not after the start disables export and marks both boxes OrangeRed.
                        if (Convert.ToInt64(_dataFinal) > Convert.ToInt64(_dataInicial)) {
                            txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                            txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                            btnExporta.Enabled = true;
                        } else {
                            btnExporta.Enabled = false;
                            txtDataInicial.ForeColor = Color.OrangeRed;
                            txtDataFinal.ForeColor = Color.OrangeRed;
                        }
                    }
                }
            } else {
                // Any start text that does not parse clears the key and disables export, so
                // btnExporta_Click never reads a stale start key.
                btnExporta.Enabled = false;
                _dataInicial = String.Empty;
                // A full ten-character text that still fails to parse, such as day 31 in month 02,
                // is red. A partly typed text keeps the editing colour.
                if (txtDataInicial.Text.Length == 10) {
                    txtDataInicial.ForeColor = Color.OrangeRed;
                } else {
                    txtDataInicial.ForeColor = Color.FromArgb(70, 182, 246);
                    // While the start box is being typed, the end box turns red only when it holds
                    // something that is not a valid date.
                    if (txtDataFinal.Text != "  /  /" && !DateTime.TryParseExact(txtDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) {
                        txtDataFinal.ForeColor = Color.OrangeRed;
                    } else {
                        txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the mask checks its text against ValidatingType as focus leaves. It sets only
        /// the start box's colour, using the same rules as Principal_Activated plus the mask's own
        /// DateTime conversion result.
        /// </summary>
        private void txtDataInicial_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {
            if (txtDataInicial.Text != "  /  /") {
                if (e.IsValidInput) {
                    if (!String.IsNullOrEmpty(_dataInicial) && !String.IsNullOrEmpty(_dataFinal)) {
                        if (Convert.ToInt64(_dataFinal) > Convert.ToInt64(_dataInicial)) {
                            txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                        } else {
                            txtDataInicial.ForeColor = Color.OrangeRed;
                        }
                    } else {
                        if (!String.IsNullOrEmpty(_dataInicial)) {
                            txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                        } else {
                            txtDataInicial.ForeColor = Color.OrangeRed;
                        }
                    }
                } else {
                    // Text that the mask cannot convert to a DateTime is red, even when only
                    // partly typed.
                    txtDataInicial.ForeColor = Color.OrangeRed;
                }
            } else {
                txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
            }
        }

        /// <summary>
        /// Same caret placement and editing colour as the start box.
        /// </summary>
        private void txtDataFinal_Enter(object sender, EventArgs e) {
            txtDataFinal.ForeColor = Color.FromArgb(70, 182, 246);
            txtDataFinal.SelectionStart = txtDataFinal.MaskedTextProvider.LastAssignedPosition + 1;
            txtDataFinal.SelectionLength = 0;
        }

        /// <summary>
        /// Mirror of the start handler for the end box. The key ends in nine nines, so the end date
        /// covers its whole day against any start key. Completing this box does not move focus.
        /// </summary>
        private void txtDataFinal_TextChanged(object sender, EventArgs e) {
            DateTime dt;
            if (DateTime.TryParseExact(txtDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) {
                _dataFinal = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}999999999", txtDataFinal.Text[6], txtDataFinal.Text[7], txtDataFinal.Text[8], txtDataFinal.Text[9], txtDataFinal.Text[3], txtDataFinal.Text[4], txtDataFinal.Text[0], txtDataFinal.Text[1]);
                if (txtDataFinal.TextLength == 10) {
                    if (DateTime.TryParseExact(txtDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) {
                        // Same comparison as in the start handler. Export is enabled only in these
                        // two places, each time both boxes parse and the end key is larger.
                        if (Convert.ToInt64(_dataFinal) > Convert.ToInt64(_dataInicial)) {
                            txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                            txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                            btnExporta.Enabled = true;
                        } else {
                            btnExporta.Enabled = false;
                            txtDataInicial.ForeColor = Color.OrangeRed;
                            txtDataFinal.ForeColor = Color.OrangeRed;
                        }
                    }
                }
            } else {
                // An end text that does not parse clears _dataFinal and disables export.
                btnExporta.Enabled = false;
                _dataFinal = String.Empty;
                if (txtDataFinal.Text.Length == 10) {
                    txtDataFinal.ForeColor = Color.OrangeRed;
                } else {
                    if (txtDataInicial.Text != "  /  /" && !DateTime.TryParseExact(txtDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) {
                        txtDataInicial.ForeColor = Color.OrangeRed;
                    } else {
                        txtDataInicial.ForeColor = Color.FromArgb(35, 91, 123);
                    }
                    // The end box keeps the editing colour while partly typed.
                    txtDataFinal.ForeColor = Color.FromArgb(70, 182, 246);
                }
            }
        }

        /// <summary>
        /// End-box counterpart of txtDataInicial_TypeValidationCompleted, with identical colour
        /// rules.
        /// </summary>
        private void txtDataFinal_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {
            if (txtDataFinal.Text != "  /  /") {
                if (e.IsValidInput) {
                    if (!String.IsNullOrEmpty(_dataInicial) && !String.IsNullOrEmpty(_dataFinal)) {
                        if (Convert.ToInt64(_dataFinal) > Convert.ToInt64(_dataInicial)) {
                            txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                        } else {
                            txtDataFinal.ForeColor = Color.OrangeRed;
                        }
                    } else {
                        if (!String.IsNullOrEmpty(_dataFinal)) {
                            txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
                        } else {
                            txtDataFinal.ForeColor = Color.OrangeRed;
                        }
                    }
                } else {
                    txtDataFinal.ForeColor = Color.OrangeRed;
                }
            } else {
                txtDataFinal.ForeColor = Color.FromArgb(35, 91, 123);
            }
        }

        /// <summary>
        /// Focus styling for the capacity box: its one-pixel underline panel and its text switch to
        /// the light editing colour, and the caret moves to the end.
        /// </summary>
        private void txtCapacidade_Enter(object sender, EventArgs e) {
            panelCapacidade.BackColor = Color.FromArgb(70, 182, 246);
            txtCapacidade.ForeColor = Color.FromArgb(70, 182, 246);
            txtCapacidade.Select(txtCapacidade.Text.Length, 0);
        }

        /// <summary>
        /// Leaving an empty box writes "0", so Convert.ToInt32 in btnAtualiza_Click finds digits.
        /// The designer's MaxLength of 4 caps typed values at 9999.
        /// </summary>
        private void txtCapacidade_Leave(object sender, EventArgs e) {
            panelCapacidade.BackColor = Color.FromArgb(35, 91, 123);
            txtCapacidade.ForeColor = Color.FromArgb(35, 91, 123);
            if (String.IsNullOrEmpty(txtCapacidade.Text)) {
                txtCapacidade.Text = "0";
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the box.
        /// </summary>
        private void txtCapacidade_KeyPress(object sender, KeyPressEventArgs e) {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same focus styling for the binder cost box and its underline.
        /// </summary>
        private void txtLigante_Enter(object sender, EventArgs e) {
            panelLigante.BackColor = Color.FromArgb(70, 182, 246);
            txtLigante.ForeColor = Color.FromArgb(70, 182, 246);
            txtLigante.Select(txtLigante.Text.Length, 0);
        }

        private void txtLigante_Leave(object sender, EventArgs e) {
            panelLigante.BackColor = Color.FromArgb(35, 91, 123);
            txtLigante.ForeColor = Color.FromArgb(35, 91, 123);
            // The shortest formatted value, "0,01", has four characters, so anything shorter on
            // leaving is reset to "0,00".
            if (txtLigante.TextLength < 4) {
                txtLigante.Text = "0,00";
            }
        }

        private void txtLigante_KeyPress(object sender, KeyPressEventArgs e) {
            // Digits, control keys and the comma are accepted; every other key is swallowed.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',')) {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == ',' && ((sender as TextBox).Text.IndexOf(',') > -1)) {
                e.Handled = true;
            }
            // A zero typed into an empty box is swallowed.
            if (txtLigante.TextLength == 0 && e.KeyChar == '0') {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Formats the box as cents typed from the right. Separators and leading zeros are removed,
        /// the digits are parsed and divided by 100, then written in pt-BR N2 form without the
        /// thousands dot. Typing 1, 2, 5 shows "0,01", "0,12", "1,25"; 123456 becomes "1.234,56"
        /// and then "1234,56", seven characters, the MaxLength.
        /// </summary>
        private void txtLigante_TextChanged(object sender, EventArgs e) {
            decimal dec;
            // When only zeros remain, as in "0,00", TrimStart leaves an empty string, TryParse
            // fails and the text is left unchanged.
            if (decimal.TryParse(txtLigante.Text.Replace(",", "").Replace(".", "").TrimStart('0'), out dec)) {
                dec /= 100;
                // The handler detaches itself before writing Text. Otherwise that write would
                // raise TextChanged and run this code again from inside itself.
                txtLigante.TextChanged -= txtLigante_TextChanged;
                String s = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", dec);
                txtLigante.Text = s.Replace(".", "");
                txtLigante.TextChanged += txtLigante_TextChanged;
                // Rewriting Text moves the caret, so it is put back at the end where the next
                // digit will arrive.
                txtLigante.Select(txtLigante.Text.Length, 0);
            }
        }

        /// <summary>
        /// The inputs cost box uses the same focus, leave and cents rules as the binder box, except
        /// that its KeyPress lets a leading zero through.
        /// </summary>
        private void txtInsumos_Enter(object sender, EventArgs e) {
            panelInsumos.BackColor = Color.FromArgb(70, 182, 246);
            txtInsumos.ForeColor = Color.FromArgb(70, 182, 246);
            txtInsumos.Select(txtInsumos.Text.Length, 0);
        }

        private void txtInsumos_Leave(object sender, EventArgs e) {
            panelInsumos.BackColor = Color.FromArgb(35, 91, 123);
            txtInsumos.ForeColor = Color.FromArgb(35, 91, 123);
            // Same four-character reset to "0,00" as the binder box.
            if (txtInsumos.TextLength < 4) {
                txtInsumos.Text = "0,00";
            }
        }

        private void txtInsumos_KeyPress(object sender, KeyPressEventArgs e) {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',')) {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == ',' && ((sender as TextBox).Text.IndexOf(',') > -1)) {
                e.Handled = true;
            }
        }

        private void txtInsumos_TextChanged(object sender, EventArgs e) {
            decimal dec;
            // Same cents formatting, self-detaching write and caret reset as
            // txtLigante_TextChanged.
            if (decimal.TryParse(txtInsumos.Text.Replace(",", "").Replace(".", "").TrimStart('0'), out dec)) {
                dec /= 100;
                txtInsumos.TextChanged -= txtInsumos_TextChanged;
                String s = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", dec);
                txtInsumos.Text = s.Replace(".", "");
                txtInsumos.TextChanged += txtInsumos_TextChanged;
                txtInsumos.Select(txtInsumos.Text.Length, 0);
            }
        }

        /// <summary>
        /// The energy cost box follows the same focus, leave, key and cents rules as the inputs
        /// box.
        /// </summary>
        private void txtEnergia_Enter(object sender, EventArgs e) {
            panelEnergia.BackColor = Color.FromArgb(70, 182, 246);
            txtEnergia.ForeColor = Color.FromArgb(70, 182, 246);
            txtEnergia.Select(txtEnergia.Text.Length, 0);
        }

        private void txtEnergia_Leave(object sender, EventArgs e) {
            panelEnergia.BackColor = Color.FromArgb(35, 91, 123);
            txtEnergia.ForeColor = Color.FromArgb(35, 91, 123);
            if (txtEnergia.TextLength < 4) {
                txtEnergia.Text = "0,00";
            }
        }

        private void txtEnergia_KeyPress(object sender, KeyPressEventArgs e) {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',')) {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == ',' && ((sender as TextBox).Text.IndexOf(',') > -1)) {
                e.Handled = true;
            }
        }

        private void txtEnergia_TextChanged(object sender, EventArgs e) {
            decimal dec;
            // Same cents formatting as the other cost boxes.
            if (decimal.TryParse(txtEnergia.Text.Replace(",", "").Replace(".", "").TrimStart('0'), out dec)) {
                dec /= 100;
                txtEnergia.TextChanged -= txtEnergia_TextChanged;
                String s = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", dec);
                txtEnergia.Text = s.Replace(".", "");
                txtEnergia.TextChanged += txtEnergia_TextChanged;
                txtEnergia.Select(txtEnergia.Text.Length, 0);
            }
        }

        /// <summary>
        /// The fuel cost box follows the same focus, leave, key and cents rules as the inputs box.
        /// </summary>
        private void txtCombustivel_Enter(object sender, EventArgs e) {
            panelCombustivel.BackColor = Color.FromArgb(70, 182, 246);
            txtCombustivel.ForeColor = Color.FromArgb(70, 182, 246);
            txtCombustivel.Select(txtCombustivel.Text.Length, 0);
        }

        private void txtCombustivel_Leave(object sender, EventArgs e) {
            panelCombustivel.BackColor = Color.FromArgb(35, 91, 123);
            txtCombustivel.ForeColor = Color.FromArgb(35, 91, 123);
            if (txtCombustivel.TextLength < 4) {
                txtCombustivel.Text = "0,00";
            }
        }

        private void txtCombustivel_KeyPress(object sender, KeyPressEventArgs e) {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',')) {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == ',' && ((sender as TextBox).Text.IndexOf(',') > -1)) {
                e.Handled = true;
            }
        }

        private void txtCombustivel_TextChanged(object sender, EventArgs e) {
            decimal dec;
            // Same cents formatting as the other cost boxes.
            if (decimal.TryParse(txtCombustivel.Text.Replace(",", "").Replace(".", "").TrimStart('0'), out dec)) {
                dec /= 100;
                txtCombustivel.TextChanged -= txtCombustivel_TextChanged;
                String s = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", dec);
                txtCombustivel.Text = s.Replace(".", "");
                txtCombustivel.TextChanged += txtCombustivel_TextChanged;
                txtCombustivel.Select(txtCombustivel.Text.Length, 0);
            }
        }

        /// <summary>
        /// Builds every plant's panels and dictionaries. It runs on a pool thread from Task.Run, so
        /// changes to the visible controls go through Invoke, which blocks until the UI thread has
        /// run them. Any exception inside the try shows panelReconecta over the loading panel.
        /// Causes include the server date, a validity parse, a repeated dictionary key or a missing
        /// picture file.
        /// </summary>
        private async Task SincronizaRelatoriosAsync() {
            //Cria as abas das usinas
            this.Invoke(new MethodInvoker(() => {
                lblCarrega.Text = "Inicializando";
                // Starting from an empty tab list lets the method run again after a failure, from
                // btnReconecta_Click.
                panelUsinas.Controls.Clear();
            }));
            try {
                // Busca data e hora do servidor
                DateTime hoje = await NuvemHelper.GetDataAsync();
                // The date comes from the server rather than the local clock and serves every
                // validity check below. Emptying the seven maps first lets a retry start clean.
                _equipamentos.Clear();
                _nomes.Clear();
                _bancos.Clear();
                _relatorios.Clear();
                _conexoesBancos.Clear();
                _campos.Clear();
                _checkBoxes.Clear();
                // Carrega informacoes de cada usina
                int nUsina = 1;
                // Tabs appear in name order. numeroUsinas is the total shown in the "(n/total)"
                // progress text.
                List<Usina> usinasOrdenadas = _usuario.Usinas.OrderBy(u => u.Nome).ToList();
                int numeroUsinas = _usuario.Usinas.Count;
                foreach (Usina usina in usinasOrdenadas) {
                    // Invoke is synchronous, so the label reads this iteration's usina and nUsina
                    // before the counter advances.
                    this.Invoke(new MethodInvoker(() => {
                        lblCarrega.Text = String.Format("Carregando dados de {0} ({1}/{2})", usina.Nome, nUsina, numeroUsinas);
                        panelUsinas.Controls.Add(CriaAbaUsina(usina));
                    }));
                    //Cria FlowLayoutPanels para BOTOES RELATORIOS
                    FlowLayoutPanel panelRelatorios = new FlowLayoutPanel();
                    // The report button panel fills panelBotoesRelatorios and scrolls when its
                    // buttons overflow.
                    panelRelatorios.AutoScroll = true;
                    panelRelatorios.BackColor = Color.Azure;
                    panelRelatorios.Dock = DockStyle.Fill;
                    panelRelatorios.Padding = new Padding(12, 0, 12, 0);
                    //Cria FlowLayoutPanels para BANCOS LATERAIS
                    FlowLayoutPanel panelBancos = new FlowLayoutPanel();
                    // The bank list is a single column 274 pixels wide, as tall as the export
                    // page; Principal_Resize keeps that height in step.
                    panelBancos.BackColor = Color.FromArgb(139, 191, 222);
                    panelBancos.FlowDirection = FlowDirection.TopDown;
                    panelBancos.Height = panelExportacao.Height;
                    panelBancos.Location = new Point(0, 0);
                    panelBancos.Width = 274;
                    panelBancos.WrapContents = false;
                    panelBancos.AutoScroll = false;
                    // Same scroll-settings sequence as panelUsinas in Principal_Load.
                    panelBancos.HorizontalScroll.Maximum = 0;
                    panelBancos.VerticalScroll.Visible = false;
                    panelBancos.AutoScroll = true;
                    //Cria o dado de usina ativa
                    bool usinaAtiva = false;
                    // Only the date part of the server time is compared with validity dates.
                    DateTime dataHoje = hoje.Date;
                    //Verifica quais reports mostrar
                    //Geral
                    List<String> bancosEnergia = new List<String>();
                    List<String> bancosCombustivel = new List<String>();
                    // The controller counts as active through its validity date inclusive. A null
                    // controller or null validity leaves the plant inactive. Ativo is only ever
                    // set to true here, and CriaAbaUsina reads it to enable Ajustes.
                    if (usina.Controlador != null) {
                        if(usina.Controlador.Validade != null) {
                            // Validity text must be exactly yyyy-MM-dd HH:mm:ss. Any other form
                            // throws and aborts the whole load.
                            DateTime dataValidadeControlador = DateTime.ParseExact(usina.Controlador.Validade, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            if (dataHoje <= dataValidadeControlador.Date) {
                                usina.Controlador.Ativo = true;
                                usinaAtiva = true;
                            }
                        }
                    }
                    // Collects equipment aliases by type, regardless of validity. These lists
                    // become the energy and fuel arguments of the Desempenho report; other types
                    // are ignored.
                    if (usina.Equipamentos != null) {
                        foreach (Equipamento equipamento in usina.Equipamentos) {
                            switch (equipamento.Tipo) {
                                case "Energia": {
                                        bancosEnergia.Add(equipamento.Alias);
                                        break;
                                    }
                                case "Combustivel": {
                                        bancosCombustivel.Add(equipamento.Alias);
                                        break;
                                    }
                            }
                        }
                    }
                    //Banco
                    Dictionary<String, String> equipamentosBanco = new Dictionary<String, String>();
                    // Per-plant maps keyed by bank: the controller's Pasta or an equipment's
                    // Alias. A repeated key makes Add throw.
                    Dictionary<String, String> nomesBanco = new Dictionary<String, String>();
                    Dictionary<String, String> conexoesBanco = new Dictionary<String, String>();
                    Dictionary<String, FlowLayoutPanel> camposBanco = new Dictionary<String, FlowLayoutPanel>();
                    Dictionary<String, List<CheckBox>> checkBoxesBanco = new Dictionary<String, List<CheckBox>>();
                    // An active controller gives Desempenho, Produção and Materiais buttons, one
                    // temperature button per name from NuvemHelper, and a bank tab of its own.
                    if (usinaAtiva) {
                        panelRelatorios.Controls.Add(CriaBotaoDesempenho(usina, bancosEnergia, bancosCombustivel));
                        panelRelatorios.Controls.Add(CriaBotaoProducao(usina));
                        panelRelatorios.Controls.Add(CriaBotaoMateriais(usina));
                        List<String> temperaturasControlador = NuvemHelper.ListaTemperaturas(usina);
                        int numeroTemperaturas = 1;
                        foreach (String temp in temperaturasControlador) {
                            // Columns are numbered from 1 in list order, so the first name gets
                            // "Temp1" and the second "Temp2".
                            panelRelatorios.Controls.Add(CriaBotaoTemperatura(usina, temp, String.Format("Temp{0}", numeroTemperaturas)));
                            numeroTemperaturas++;
                        }
                        FlowLayoutPanel panelCampos = new FlowLayoutPanel();
                        panelCampos.AutoScroll = true;
                        panelCampos.BackColor = Color.Azure;
                        panelCampos.Dock = DockStyle.Fill;
                        panelCampos.Padding = new Padding(12, 0, 12, 0);
                        // The controller's bank tab is captioned with its Nome and selects by its
                        // Pasta.
                        panelBancos.Controls.Add(CriaAbaBanco(usina.Controlador.Nome, usina.Controlador.Pasta));
                        equipamentosBanco.Add(usina.Controlador.Pasta, usina.Controlador.Nome);
                        nomesBanco.Add(usina.Controlador.Pasta, usina.Controlador.Nome);
                        // Each bank starts with an empty box list, filled as its field boxes are
                        // created.
                        checkBoxesBanco.Add(usina.Controlador.Pasta, new List<CheckBox>());
                        Dictionary<String, List<String>> listaCamposBanco = NuvemHelper.ListaCamposBancoControlador(usina);
                        foreach (String banco in listaCamposBanco.Keys) {
                            // conexoesBanco holds one entry per bank key, so a second connection
                            // name for the same bank makes Add throw.
                            conexoesBanco.Add(usina.Controlador.Pasta, banco);
                            foreach (String campo in listaCamposBanco[banco]) {
                                panelCampos.Controls.Add(CriaCheckBoxCampo(campo));
                                // LastOrDefault returns the box just added, so the list mirrors
                                // the panel's order.
                                checkBoxesBanco[usina.Controlador.Pasta].Add(panelCampos.Controls.OfType<CheckBox>().LastOrDefault());
                            }
                        }
                        camposBanco.Add(usina.Controlador.Pasta, panelCampos);
                    }
                    if (usina.Equipamentos != null) {
                        foreach (Equipamento equipamento in usina.Equipamentos) {
                            // Equipment validity is strict: equipment whose validity date is today
                            // is not listed, while a controller with the same date still is.
                            if(equipamento.Validade != null) {
                                DateTime dataValidadeEquipamento = DateTime.ParseExact(equipamento.Validade, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                                if (dataHoje < dataValidadeEquipamento.Date) {
                                    FlowLayoutPanel panelCampos = new FlowLayoutPanel();
                                    panelCampos.AutoScroll = true;
                                    panelCampos.BackColor = Color.Azure;
                                    panelCampos.Dock = DockStyle.Fill;
                                    panelCampos.Padding = new Padding(12, 0, 12, 0);
                                    // Equipment tabs show the Nome and select by Alias.
                                    // equipamentosBanco stores the Modelo here, whereas the
                                    // controller entry stores its name.
                                    panelBancos.Controls.Add(CriaAbaBanco(equipamento.Nome, equipamento.Alias));
                                    equipamentosBanco.Add(equipamento.Alias, equipamento.Modelo);
                                    nomesBanco.Add(equipamento.Alias, equipamento.Nome);
                                    checkBoxesBanco.Add(equipamento.Alias, new List<CheckBox>());
                                    Dictionary<String, List<String>> listaCamposBanco = NuvemHelper.ListaCamposBancoEquipamento(usina, equipamento);
                                    foreach (String banco in listaCamposBanco.Keys) {
                                        conexoesBanco.Add(equipamento.Alias, banco);
                                        foreach (String campo in listaCamposBanco[banco]) {
                                            panelCampos.Controls.Add(CriaCheckBoxCampo(campo));
                                            checkBoxesBanco[equipamento.Alias].Add(panelCampos.Controls.OfType<CheckBox>().LastOrDefault());
                                        }
                                    }
                                    camposBanco.Add(equipamento.Alias, panelCampos);
                                }
                            }
                        }
                    }
                    //Adiciona panels aos dicionarios
                    _relatorios.Add(usina.Nome, panelRelatorios);
                    // All seven maps use the plant name as key, so two plants with the same name
                    // make Add throw and the load fails.
                    _bancos.Add(usina.Nome, panelBancos);
                    _equipamentos.Add(usina.Nome, equipamentosBanco);
                    _nomes.Add(usina.Nome, nomesBanco);
                    _conexoesBancos.Add(usina.Nome, conexoesBanco);
                    _campos.Add(usina.Nome, camposBanco);
                    _checkBoxes.Add(usina.Nome, checkBoxesBanco);
                    // Ocorrências is offered only when at least one bank tab, controller or
                    // equipment, was created.
                    if (_bancos[usina.Nome].Controls.Count > 0) {
                        panelRelatorios.Controls.Add(CriaBotaoOcorrencias(usina));
                    }
                    nUsina++;
                }
                this.Invoke(new MethodInvoker(() => {
                    // Checking the first tab runs its CheckedChanged handler, which fills the
                    // pages for that plant before the loading panel is hidden.
                    if (panelUsinas.Controls.Count > 0) {
                        panelUsinas.Controls.OfType<RadioButton>().FirstOrDefault().Checked = true;
                    }
                    //Esconde o painel de carregamento
                    panelCarrega.Visible = false;
                }));
                // The dot animation stops only after success; after a failure it keeps running
                // behind the reconnect panel.
                timerCarrega.Enabled = false;
            } catch (Exception e) {
                // The loading panel stays up, now showing the retry and restart buttons; the error
                // text goes only to the console.
                this.Invoke(new MethodInvoker(() => {
                    panelReconecta.Visible = true;
                }));
                Console.WriteLine(e.Message);
            }
        }

        // Monta um argumento de linha de comando entre aspas, escapando aspas e barras invertidas
        private static String Argumento(Object valor) {
            // Quotes one value so the receiving process reads it back as a single argument under
            // the usual Windows command-line rules. Backslashes are counted and written only once
            // the next character is known. Before a quote they are doubled and one more escapes
            // the quote; before the closing quote they are doubled; elsewhere they stay as they
            // are. So a\"b becomes "a\\\"b", C:\dir\ becomes "C:\dir\\", and null becomes "".
            // Convert.ToString writes numbers with the current culture.
            String texto = Convert.ToString(valor) ?? String.Empty;
            StringBuilder argumento = new StringBuilder("\"");
            int barras = 0;
            foreach (char c in texto) {
                if (c == '\\') {
                    barras++;
                } else if (c == '"') {
                    // For one pending backslash this appends three backslashes and then the quote.
                    argumento.Append('\\', barras * 2 + 1).Append('"');
                    barras = 0;
                } else {
                    argumento.Append('\\', barras).Append(c);
                    barras = 0;
                }
            }
            // Trailing backslashes are doubled so the last one cannot escape the closing quote.
            argumento.Append('\\', barras * 2).Append('"');
            return argumento.ToString();
        }

        /// <summary>
        /// Builds the left-hand tab for one plant. Its CheckedChanged handler is what switches the
        /// whole window to that plant. Each tab keeps its own hover flag in the captured
        /// mouseEmCima.
        /// </summary>
        private RadioButton CriaAbaUsina(Usina usina) {
            //Cria o RadioButton da aba
            RadioButton radioUsina = new RadioButton();
            radioUsina.Appearance = Appearance.Button;
            radioUsina.BackColor = Color.FromArgb(47, 121, 164);
            radioUsina.Cursor = Cursors.Hand;
            radioUsina.FlatAppearance.BorderSize = 0;
            radioUsina.FlatStyle = FlatStyle.Flat;
            radioUsina.Font = new Font("Calibri", 16);
            radioUsina.ForeColor = Color.White;
            radioUsina.Height = 60;
            radioUsina.Margin = new Padding(0, 0, 0, 0);
            radioUsina.Padding = new Padding(20, 0, 0, 0);
            radioUsina.TabStop = false;
            radioUsina.Text = usina.Nome;
            radioUsina.TextAlign = ContentAlignment.MiddleLeft;
            // Tabs are as wide as the list panel, so they stack one per row.
            radioUsina.Width = panelUsinas.Width;

            Boolean mouseEmCima = false;
            radioUsina.Paint += new PaintEventHandler(
                (object s, PaintEventArgs e) => {
                    // A selected or hovered tab shows a 5-pixel OrangeRed bar on its left edge
                    // only.
                    if (radioUsina.Checked || mouseEmCima) {
                        ControlPaint.DrawBorder(e.Graphics, radioUsina.ClientRectangle, Color.OrangeRed, 5, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                    } else {
                        ControlPaint.DrawBorder(e.Graphics, radioUsina.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                    }
                });
            radioUsina.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            radioUsina.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    mouseEmCima = true;
                });
            radioUsina.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    mouseEmCima = false;
                });
            radioUsina.CheckedChanged += new EventHandler(
                (object s, EventArgs e) => {
                    // Order matters here: _usinaSelecionada is set before the first bank tab is
                    // checked below, because that tab's handler reads it.
                    if (radioUsina.Checked) {
                        radioUsina.Font = new Font(radioUsina.Font, FontStyle.Bold);
                        radioUsina.ForeColor = Color.FromArgb(35, 91, 123);
                        _usinaSelecionada = usina;
                        btnRelatorios.Checked = true;
                        btnExportacao.Checked = false;
                        btnConfig.Checked = false;
                        btnRelatorios.Visible = true;
                        btnExportacao.Visible = true;
                        btnConfig.Visible = true;
                        btnRelatorios.Refresh();
                        btnExportacao.Refresh();
                        btnConfig.Refresh();
                        // Takes the previous plant's report panel and bank list out of the shared
                        // pages before adding this plant's prebuilt ones. The bank lists are first
                        // copied to a separate list and then removed.
                        foreach (FlowLayoutPanel panel in panelBotoesRelatorios.Controls.OfType<FlowLayoutPanel>()) {
                            panelBotoesRelatorios.Controls.Remove(panel);
                        }
                        List<FlowLayoutPanel> panelsBancosRemover = new List<FlowLayoutPanel>();
                        foreach (FlowLayoutPanel panel in panelExportacao.Controls.OfType<FlowLayoutPanel>()) {
                            panelsBancosRemover.Add(panel);
                        }
                        foreach (FlowLayoutPanel panel in panelsBancosRemover) {
                            panelExportacao.Controls.Remove(panel);
                        }
                        // Every bank tab is unchecked first, so checking the first one below
                        // raises its CheckedChanged even if it was left checked on an earlier
                        // visit.
                        foreach (RadioButton banco in _bancos[usina.Nome].Controls.OfType<RadioButton>()) {
                            banco.Checked = false;
                        }
                        panelBotoesRelatorios.Controls.Add(_relatorios[usina.Nome]);
                        panelExportacao.Controls.Add(_bancos[usina.Nome]);
                        // A plant without bank tabs gets a disabled Exportação tab and a notice in
                        // place of the report prompt.
                        if (_bancos[usina.Nome].Controls.Count > 0) {
                            btnExportacao.Enabled = true;
                            _bancos[usina.Nome].Controls.OfType<RadioButton>().FirstOrDefault().Checked = true;
                            lblRelatorios.Text = "Selecione o relatório que deseja gerar";
                        } else {
                            btnExportacao.Enabled = false;
                            lblRelatorios.Text = "Nenhum relatório disponível";
                        }
                        // Resetting the masks runs the date TextChanged handlers, which clear both
                        // keys and disable btnExporta. btnExportacao_Click later fills a default
                        // range.
                        txtDataInicial.Text = "  /  /";
                        txtDataFinal.Text = "  /  /";
                        // Ajustes is enabled only for a controller marked active during loading.
                        if (usina.Controlador != null && usina.Controlador.Ativo) {
                            btnConfig.Enabled = true;
                        } else {
                            btnConfig.Enabled = false;
                        }
                        panelConfig.Visible = false;
                        panelExportacao.Visible = false;
                        panelRelatorios.Visible = true;
                    } else {
                        // An unselected tab goes back to white, regular-weight text.
                        radioUsina.ForeColor = Color.White;
                        radioUsina.Font = new Font(radioUsina.Font, FontStyle.Regular);
                    }
                });
            return radioUsina;
        }

        /// <summary>
        /// Builds the Desempenho button. Its click starts Desempenho.exe only when capacity and all
        /// four costs are non-zero, and otherwise asks for the plant to be configured.
        /// </summary>
        private Button CriaBotaoDesempenho(Usina usina, List<String> bancosEnergia, List<String> bancosCombustivel) {
            Button btnDesempenho = new Button();
            btnDesempenho.BackColor = Color.Transparent;
            btnDesempenho.Cursor = Cursors.Hand;
            btnDesempenho.FlatAppearance.BorderColor = Color.Azure;
            btnDesempenho.FlatAppearance.BorderSize = 1;
            btnDesempenho.FlatAppearance.MouseOverBackColor = Color.Azure;
            btnDesempenho.FlatStyle = FlatStyle.Flat;
            btnDesempenho.Font = new Font("Calibri", 12F);
            btnDesempenho.ForeColor = Color.FromArgb(35, 91, 123);
            btnDesempenho.Height = 127;
            // Image.FromFile throws when the picture is missing from the folder, and in
            // SincronizaRelatoriosAsync that ends the whole load.
            btnDesempenho.Image = Image.FromFile(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData"), "Landevo", "rel", "Desempenho.png"));
            btnDesempenho.ImageAlign = ContentAlignment.TopCenter;
            btnDesempenho.Padding = new Padding(0, 24, 0, 0);
            btnDesempenho.TabStop = false;
            btnDesempenho.Text = "Desempenho";
            btnDesempenho.TextAlign = ContentAlignment.BottomCenter;
            btnDesempenho.Width = 127;

            btnDesempenho.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            btnDesempenho.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    btnDesempenho.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            btnDesempenho.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    btnDesempenho.FlatAppearance.BorderColor = Color.Azure;
                });
            btnDesempenho.Click += new EventHandler(
                (object s, EventArgs e) => {
                    try {
                        this.ActiveControl = null;
                        // The settings page stores the costs in pt-BR form ("12,50") on any machine.
                        double[] valores = Array.ConvertAll(usina.Precos.Split(';'), custo => Convert.ToDouble(custo, CultureInfo.CreateSpecificCulture("pt-BR")));
                        // Precos must hold at least four ';'-separated values, or indexing throws
                        // and the error box appears. A zero in any of them means the plant is not
                        // configured yet.
                        if (usina.Capacidade != 0 && valores[0] != 0 && valores[1] != 0 && valores[2] != 0 && valores[3] != 0) {
                            string caminho = Path.Combine(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel", "Desempenho.exe");
                            // Argument order: company, plant, controller name, user, token,
                            // capacity, the four costs, controller folder, then a count with that
                            // many energy aliases, then a count with the fuel aliases. With two
                            // energy aliases and no fuel ones the tail reads "2" "E1" "E2" "0".
                            StringBuilder argumento = new StringBuilder(String.Join(" ", Argumento(_usuario.Empresa.Nome), Argumento(usina.Nome), Argumento(usina.Controlador.Nome), Argumento(_usuario.Nome), Argumento(usina.Token), Argumento(usina.Capacidade), Argumento(valores[0]), Argumento(valores[1]), Argumento(valores[2]), Argumento(valores[3]), Argumento(usina.Controlador.Pasta), Argumento(bancosEnergia.Count)));
                            foreach (String banco in bancosEnergia) {
                                argumento.Append(" " + Argumento(banco));
                            }
                            argumento.Append(" " + Argumento(bancosCombustivel.Count));
                            foreach (String banco in bancosCombustivel) {
                                argumento.Append(" " + Argumento(banco));
                            }
                            // A missing executable makes Process.Start throw, which reaches the
                            // catch below.
                            Process.Start(caminho, argumento.ToString());
                        } else {
                            MessageBox.Show("É necessário configurar a usina antes de gerar o relatório de Desempenho.", "Atenção");
                        }
                    } catch (Exception ex) {
                        MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Atenção");
                        Console.WriteLine(ex.Message);
                    }
                });
            return btnDesempenho;
        }

        /// <summary>
        /// Builds the Produção button. Its arguments are company, plant, controller name, user,
        /// token and controller folder.
        /// </summary>
        private Button CriaBotaoProducao(Usina usina) {
            Button btnProducao = new Button();
            btnProducao.BackColor = Color.Transparent;
            btnProducao.Cursor = Cursors.Hand;
            btnProducao.FlatAppearance.BorderColor = Color.Azure;
            btnProducao.FlatAppearance.BorderSize = 1;
            btnProducao.FlatAppearance.MouseOverBackColor = Color.Azure;
            btnProducao.FlatStyle = FlatStyle.Flat;
            btnProducao.Font = new Font("Calibri", 12F);
            btnProducao.ForeColor = Color.FromArgb(35, 91, 123);
            btnProducao.Height = 127;
            btnProducao.Image = Image.FromFile(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData"), "Landevo", "rel", "Producao.png"));
            btnProducao.ImageAlign = ContentAlignment.TopCenter;
            btnProducao.Padding = new Padding(0, 24, 0, 0);
            btnProducao.TabStop = false;
            btnProducao.Text = "Produção";
            btnProducao.TextAlign = ContentAlignment.BottomCenter;
            btnProducao.Width = 127;

            btnProducao.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            btnProducao.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    btnProducao.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            btnProducao.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    btnProducao.FlatAppearance.BorderColor = Color.Azure;
                });
            btnProducao.Click += new EventHandler(
                (object s, EventArgs e) => {
                    try {
                        this.ActiveControl = null;
                        // Reads usina.Controlador, which exists because these buttons are added
                        // only for an active controller.
                        Process.Start(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel", "Producao.exe"), String.Join(" ", Argumento(_usuario.Empresa.Nome), Argumento(usina.Nome), Argumento(usina.Controlador.Nome), Argumento(_usuario.Nome), Argumento(usina.Token), Argumento(usina.Controlador.Pasta)));
                    } catch (Exception ex) {
                        MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Atenção");
                        Console.WriteLine(ex.Message);
                    }
                });
            return btnProducao;
        }

        /// <summary>
        /// Builds the Materiais button with the same six arguments as Produção, for Materiais.exe.
        /// </summary>
        private Button CriaBotaoMateriais(Usina usina) {
            Button btnMateriais = new Button();
            btnMateriais.BackColor = Color.Transparent;
            btnMateriais.Cursor = Cursors.Hand;
            btnMateriais.FlatAppearance.BorderColor = Color.Azure;
            btnMateriais.FlatAppearance.BorderSize = 1;
            btnMateriais.FlatAppearance.MouseOverBackColor = Color.Azure;
            btnMateriais.FlatStyle = FlatStyle.Flat;
            btnMateriais.Font = new Font("Calibri", 12F);
            btnMateriais.ForeColor = Color.FromArgb(35, 91, 123);
            btnMateriais.Height = 127;
            btnMateriais.Image = Image.FromFile(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData"), "Landevo", "rel", "Materiais.png"));
            btnMateriais.ImageAlign = ContentAlignment.TopCenter;
            btnMateriais.Padding = new Padding(0, 24, 0, 0);
            btnMateriais.TabStop = false;
            btnMateriais.Text = "Materiais";
            btnMateriais.TextAlign = ContentAlignment.BottomCenter;
            btnMateriais.Width = 127;

            btnMateriais.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            btnMateriais.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    btnMateriais.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            btnMateriais.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    btnMateriais.FlatAppearance.BorderColor = Color.Azure;
                });
            btnMateriais.Click += new EventHandler(
                (object s, EventArgs e) => {
                    try {
                        this.ActiveControl = null;
                        Process.Start(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel", "Materiais.exe"), String.Join(" ", Argumento(_usuario.Empresa.Nome), Argumento(usina.Nome), Argumento(usina.Controlador.Nome), Argumento(_usuario.Nome), Argumento(usina.Token), Argumento(usina.Controlador.Pasta)));
                    } catch (Exception ex) {
                        MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Atenção");
                        Console.WriteLine(ex.Message);
                    }
                });
            return btnMateriais;
        }

        /// <summary>
        /// Builds one temperature button. nome is both its caption and an argument, and coluna is
        /// the "TempN" label from SincronizaRelatoriosAsync. Arguments: company, plant, controller
        /// name, user, temperature name, token, controller folder, column.
        /// </summary>
        private Button CriaBotaoTemperatura(Usina usina, String nome, String coluna) {
            Button btnTemperatura = new Button();
            btnTemperatura.BackColor = Color.Transparent;
            btnTemperatura.Cursor = Cursors.Hand;
            btnTemperatura.FlatAppearance.BorderColor = Color.Azure;
            btnTemperatura.FlatAppearance.BorderSize = 1;
            btnTemperatura.FlatAppearance.MouseOverBackColor = Color.Azure;
            btnTemperatura.FlatStyle = FlatStyle.Flat;
            btnTemperatura.Font = new Font("Calibri", 12F);
            btnTemperatura.ForeColor = Color.FromArgb(35, 91, 123);
            btnTemperatura.Height = 127;
            btnTemperatura.Image = Image.FromFile(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData"), "Landevo", "rel", "TemperaturaControlador.png"));
            btnTemperatura.ImageAlign = ContentAlignment.TopCenter;
            btnTemperatura.Padding = new Padding(0, 24, 0, 0);
            btnTemperatura.TabStop = false;
            btnTemperatura.Text = nome;
            btnTemperatura.TextAlign = ContentAlignment.BottomCenter;
            btnTemperatura.Width = 127;

            btnTemperatura.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            btnTemperatura.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    btnTemperatura.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            btnTemperatura.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    btnTemperatura.FlatAppearance.BorderColor = Color.Azure;
                });
            btnTemperatura.Click += new EventHandler(
                (object s, EventArgs e) => {
                    try {
                        this.ActiveControl = null;
                        Process.Start(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel", "TemperaturaControlador.exe"), String.Join(" ", Argumento(_usuario.Empresa.Nome), Argumento(usina.Nome), Argumento(usina.Controlador.Nome), Argumento(_usuario.Nome), Argumento(nome), Argumento(usina.Token), Argumento(usina.Controlador.Pasta), Argumento(coluna)));
                    } catch (Exception ex) {
                        MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Atenção");
                        Console.WriteLine(ex.Message);
                    }
                });
            return btnTemperatura;
        }

        /// <summary>
        /// Builds the Ocorrências button. Its four arguments (company, plant, user, token) use no
        /// controller data, so it also works for plants whose banks are all equipment.
        /// </summary>
        private Button CriaBotaoOcorrencias(Usina usina) {
            Button btnOcorrencias = new Button();
            btnOcorrencias.BackColor = Color.Transparent;
            btnOcorrencias.Cursor = Cursors.Hand;
            btnOcorrencias.FlatAppearance.BorderColor = Color.Azure;
            btnOcorrencias.FlatAppearance.BorderSize = 1;
            btnOcorrencias.FlatAppearance.MouseOverBackColor = Color.Azure;
            btnOcorrencias.FlatStyle = FlatStyle.Flat;
            btnOcorrencias.Font = new Font("Calibri", 12F);
            btnOcorrencias.ForeColor = Color.FromArgb(35, 91, 123);
            btnOcorrencias.Height = 127;
            btnOcorrencias.Image = Image.FromFile(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData"), "Landevo", "rel", "Ocorrencias.png"));
            btnOcorrencias.ImageAlign = ContentAlignment.TopCenter;
            btnOcorrencias.Padding = new Padding(0, 24, 0, 0);
            btnOcorrencias.TabStop = false;
            btnOcorrencias.Text = "Ocorrências";
            btnOcorrencias.TextAlign = ContentAlignment.BottomCenter;
            btnOcorrencias.Width = 127;

            btnOcorrencias.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            btnOcorrencias.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    btnOcorrencias.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            btnOcorrencias.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    btnOcorrencias.FlatAppearance.BorderColor = Color.Azure;
                });
            btnOcorrencias.Click += new EventHandler(
                (object s, EventArgs e) => {
                    try {
                        this.ActiveControl = null;
                        Process.Start(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel", "Ocorrencias.exe"), String.Join(" ", Argumento(_usuario.Empresa.Nome), Argumento(usina.Nome), Argumento(_usuario.Nome), Argumento(usina.Token)));
                    } catch (Exception ex) {
                        MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Atenção");
                        Console.WriteLine(ex.Message);
                    }
                });
            return btnOcorrencias;
        }

        /// <summary>
        /// Builds a button for one equipment whose picture and program file are both named by its
        /// Tipo in the same folder. Arguments: equipment name, company, plant, user, model, token
        /// and alias.
        /// </summary>
        private Button CriaBotaoEquipamento(Usina usina, Equipamento equipamento) {
            Button btnEquipamento = new Button();
            btnEquipamento.BackColor = Color.Transparent;
            btnEquipamento.Cursor = Cursors.Hand;
            btnEquipamento.FlatAppearance.BorderColor = Color.Azure;
            btnEquipamento.FlatAppearance.BorderSize = 1;
            btnEquipamento.FlatAppearance.MouseOverBackColor = Color.Azure;
            btnEquipamento.FlatStyle = FlatStyle.Flat;
            btnEquipamento.Font = new Font("Calibri", 12F);
            btnEquipamento.ForeColor = Color.FromArgb(35, 91, 123);
            btnEquipamento.Height = 127;
            btnEquipamento.Image = Image.FromFile(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData"), "Landevo", "rel", equipamento.Tipo + ".png"));
            btnEquipamento.ImageAlign = ContentAlignment.TopCenter;
            btnEquipamento.Padding = new Padding(0, 24, 0, 0);
            btnEquipamento.TabStop = false;
            btnEquipamento.Text = equipamento.Nome;
            btnEquipamento.TextAlign = ContentAlignment.BottomCenter;
            btnEquipamento.Width = 127;

            btnEquipamento.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            btnEquipamento.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    btnEquipamento.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            btnEquipamento.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    btnEquipamento.FlatAppearance.BorderColor = Color.Azure;
                });
            btnEquipamento.Click += new EventHandler(
                (object s, EventArgs e) => {
                    try {
                        this.ActiveControl = null;
                        Process.Start(Path.Combine(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel", equipamento.Tipo), String.Join(" ", Argumento(equipamento.Nome), Argumento(_usuario.Empresa.Nome), Argumento(usina.Nome), Argumento(_usuario.Nome), Argumento(equipamento.Modelo), Argumento(usina.Token), Argumento(equipamento.Alias)));
                    } catch (Exception ex) {
                        MessageBox.Show("Erro na geração do relatório. Por favor, tente novamente.", "Atenção");
                        Console.WriteLine(ex.Message);
                    }
                });
            return btnEquipamento;
        }

        /// <summary>
        /// Builds a bank tab captioned nome, where banco is its key into _campos. Checking it shows
        /// that bank's field panel and aligns the select-all toggle with the bank's current
        /// selection.
        /// </summary>
        private RadioButton CriaAbaBanco(String nome, String banco) {
            RadioButton radioBanco = new RadioButton();
            radioBanco.Appearance = Appearance.Button;
            radioBanco.BackColor = Color.FromArgb(139, 191, 222);
            radioBanco.Cursor = Cursors.Hand;
            radioBanco.FlatAppearance.BorderSize = 0;
            radioBanco.FlatStyle = FlatStyle.Flat;
            radioBanco.Font = new Font("Calibri", 16);
            radioBanco.ForeColor = Color.White;
            radioBanco.Height = 60;
            radioBanco.Margin = new Padding(0, 0, 0, 0);
            radioBanco.Padding = new Padding(20, 0, 0, 0);
            radioBanco.TabStop = false;
            radioBanco.Text = nome;
            radioBanco.TextAlign = ContentAlignment.MiddleLeft;
            radioBanco.Width = panelUsinas.Width;

            Boolean mouseEmCima = false;
            radioBanco.Paint += new PaintEventHandler(
                (object s, PaintEventArgs e) => {
                    if (radioBanco.Checked || mouseEmCima) {
                        ControlPaint.DrawBorder(e.Graphics, radioBanco.ClientRectangle, Color.OrangeRed, 5, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                    } else {
                        ControlPaint.DrawBorder(e.Graphics, radioBanco.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                    }
                });
            radioBanco.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            radioBanco.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    mouseEmCima = true;
                });
            radioBanco.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    mouseEmCima = false;
                });
            radioBanco.CheckedChanged += new EventHandler(
                (object s, EventArgs e) => {
                    if (radioBanco.Checked) {
                        radioBanco.Font = new Font(radioBanco.Font, FontStyle.Bold);
                        radioBanco.ForeColor = Color.FromArgb(35, 91, 123);
                        // Set before chkbxSelecionaTudo changes below, because that toggle's
                        // handler acts on _bancoSelecionado.
                        _bancoSelecionado = banco;
                        radioBanco.ForeColor = Color.FromArgb(25, 100, 150);
                        // Only one field panel is shown at a time in panelCheckBoxCampos.
                        foreach (FlowLayoutPanel panel in panelCheckBoxCampos.Controls.OfType<FlowLayoutPanel>()) {
                            panelCheckBoxCampos.Controls.Remove(panel);
                        }
                        panelCheckBoxCampos.Controls.Add(_campos[_usinaSelecionada.Nome][banco]);
                        // Records which boxes are checked before the toggle changes. Switching the
                        // toggle from on to off runs its handler, which unchecks every box of this
                        // bank.
                        List<CheckBox> listaCheck = new List<CheckBox>();
                        foreach (CheckBox campo in _campos[_usinaSelecionada.Nome][banco].Controls.OfType<CheckBox>()) {
                            if (campo.Checked) {
                                listaCheck.Add(campo);
                            }
                        }
                        // The toggle is on only when every box is checked; a bank without boxes
                        // counts as fully checked, since 0 >= 0.
                        if (listaCheck.Count >= _campos[_usinaSelecionada.Nome][banco].Controls.OfType<CheckBox>().Count()) {
                            chkbxSelecionaTudo.Checked = true;
                        } else {
                            chkbxSelecionaTudo.Checked = false;
                        }
                        // Restores the recorded selection that the toggle handler may have
                        // cleared; boxes that were unchecked stay unchecked.
                        foreach (CheckBox campo in _campos[_usinaSelecionada.Nome][banco].Controls.OfType<CheckBox>()) {
                            if (listaCheck.Contains(campo)) {
                                campo.Checked = true;
                            }
                        }
                    } else {
                        radioBanco.Font = new Font(radioBanco.Font, FontStyle.Regular);
                        radioBanco.ForeColor = Color.White;
                    }
                });
            return radioBanco;
        }

        /// <summary>
        /// Builds one field toggle. The trimmed field name is both its caption and the value
        /// btnExporta_Click sends to the export.
        /// </summary>
        public CheckBox CriaCheckBoxCampo(String campo) {
            CheckBox chkbxCampo = new CheckBox();
            chkbxCampo.Appearance = System.Windows.Forms.Appearance.Button;
            chkbxCampo.BackColor = Color.Azure;
            chkbxCampo.Cursor = System.Windows.Forms.Cursors.Hand;
            chkbxCampo.FlatAppearance.BorderColor = Color.FromArgb(35, 91, 123);
            chkbxCampo.FlatAppearance.BorderSize = 1;
            chkbxCampo.FlatAppearance.CheckedBackColor = Color.FromArgb(35, 91, 123);
            chkbxCampo.FlatStyle = FlatStyle.Flat;
            chkbxCampo.Font = new Font("Calibri", 8);
            chkbxCampo.ForeColor = Color.FromArgb(35, 91, 123);
            chkbxCampo.Height = 42;
            chkbxCampo.Margin = new Padding(6, 3, 6, 3);
            chkbxCampo.TabStop = false;
            chkbxCampo.Text = campo.Trim();
            chkbxCampo.TextAlign = ContentAlignment.MiddleCenter;
            chkbxCampo.Width = 96;

            // A checked field gets a 2-pixel OrangeRed frame on top of its dark fill.
            chkbxCampo.Paint += new PaintEventHandler(
                (object s, PaintEventArgs e) => {
                    if (chkbxCampo.Checked) {
                        ControlPaint.DrawBorder(e.Graphics, chkbxCampo.ClientRectangle, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid, Color.OrangeRed, 2, ButtonBorderStyle.Solid);
                    } else {
                        ControlPaint.DrawBorder(e.Graphics, chkbxCampo.ClientRectangle, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid, Color.OrangeRed, 0, ButtonBorderStyle.Solid);
                    }
                });
            chkbxCampo.Enter += new EventHandler(
                (object s, EventArgs e) => {
                    this.ActiveControl = null;
                });
            chkbxCampo.MouseEnter += new EventHandler(
                (object s, EventArgs e) => {
                    chkbxCampo.FlatAppearance.BorderColor = Color.OrangeRed;
                });
            chkbxCampo.MouseLeave += new EventHandler(
                (object s, EventArgs e) => {
                    chkbxCampo.FlatAppearance.BorderColor = Color.FromArgb(35, 91, 123);
                });
            chkbxCampo.CheckedChanged += new EventHandler(
                (object s, EventArgs e) => {
                    if (chkbxCampo.Checked) {
                        chkbxCampo.BackColor = Color.FromArgb(35, 91, 123);
                        chkbxCampo.Font = new Font(chkbxCampo.Font, FontStyle.Bold);
                        chkbxCampo.ForeColor = Color.Azure;
                    } else {
                        chkbxCampo.BackColor = Color.Azure;
                        chkbxCampo.Font = new Font(chkbxCampo.Font, FontStyle.Regular);
                        chkbxCampo.ForeColor = Color.FromArgb(35, 91, 123);
                    }
                });
            return chkbxCampo;
        }

        /// <summary>
        /// Retries loading. The dots are reset to blanks so the animation starts over, the error
        /// panel is hidden and SincronizaRelatoriosAsync runs again; the loading panel was never
        /// hidden after the failure.
        /// </summary>
        private async void btnReconecta_Click(object sender, EventArgs e) {
            lblPontinho1.Text = " ";
            lblPontinho2.Text = " ";
            lblPontinho3.Text = " ";
            panelReconecta.Visible = false;
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel");
            await Task.Run(() => SincronizaRelatoriosAsync());
            // The log file is removed once the retry has finished, whatever its outcome.
            File.Delete(Environment.GetEnvironmentVariable("LocalAppData") + @"\Landevo\rel\Dados_log.ldf");
        }

        /// <summary>
        /// Application.Restart closes this instance and starts the program again from its entry
        /// point.
        /// </summary>
        private void btnRetorna_Click(object sender, EventArgs e) {
            Application.Restart();
        }

        /// <summary>
        /// Page switching: each page tab checks itself, unchecks the other two, repaints all three
        /// and shows only its own page panel.
        /// </summary>
        private void btnRelatorios_Click(object sender, EventArgs e) {
            this.ActiveControl = null;
            btnRelatorios.Checked = true;
            btnExportacao.Checked = false;
            btnConfig.Checked = false;
            btnRelatorios.Refresh();
            btnExportacao.Refresh();
            btnConfig.Refresh();
            panelExportacao.Visible = false;
            panelConfig.Visible = false;
            panelRelatorios.Visible = true;
        }

        private void btnExportacao_Click(object sender, EventArgs e) {
            this.ActiveControl = null;
            btnExportacao.Checked = true;
            btnRelatorios.Checked = false;
            btnConfig.Checked = false;
            btnRelatorios.Refresh();
            btnExportacao.Refresh();
            btnConfig.Refresh();
            // With both date boxes empty, fills a default range from one month back to today.
            // AddMonths clamps to the last day of a shorter month, so on the 31st the start
            // becomes the 30th when the previous month has 30 days.
            if (txtDataInicial.Text == "  /  /" && txtDataFinal.Text == "  /  /") {
                DateTime hoje = DateTime.Now;
                DateTime umMesAntes = hoje.AddMonths(-1);
                txtDataInicial.Text = umMesAntes.Day.ToString("00") + "/" + umMesAntes.Month.ToString("00") + "/" + umMesAntes.Year.ToString("0000");
                txtDataFinal.Text = hoje.Day.ToString("00") + "/" + hoje.Month.ToString("00") + "/" + hoje.Year.ToString("0000");
                // Builds the same keys, in the same form, that the date TextChanged handlers
                // derive from these texts.
                _dataInicial = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}000000000", txtDataInicial.Text[6], txtDataInicial.Text[7], txtDataInicial.Text[8], txtDataInicial.Text[9], txtDataInicial.Text[3], txtDataInicial.Text[4], txtDataInicial.Text[0], txtDataInicial.Text[1]);
                _dataFinal = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}999999999", txtDataFinal.Text[6], txtDataFinal.Text[7], txtDataFinal.Text[8], txtDataFinal.Text[9], txtDataFinal.Text[3], txtDataFinal.Text[4], txtDataFinal.Text[0], txtDataFinal.Text[1]);
            }
            panelRelatorios.Visible = false;
            panelConfig.Visible = false;
            panelExportacao.Visible = true;
        }

        /// <summary>
        /// Fills the Ajustes page from the selected plant. Precos holds four ';'-separated values
        /// (binder, inputs, energy, fuel). The binder label reads "Cimento" for one specific Pasta
        /// value and "CAP" for every other.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e) {
            this.ActiveControl = null;
            string[] valores = _usinaSelecionada.Precos.Split(';');
            if (_usinaSelecionada.Controlador.Pasta != "Mx5000") {
                lblLigante.Text = "CAP";
            } else {
                lblLigante.Text = "Cimento";
            }
            btnConfig.Checked = true;
            btnRelatorios.Checked = false;
            btnExportacao.Checked = false;
            btnRelatorios.Refresh();
            btnExportacao.Refresh();
            btnConfig.Refresh();
            txtCapacidade.Text = _usinaSelecionada.Capacidade.ToString();
            // A string argument ignores the N2 format, so the stored text goes in as is. The box's
            // TextChanged handler then reformats it: "12,50" is read as 1250 cents and shown as
            // "12,50". A stored "0" is written as "0,00" directly.
            if (valores[0] != "0") {
                txtLigante.Text = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", valores[0]);
            } else {
                txtLigante.Text = "0,00";
            }
            if (valores[1] != "0") {
                txtInsumos.Text = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", valores[1]);
            } else {
                txtInsumos.Text = "0,00";
            }
            if (valores[2] != "0") {
                txtEnergia.Text = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", valores[2]);
            } else {
                txtEnergia.Text = "0,00";
            }
            if (valores[3] != "0") {
                txtCombustivel.Text = String.Format(CultureInfo.CreateSpecificCulture("pt-BR"), "{0:N2}", valores[3]);
            } else {
                txtCombustivel.Text = "0,00";
            }
            // Clears any message left by a previous save.
            lblConfigStatus.Text = String.Empty;
            panelRelatorios.Visible = false;
            panelExportacao.Visible = false;
            panelConfig.Visible = true;
        }

        /// <summary>
        /// Starts exporting the selected plant for the chosen range and fields. The window stays
        /// disabled after the await: timerProgresso_Tick re-enables it once
        /// ExportacaoHelper.Exportado turns true, and btnCancela_Click does so at once on cancel.
        /// </summary>
        private async void btnExporta_Click(object sender, EventArgs e) {
            try {
                panelPrincipal.Enabled = false;
                // The first eight characters of each key are yyyyMMdd, so the time suffix is
                // dropped here.
                DateTime dTFinal = DateTime.ParseExact(String.Format("{0}{1}{2}{3}{4}{5}{6}{7}", _dataFinal[0], _dataFinal[1], _dataFinal[2], _dataFinal[3], _dataFinal[4], _dataFinal[5], _dataFinal[6], _dataFinal[7]), "yyyyMMdd", null);
                DateTime dTInicial = DateTime.ParseExact(String.Format("{0}{1}{2}{3}{4}{5}{6}{7}", _dataInicial[0], _dataInicial[1], _dataInicial[2], _dataInicial[3], _dataInicial[4], _dataInicial[5], _dataInicial[6], _dataInicial[7]), "yyyyMMdd", null);
                TimeSpan intervalo = dTFinal.Subtract(dTInicial);
                // One progress step per day, both ends included: a range from the 1st to the 31st
                // gives Days 30 and Maximum 31.
                prgExportacao.Maximum = intervalo.Days + 1;
                String formato;
                if (radioXLS.Checked) {
                    formato = "xls";
                } else {
                    formato = "csv";
                }
                // Collects checked field names for every bank of the plant, not only the one
                // shown, so selections made on several bank tabs are exported together.
                Dictionary<String, List<String>> checkBoxesSelecionados = new Dictionary<String, List<String>>();
                foreach (String banco in _checkBoxes[_usinaSelecionada.Nome].Keys) {
                    checkBoxesSelecionados.Add(banco, new List<String>());
                    foreach (CheckBox campo in _checkBoxes[_usinaSelecionada.Nome][banco]) {
                        if (campo.Checked) {
                            checkBoxesSelecionados[banco].Add(campo.Text.Trim());
                        }
                    }
                }
                // Banks with no checked field are dropped; when none remain, an empty map is
                // passed on.
                foreach (String banco in _checkBoxes[_usinaSelecionada.Nome].Keys) {
                    if (checkBoxesSelecionados[banco].Count == 0) {
                        checkBoxesSelecionados.Remove(banco);
                    }
                }
                // These static fields are shared with the running export. They are reset before it
                // starts, then read by the timer and set by the cancel button.
                ExportacaoHelper.Exportado = false;
                ExportacaoHelper.Cancelado = false;
                ExportacaoHelper.ContaDias = 0;
                prgExportacao.Value = ExportacaoHelper.ContaDias;
                timerProgresso.Enabled = true;
                panelExportando.Visible = true;
                // The export runs on a pool thread. After the await nothing else happens here;
                // restoring the window is left to the timer.
                await Task.Run(() => ExportacaoHelper.ExportaDados(_usinaSelecionada.Nome, _dataInicial, _dataFinal, formato, _equipamentos[_usinaSelecionada.Nome], _nomes[_usinaSelecionada.Nome], _conexoesBancos[_usinaSelecionada.Nome], checkBoxesSelecionados));
            } catch (Exception ex) {
                // Any failure before or during the export restores the window and shows a message.
                timerProgresso.Enabled = false;
                panelExportando.Visible = false;
                panelPrincipal.Enabled = true;
                MessageBox.Show("Erro na exportação dos dados. Por favor, tente novamente.", "Atenção");
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Raises ExportacaoHelper.Cancelado and restores the window immediately, without waiting
        /// for the running task.
        /// </summary>
        private void btnCancela_Click(object sender, EventArgs e) {
            ExportacaoHelper.Cancelado = true;
            timerProgresso.Enabled = false;
            panelExportando.Visible = false;
            panelPrincipal.Enabled = true;
        }

        /// <summary>
        /// Saves capacity and costs of the selected plant. The Usina object is updated before the
        /// server call, so after a failure it still holds the values typed. Precos is stored in the
        /// same pt-BR text form ("12,50") that CriaBotaoDesempenho parses back.
        /// </summary>
        private async void btnAtualiza_Click(object sender, EventArgs e) {
            try {
                panelPrincipal.Enabled = false;
                // The capacity box accepts only digits through its KeyPress handler, and its Leave
                // handler turns an empty text into "0".
                _usinaSelecionada.Capacidade = Convert.ToInt32(txtCapacidade.Text);
                _usinaSelecionada.Precos = txtLigante.Text + ";" + txtInsumos.Text + ";" + txtEnergia.Text + ";" + txtCombustivel.Text;
                await NuvemHelper.AtualizaConfigUsinaAsync(_usuario, _usinaSelecionada);
                lblConfigStatus.ForeColor = Color.FromArgb(20, 80, 120);
                lblConfigStatus.Text = "Parâmetros salvos com sucesso";
                panelPrincipal.Enabled = true;
            } catch (UsuarioLibrary.Excecoes.ErroAtualizacaoInformacoesUsinaException ex) {
                lblConfigStatus.ForeColor = Color.OrangeRed;
                lblConfigStatus.Text = "Não foi possível salvar os parâmetros";
                panelPrincipal.Enabled = true;
                Console.WriteLine(ex.Message);
            } catch (Exception ex) {
                lblConfigStatus.ForeColor = Color.OrangeRed;
                lblConfigStatus.Text = "Não foi possível salvar os parâmetros";
                panelPrincipal.Enabled = true;
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Every 500 ms advances a six-step dot animation: blank, one, two and three dots, then the
        /// dots drop from the left until all are blank again, a three-second cycle. Any other text,
        /// such as the empty labels at start, resets to blanks.
        /// </summary>
        private void timerCarrega_Tick(object sender, EventArgs e) {
            switch (this.lblPontinho1.Text + this.lblPontinho2.Text + this.lblPontinho3.Text) {
                case "   ": {
                        lblPontinho1.Text = ".";
                        lblPontinho2.Text = " ";
                        lblPontinho3.Text = " ";
                        break;
                    }
                case ".  ": {
                        lblPontinho1.Text = ".";
                        lblPontinho2.Text = ".";
                        lblPontinho3.Text = " ";
                        break;
                    }
                case ".. ": {
                        lblPontinho1.Text = ".";
                        lblPontinho2.Text = ".";
                        lblPontinho3.Text = ".";
                        break;
                    }
                case "...": {
                        lblPontinho1.Text = " ";
                        lblPontinho2.Text = ".";
                        lblPontinho3.Text = ".";
                        break;
                    }
                case " ..": {
                        lblPontinho1.Text = " ";
                        lblPontinho2.Text = " ";
                        lblPontinho3.Text = ".";
                        break;
                    }
                case "  .": {
                        lblPontinho1.Text = " ";
                        lblPontinho2.Text = " ";
                        lblPontinho3.Text = " ";
                        break;
                    }
                default: {
                        lblPontinho1.Text = " ";
                        lblPontinho2.Text = " ";
                        lblPontinho3.Text = " ";
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the export's day counter into the progress bar at the timer's default interval,
        /// since the designer sets none. When the export reports Exportado, the window is
        /// re-enabled and polling stops.
        /// </summary>
        private void timerProgresso_Tick(object sender, EventArgs e) {
            prgExportacao.Value = ExportacaoHelper.ContaDias;
            if (ExportacaoHelper.Exportado) {
                panelPrincipal.Enabled = true;
                panelExportando.Visible = false;
                timerProgresso.Enabled = false;
            }
        }

        /// <summary>
        /// Sair restarts the program the same way as Retornar.
        /// </summary>
        private void btnDesloga_Click(object sender, EventArgs e) {
            Application.Restart();
        }
    }
}
