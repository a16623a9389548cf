/*
 * Shows a dialog with four identifying values and two masked date fields, keeps colour feedback
 * and the report button in step with what is typed, and exposes the chosen range as two numeric
 * strings. Each date box's TextChanged handler parses its own text, stores a key in DataInicial or
 * DataFinal, and enables buttonGerar only when both dates parse and the final key is not below the
 * initial one. The Enter, TypeValidationCompleted and Activated handlers only recolour fields:
 * light blue while editing, OrangeRed for an invalid date or reversed range, white otherwise.
 * Clicking the report button sets DialogResult to OK and disposes the form, while Cancel ends the
 * whole application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace RelatorioProducao
{
	public partial class Formulario : Form
	{
		//Credenciais
		private string _empresa, _usina, _controlador, _emitente;
		//Intervalo
		public string DataInicial { get; set; }
		/// <summary>
		/// Both properties hold a date as yyyyMMdd plus nine digits, zeros for the start and nines
		/// for the end, or an empty string while their field has no valid date; for 05/03/2024 they
		/// read 20240305000000000 and 20240305999999999, so a one-day range has the final key
		/// greater than the initial key.
		/// </summary>
		public string DataFinal { get; set; }
		//Construtor
		public Formulario(string empresa, string usina, string controlador, string emitente)
		{
			InitializeComponent();
			_empresa = empresa;
			_usina = usina;
			_controlador = controlador;
			_emitente = emitente;
		}
		//Eventos de Formulário
		private void Formulario_Load(object sender, EventArgs e)
		{
			// The date boxes lose TabStop until the form is shown, so neither takes focus while
			// loading and fires its Enter handler; Formulario_Shown restores it.
			textBoxDataInicial.TabStop = false;
			textBoxDataFinal.TabStop = false;
			labelNomeEmpresa.Text = _empresa;
			// Shrinks the font in half-point steps until the measured text fits the fixed label
			// width; each replaced Font is disposed by the using block. An empty name measures
			// zero wide, so the loop is skipped.
			while (labelNomeEmpresa.Width < TextRenderer.MeasureText(labelNomeEmpresa.Text, labelNomeEmpresa.Font).Width)
			{
				using (Font anterior = labelNomeEmpresa.Font) labelNomeEmpresa.Font = new Font(anterior.FontFamily, anterior.Size - 0.5f, anterior.Style);
			}
			labelNomeUsina.Text = _usina;
			while (labelNomeUsina.Width < TextRenderer.MeasureText(labelNomeUsina.Text, labelNomeUsina.Font).Width)
			{
				using (Font anterior = labelNomeUsina.Font) labelNomeUsina.Font = new Font(anterior.FontFamily, anterior.Size - 0.5f, anterior.Style);
			}
			labelNomeControlador.Text = _controlador;
			labelNomeEmitente.Text = _emitente;
			while (labelNomeEmitente.Width < TextRenderer.MeasureText(labelNomeEmitente.Text, labelNomeEmitente.Font).Width)
			{
				using (Font anterior = labelNomeEmitente.Font) labelNomeEmitente.Font = new Font(anterior.FontFamily, anterior.Size - 0.5f, anterior.Style);
			}
			textBoxDataInicial.ValidatingType = typeof(DateTime);
			textBoxDataFinal.ValidatingType = typeof(DateTime);
		}
		private void Formulario_Shown(object sender, EventArgs e)
		{
			textBoxDataInicial.TabStop = true;
			textBoxDataFinal.TabStop = true;
		}
		/// <summary>
		/// Runs each time the form is activated and recolours both fields from the stored keys;
		/// buttonGerar's enabled state is left as it is.
		/// </summary>
		private void Formulario_Activated(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(DataInicial) && !string.IsNullOrEmpty(DataFinal))
			{
				// The comparison is strict, but because of the zero and nine suffixes a same-day
				// range still counts as valid here.
				if (Convert.ToInt64(DataFinal) > Convert.ToInt64(DataInicial))
				{
					textBoxDataInicial.ForeColor = textBoxDataFinal.ForeColor = Color.White;
				}
				else
				{
					textBoxDataInicial.ForeColor = textBoxDataFinal.ForeColor = Color.OrangeRed;
				}
			}
			else
			{
				// Without a key, a field turns red only when it holds typed characters; the
				// unfilled mask text "  /  /" counts as empty and stays white.
				if (!string.IsNullOrEmpty(DataInicial))
				{
					textBoxDataInicial.ForeColor = Color.White;
				}
				else if (textBoxDataInicial.Text != "  /  /")
				{
					textBoxDataInicial.ForeColor = Color.OrangeRed;
				}
				else
				{
					textBoxDataInicial.ForeColor = Color.White;
				}

				if (!string.IsNullOrEmpty(DataFinal))
				{
					textBoxDataFinal.ForeColor = Color.White;
				}
				else if (textBoxDataFinal.Text != "  /  /")
				{
					textBoxDataFinal.ForeColor = Color.OrangeRed;
				}
				else
				{
					textBoxDataFinal.ForeColor = Color.White;
				}
			}

			// Clears focus so that no date box is left selected after activation.
			this.ActiveControl = null;
		}
		//Eventos de Campo de Data Inicial
		private void textBoxDataInicial_Enter(object sender, EventArgs e)
		{
			textBoxDataInicial.ForeColor = Color.FromArgb(70, 182, 246);
			// Places the caret just after the last filled mask position; with nothing typed
			// LastAssignedPosition is -1, so the caret lands at position 0.
			textBoxDataInicial.SelectionStart = textBoxDataInicial.MaskedTextProvider.LastAssignedPosition + 1;
			textBoxDataInicial.SelectionLength = 0;
		}
		private void textBoxDataInicial_TextChanged(object sender, EventArgs e)
		{
			// Parsing with the invariant culture and an exact format accepts only a real calendar
			// date, so 31/02/2024 fails even though the mask is full.
			if (DateTime.TryParseExact(textBoxDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeResultInicial))
			{
				// Reorders the dd/MM/yyyy characters into yyyyMMdd: 05/03/2024 becomes
				// 20240305000000000.
				DataInicial = $"{textBoxDataInicial.Text[6]}{textBoxDataInicial.Text[7]}{textBoxDataInicial.Text[8]}{textBoxDataInicial.Text[9]}{textBoxDataInicial.Text[3]}{textBoxDataInicial.Text[4]}{textBoxDataInicial.Text[0]}{textBoxDataInicial.Text[1]}000000000";
				if (textBoxDataInicial.TextLength == 10)
				{
					if (textBoxDataInicial.Text.Length == 10)
					{
						// Completing the start date moves focus to the end field, which runs its
						// Enter handler.
						textBoxDataFinal.Focus();
					}
					// The range is re-checked only when the end field also holds a valid date, in
					// which case DataFinal was already set by that field's TextChanged handler.
					if (DateTime.TryParseExact(textBoxDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeResultFinal))
					{
						if (Convert.ToInt64(DataFinal) >= Convert.ToInt64(DataInicial))
						{
							textBoxDataInicial.ForeColor = textBoxDataFinal.ForeColor = Color.White;
							buttonGerar.Enabled = true;
						}
						else
						{
							buttonGerar.Enabled = false;
							textBoxDataInicial.ForeColor = textBoxDataFinal.ForeColor = Color.OrangeRed;
						}
					}
				}
			}
			else
			{
				// Any unparsable text clears the key, so the button stays disabled until this
				// field holds a valid date again.
				buttonGerar.Enabled = false;
				DataInicial = "";
				// A full ten-character text that still failed to parse is a completed but
				// impossible date.
				if (textBoxDataInicial.Text.Length == 10)
				{
					textBoxDataInicial.ForeColor = Color.OrangeRed;
				}
				else
				{
					textBoxDataInicial.ForeColor = Color.FromArgb(70, 182, 246);
					// While this field is still partial, the end field is red only if it has
					// content that is not a valid date.
					if (textBoxDataFinal.Text != "  /  /" && !DateTime.TryParseExact(textBoxDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeResultFinal))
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
		/// Raised after the MaskedTextBox tries to convert its text to DateTime, its
		/// ValidatingType; only this field's colour changes.
		/// </summary>
		private void textBoxDataInicial_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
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
					else if (!string.IsNullOrEmpty(DataInicial))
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
					textBoxDataInicial.ForeColor = Color.OrangeRed;
				}
			}
			else
			{
				textBoxDataInicial.ForeColor = Color.White;
			}
		}
		//Eventos de Campo de Data Final
		private void textBoxDataFinal_Enter(object sender, EventArgs e)
		{
			textBoxDataFinal.ForeColor = Color.FromArgb(70, 182, 246);
			textBoxDataFinal.SelectionStart = textBoxDataFinal.MaskedTextProvider.LastAssignedPosition + 1;
			textBoxDataFinal.SelectionLength = 0;
		}
		private void textBoxDataFinal_TextChanged(object sender, EventArgs e)
		{
			if (DateTime.TryParseExact(textBoxDataFinal.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeResult))
			{
				// With 06/03/2024 this yields 20240306999999999, which sorts after any start key
				// for the same day.
				DataFinal = $"{textBoxDataFinal.Text[6]}{textBoxDataFinal.Text[7]}{textBoxDataFinal.Text[8]}{textBoxDataFinal.Text[9]}{textBoxDataFinal.Text[3]}{textBoxDataFinal.Text[4]}{textBoxDataFinal.Text[0]}{textBoxDataFinal.Text[1]}999999999";
				if (DateTime.TryParseExact(textBoxDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeResult))
				{
					// Unlike the start field, no focus move follows a completed end date.
					if (Convert.ToInt64(DataFinal) >= Convert.ToInt64(DataInicial))
					{
						textBoxDataInicial.ForeColor = textBoxDataFinal.ForeColor = Color.White;
						buttonGerar.Enabled = true;
					}
					else
					{
						buttonGerar.Enabled = false;
						textBoxDataInicial.ForeColor = textBoxDataFinal.ForeColor = Color.OrangeRed;
					}
				}
			}
			else
			{
				buttonGerar.Enabled = false;
				DataFinal = "";
				// A full but impossible date turns red; a partial one keeps the editing colour.
				if (textBoxDataFinal.Text.Length == 10)
				{
					textBoxDataFinal.ForeColor = Color.OrangeRed;
				}
				else
				{
					if (textBoxDataInicial.Text != "  /  /" && !DateTime.TryParseExact(textBoxDataInicial.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeResult))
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
		/// Mirrors the start field's handler, judging the end field by DataFinal and the same
		/// strict comparison.
		/// </summary>
		private void textBoxDataFinal_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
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
					else if (!string.IsNullOrEmpty(DataFinal))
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
					textBoxDataFinal.ForeColor = Color.OrangeRed;
				}
			}
			else
			{
				textBoxDataFinal.ForeColor = Color.White;
			}
		}
		//Eventos do Botão 'Gerar Relatório'
		private void buttonGerar_MouseEnter(object sender, EventArgs e)
		{
			// Hovering inverts the button's colours; MouseLeave restores the form's background
			// colour.
			buttonGerar.BackColor = Color.White;
			buttonGerar.ForeColor = Color.FromArgb(35, 91, 123);
		}
		private void buttonGerar_MouseLeave(object sender, EventArgs e)
		{
			buttonGerar.BackColor = Color.FromArgb(35, 91, 123);
			buttonGerar.ForeColor = Color.White;
		}
		private void buttonGerar_Enter(object sender, EventArgs e)
		{
			// Clearing ActiveControl whenever the button receives focus keeps it from holding
			// focus.
			this.ActiveControl = null;
		}
		//Eventos do Botão 'Cancelar'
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
		//Eventos de Click
		private void buttonGerar_Click(object sender, EventArgs e)
		{
			// DataInicial and DataFinal are plain auto-properties, so their values remain on the
			// object after Dispose.
			this.DialogResult = DialogResult.OK;
			this.Dispose();
		}
		private void buttonCancelar_Click(object sender, EventArgs e)
		{
			// Ends the application rather than closing only this dialog; the Esc key leads here
			// too, because buttonCancelar is the form's CancelButton.
			Application.Exit();
		}
	}
}
