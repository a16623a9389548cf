/*
 * Shows a dialog with the title, company, plant, controller and issuer values passed in, and
 * collects a start and an end date through two dd/MM/yyyy masked boxes. Each box's TextChanged
 * handler parses its text and stores it in DataInicial or DataFinal as a padded yyyyMMdd digit
 * string, so the two can be compared with Convert.ToInt64. The generate button is turned on only
 * in those handlers, when both boxes parse and the end is not before the start. Text color carries
 * the state: white for fine or empty, OrangeRed for invalid or out of order, light blue while
 * editing. Generate returns DialogResult.OK; Cancel ends the application.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RelatorioTemperaturaControlador
{
    public partial class Formulario : Form
    {
        /// <summary>
        /// Captured by the constructor and only copied into the labels during Load, so changing
        /// them after Load has no visible effect.
        /// </summary>
        private string _empresa;
        private string _usina;
        private string _controlador;
        private string _emitente;
        private string _nome;

        /// <summary>
        /// Empty or null until a full valid date is typed. Example: 05/03/2024 becomes
        /// "20240305000000000", and the same day as DataFinal becomes "20240305999999999". These 17
        /// digits fit in a long, and the padding makes a same-day range compare as end greater than
        /// start.
        /// </summary>
        public string DataInicial { get; set; }
        public string DataFinal { get; set; }

        public Formulario(string empresa, string usina, string controlador, string emitente, string nome)
        {
            // Must run first, because the label and box fields are created here.
            InitializeComponent();

            _empresa = empresa;
            _usina = usina;
            _controlador = controlador;
            _emitente = emitente;
            _nome = nome;
        }

        void Formulario_Load(object sender, EventArgs e)
        {
            // Taken out of the tab order while loading so neither date box gets focus, and its
            // editing color, when the form first opens; Shown puts them back.
            textBoxDataInicial.TabStop = false;
            textBoxDataFinal.TabStop = false;

            labelTitulo.Text = _nome;

            // Shrinks the font by 0.5 point until the measured text fits the label width. For
            // example, a title measuring 290 px against the 274 px label drops from 15.75 to 15.25
            // and is measured again. Disposing the previous font is fine because the label already
            // holds the new one.
            while (labelTitulo.Width < TextRenderer.MeasureText(labelTitulo.Text, labelTitulo.Font).Width)
            {
                using (Font anterior = labelTitulo.Font) labelTitulo.Font = new Font(anterior.FontFamily, anterior.Size - 0.5F, anterior.Style);
            }

            labelNomeEmpresa.Text = _empresa;

            while (labelNomeEmpresa.Width < TextRenderer.MeasureText(labelNomeEmpresa.Text, labelNomeEmpresa.Font).Width)
            {
                using (Font anterior = labelNomeEmpresa.Font) labelNomeEmpresa.Font = new Font(anterior.FontFamily, anterior.Size - 0.5F, anterior.Style);
            }

            labelNomeUsina.Text = _usina;

            while (labelNomeUsina.Width < TextRenderer.MeasureText(labelNomeUsina.Text, labelNomeUsina.Font).Width)
            {
                using (Font anterior = labelNomeUsina.Font) labelNomeUsina.Font = new Font(anterior.FontFamily, anterior.Size - 0.5F, anterior.Style);
            }

            // Unlike the other name labels, the controller name is never shrunk, so a long value
            // is clipped at the label's 157 px width.
            labelNomeControlador.Text = _controlador;

            labelNomeEmitente.Text = _emitente;

            while (labelNomeEmitente.Width < TextRenderer.MeasureText(labelNomeEmitente.Text, labelNomeEmitente.Font).Width)
            {
                using (Font anterior = labelNomeEmitente.Font) labelNomeEmitente.Font = new Font(anterior.FontFamily, anterior.Size - 0.5F, anterior.Style);
            }

            // With a DateTime validating type the masked box parses its text on validation and
            // raises TypeValidationCompleted with IsValidInput.
            textBoxDataInicial.ValidatingType = typeof(DateTime);
            textBoxDataFinal.ValidatingType = typeof(DateTime);
        }

        /// <summary>
        /// Runs after Load, once the form is on screen, so focus can no longer land on a date box
        /// by default.
        /// </summary>
        void Formulario_Shown(object sender, EventArgs e)
        {
            textBoxDataInicial.TabStop = true;
            textBoxDataFinal.TabStop = true;
        }

        /// <summary>
        /// Recolors both boxes whenever the form regains activation, from the stored values rather
        /// than the box text. Because of the padding, the strict greater-than here gives the same
        /// result as the greater-or-equal used in TextChanged.
        /// </summary>
        void Formulario_Activated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(DataInicial) && !string.IsNullOrEmpty(DataFinal))
            {
                if (Convert.ToInt64(DataFinal) > Convert.ToInt64(DataInicial))
                {
                    textBoxDataInicial.ForeColor = Color.White;
                    textBoxDataFinal.ForeColor = Color.White;
                }
                else
                {
                    textBoxDataInicial.ForeColor = Color.OrangeRed;
                    textBoxDataFinal.ForeColor = Color.OrangeRed;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(DataInicial))
                {
                    textBoxDataInicial.ForeColor = Color.White;
                }
                else
                {
                    // "  /  /" is what the code treats as an untouched mask; an empty box stays
                    // white, while partial or invalid text is marked.
                    if (textBoxDataInicial.Text != "  /  /")
                    {
                        textBoxDataInicial.ForeColor = Color.OrangeRed;
                    }
                    else
                    {
                        textBoxDataInicial.ForeColor = Color.White;
                    }
                }

                if (!string.IsNullOrEmpty(DataFinal))
                {
                    textBoxDataFinal.ForeColor = Color.White;
                }
                else
                {
                    if (textBoxDataFinal.Text != "  /  /")
                    {
                        textBoxDataFinal.ForeColor = Color.OrangeRed;
                    }
                    else
                    {
                        textBoxDataFinal.ForeColor = Color.White;
                    }
                }
            }

            // Clears focus so no box is left showing the light-blue editing color.
            ActiveControl = null;
        }

        void textBoxDataInicial_Enter(object sender, EventArgs e)
        {
            textBoxDataInicial.ForeColor = Color.FromArgb(70, 182, 246);
            // Places the caret just after the last typed character. LastAssignedPosition is -1 for
            // an empty mask, which gives position 0.
            textBoxDataInicial.SelectionStart = textBoxDataInicial.MaskedTextProvider.LastAssignedPosition + 1;
            textBoxDataInicial.SelectionLength = 0;
        }

        void textBoxDataInicial_TextChanged(object sender, EventArgs e)
        {
            if (DateTime.TryParseExact(textBoxDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime tryDateTime))
            {
                // Reorders the text characters into year (6 to 9), month (3 to 4) and day (0 to
                // 1), then adds zeros so the start sorts at the very beginning of its day.
                DataInicial = $"{textBoxDataInicial.Text[6]}{textBoxDataInicial.Text[7]}{textBoxDataInicial.Text[8]}{textBoxDataInicial.Text[9]}{textBoxDataInicial.Text[3]}{textBoxDataInicial.Text[4]}{textBoxDataInicial.Text[0]}{textBoxDataInicial.Text[1]}000000000";

                if (textBoxDataInicial.TextLength == 10)
                {
                    if (textBoxDataInicial.Text.Length == 10)
                    {
                        // A complete valid start date moves focus straight to the end box.
                        textBoxDataFinal.Focus();
                    }

                    // The comparison only runs when the end box also parses, which is when its own
                    // handler has filled DataFinal.
                    if (DateTime.TryParseExact(textBoxDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tryDateTime))
                    {
                        if (Convert.ToInt64(DataFinal) >= Convert.ToInt64(DataInicial))
                        {
                            textBoxDataInicial.ForeColor = Color.White;
                            textBoxDataFinal.ForeColor = Color.White;
                            buttonGerar.Enabled = true;
                        }
                        else
                        {
                            buttonGerar.Enabled = false;
                            textBoxDataInicial.ForeColor = Color.OrangeRed;
                            textBoxDataFinal.ForeColor = Color.OrangeRed;
                        }
                    }
                }
            }
            else
            {
                // Any text that does not parse clears the stored start and disables generation, so
                // a stale date is never compared.
                buttonGerar.Enabled = false;
                DataInicial = "";

                if (textBoxDataInicial.Text.Length == 10)
                {
                    // A full-length text that still fails to parse, such as 31/02/2024, is an
                    // invalid date. Shorter text is still being typed and keeps the editing color.
                    textBoxDataInicial.ForeColor = Color.OrangeRed;
                }
                else
                {
                    textBoxDataInicial.ForeColor = Color.FromArgb(70, 182, 246);

                    // The end box is refreshed here too, white when empty or valid, so an
                    // out-of-order mark from an earlier comparison does not linger.
                    if (textBoxDataFinal.Text != "  /  /" && !DateTime.TryParseExact(textBoxDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tryDateTime))
                    {
                        textBoxDataFinal.ForeColor = Color.OrangeRed;
                    }
                    else
                    {
                        textBoxDataFinal.ForeColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Fires when the box is validated, usually on leaving it. It recolors only the start box.
        /// It stays white when empty, or when it is valid and either no end exists or the end is
        /// later.
        /// </summary>
        void textBoxDataInicial_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (textBoxDataInicial.Text != "  /  /")
            {
                if (e.IsValidInput)
                {
                    if (!string.IsNullOrEmpty(DataInicial) && !string.IsNullOrEmpty(DataFinal))
                    {
                        if (Convert.ToInt64(DataFinal) > Convert.ToInt64(DataInicial))
                        {
                            textBoxDataInicial.ForeColor = Color.White;
                        }
                        else
                        {
                            textBoxDataInicial.ForeColor = Color.OrangeRed;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(DataInicial))
                        {
                            textBoxDataInicial.ForeColor = Color.OrangeRed;
                        }
                        else
                        {
                            textBoxDataInicial.ForeColor = Color.White;
                        }
                    }
                }
                else
                {
                    textBoxDataInicial.ForeColor = Color.OrangeRed;
                }
            }
            else
            {
                textBoxDataInicial.ForeColor = Color.White;
            }
        }

        void textBoxDataFinal_Enter(object sender, EventArgs e)
        {
            textBoxDataFinal.ForeColor = Color.FromArgb(70, 182, 246);
            textBoxDataFinal.SelectionStart = textBoxDataFinal.MaskedTextProvider.LastAssignedPosition + 1;
            textBoxDataFinal.SelectionLength = 0;
        }

        void textBoxDataFinal_TextChanged(object sender, EventArgs e)
        {
            if (DateTime.TryParseExact(textBoxDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime tryDateTime))
            {
                // Same reordering as for the start, padded with nines so the end covers its whole
                // day.
                DataFinal = $"{textBoxDataFinal.Text[6]}{textBoxDataFinal.Text[7]}{textBoxDataFinal.Text[8]}{textBoxDataFinal.Text[9]}{textBoxDataFinal.Text[3]}{textBoxDataFinal.Text[4]}{textBoxDataFinal.Text[0]}{textBoxDataFinal.Text[1]}999999999";

                if (DateTime.TryParseExact(textBoxDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tryDateTime))
                {
                    // Example: start 10/03/2024 and end 09/03/2024 give 20240309999999999 <
                    // 20240310000000000, so both turn OrangeRed and the button stays off.
                    if (Convert.ToInt64(DataFinal) >= Convert.ToInt64(DataInicial))
                    {
                        textBoxDataInicial.ForeColor = Color.White;
                        textBoxDataFinal.ForeColor = Color.White;
                        buttonGerar.Enabled = true;
                    }
                    else
                    {
                        buttonGerar.Enabled = false;
                        textBoxDataInicial.ForeColor = Color.OrangeRed;
                        textBoxDataFinal.ForeColor = Color.OrangeRed;
                    }
                }
            }
            else
            {
                buttonGerar.Enabled = false;
                DataFinal = "";

                if (textBoxDataFinal.Text.Length == 10)
                {
                    textBoxDataFinal.ForeColor = Color.OrangeRed;
                }
                else
                {
                    // The start box is re-checked while the end is incomplete, clearing any
                    // out-of-order mark while keeping a real invalid-date mark.
                    if (textBoxDataInicial.Text != "  /  /" && !DateTime.TryParseExact(textBoxDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tryDateTime))
                    {
                        textBoxDataInicial.ForeColor = Color.OrangeRed;
                    }
                    else
                    {
                        textBoxDataInicial.ForeColor = Color.White;
                    }

                    textBoxDataFinal.ForeColor = Color.FromArgb(70, 182, 246);
                }
            }
        }

        /// <summary>
        /// Mirror of the start handler, applied to the end box only.
        /// </summary>
        void textBoxDataFinal_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (textBoxDataFinal.Text != "  /  /")
            {
                if (e.IsValidInput)
                {
                    if (!string.IsNullOrEmpty(DataInicial) && !string.IsNullOrEmpty(DataFinal))
                    {
                        if (Convert.ToInt64(DataFinal) > Convert.ToInt64(DataInicial))
                        {
                            textBoxDataFinal.ForeColor = Color.White;
                        }
                        else
                        {
                            textBoxDataFinal.ForeColor = Color.OrangeRed;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(DataFinal))
                        {
                            textBoxDataFinal.ForeColor = Color.OrangeRed;
                        }
                        else
                        {
                            textBoxDataFinal.ForeColor = Color.White;
                        }
                    }
                }
                else
                {
                    textBoxDataFinal.ForeColor = Color.OrangeRed;
                }
            }
            else
            {
                textBoxDataFinal.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Hover swaps the background and text colors; MouseLeave restores the form's blue.
        /// </summary>
        void buttonGerar_MouseEnter(object sender, EventArgs e)
        {
            buttonGerar.BackColor = Color.White;
            buttonGerar.ForeColor = Color.FromArgb(35, 91, 123);
        }

        void buttonGerar_MouseLeave(object sender, EventArgs e)
        {
            buttonGerar.BackColor = Color.FromArgb(35, 91, 123);
            buttonGerar.ForeColor = Color.White;
        }

        void buttonGerar_Enter(object sender, EventArgs e)
        {
            // Drops focus as soon as the button receives it, so buttons never keep a focus state.
            ActiveControl = null;
        }

        void buttonCancelar_MouseEnter(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = Color.White;
            buttonCancelar.ForeColor = Color.FromArgb(35, 91, 123);
        }

        void buttonCancelar_MouseLeave(object sender, EventArgs e)
        {
            buttonCancelar.BackColor = Color.FromArgb(35, 91, 123);
            buttonCancelar.ForeColor = Color.White;
        }

        void buttonCancelar_Enter(object sender, EventArgs e)
        {
            ActiveControl = null;
        }

        void buttonGerar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog. DataInicial and DataFinal are plain
            // auto-properties, so they can still be read after Dispose.
            DialogResult = DialogResult.OK;

            Dispose();
        }

        void buttonCancelar_Click(object sender, EventArgs e)
        {
            // Ends the whole application rather than just closing the dialog. Because the form's
            // CancelButton is this button, pressing Escape also comes here.
            Application.Exit();
        }
    }
}
