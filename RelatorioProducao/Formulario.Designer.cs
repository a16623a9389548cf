using System;
using System.Windows.Forms;
using System.Drawing;

namespace RelatorioProducao
{
	partial class Formulario
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Formulario));
            this.labelNomeControlador = new System.Windows.Forms.Label();
            this.labelNomeEmitente = new System.Windows.Forms.Label();
            this.labelNomeUsina = new System.Windows.Forms.Label();
            this.labelNomeEmpresa = new System.Windows.Forms.Label();
            this.labelA = new System.Windows.Forms.Label();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.buttonGerar = new System.Windows.Forms.Button();
            this.labelIntervalo = new System.Windows.Forms.Label();
            this.labelControlador = new System.Windows.Forms.Label();
            this.labelEmitente = new System.Windows.Forms.Label();
            this.labelUsina = new System.Windows.Forms.Label();
            this.labelEmpresa = new System.Windows.Forms.Label();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.textBoxDataFinal = new System.Windows.Forms.MaskedTextBox();
            this.textBoxDataInicial = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // labelNomeControlador
            // 
            this.labelNomeControlador.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeControlador.ForeColor = System.Drawing.Color.White;
            this.labelNomeControlador.Location = new System.Drawing.Point(105, 118);
            this.labelNomeControlador.Name = "labelNomeControlador";
            this.labelNomeControlador.Size = new System.Drawing.Size(157, 19);
            this.labelNomeControlador.TabIndex = 6;
            this.labelNomeControlador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNomeEmitente
            // 
            this.labelNomeEmitente.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeEmitente.ForeColor = System.Drawing.Color.White;
            this.labelNomeEmitente.Location = new System.Drawing.Point(87, 149);
            this.labelNomeEmitente.Name = "labelNomeEmitente";
            this.labelNomeEmitente.Size = new System.Drawing.Size(175, 19);
            this.labelNomeEmitente.TabIndex = 8;
            this.labelNomeEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNomeUsina
            // 
            this.labelNomeUsina.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeUsina.ForeColor = System.Drawing.Color.White;
            this.labelNomeUsina.Location = new System.Drawing.Point(66, 87);
            this.labelNomeUsina.Name = "labelNomeUsina";
            this.labelNomeUsina.Size = new System.Drawing.Size(196, 19);
            this.labelNomeUsina.TabIndex = 4;
            this.labelNomeUsina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNomeEmpresa
            // 
            this.labelNomeEmpresa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeEmpresa.ForeColor = System.Drawing.Color.White;
            this.labelNomeEmpresa.Location = new System.Drawing.Point(86, 56);
            this.labelNomeEmpresa.Name = "labelNomeEmpresa";
            this.labelNomeEmpresa.Size = new System.Drawing.Size(176, 19);
            this.labelNomeEmpresa.TabIndex = 2;
            this.labelNomeEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelA
            // 
            this.labelA.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelA.ForeColor = System.Drawing.Color.White;
            this.labelA.Location = new System.Drawing.Point(129, 216);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(18, 20);
            this.labelA.TabIndex = 11;
            this.labelA.Text = "a";
            this.labelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.buttonCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelar.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelar.ForeColor = System.Drawing.Color.White;
            this.buttonCancelar.Location = new System.Drawing.Point(146, 263);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(116, 36);
            this.buttonCancelar.TabIndex = 14;
            this.buttonCancelar.TabStop = false;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = false;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            this.buttonCancelar.Enter += new System.EventHandler(this.buttonCancelar_Enter);
            this.buttonCancelar.MouseEnter += new System.EventHandler(this.buttonCancelar_MouseEnter);
            this.buttonCancelar.MouseLeave += new System.EventHandler(this.buttonCancelar_MouseLeave);
            // 
            // buttonGerar
            // 
            this.buttonGerar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.buttonGerar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonGerar.Enabled = false;
            this.buttonGerar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonGerar.FlatAppearance.BorderSize = 0;
            this.buttonGerar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonGerar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGerar.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGerar.ForeColor = System.Drawing.Color.White;
            this.buttonGerar.Location = new System.Drawing.Point(12, 263);
            this.buttonGerar.Name = "buttonGerar";
            this.buttonGerar.Size = new System.Drawing.Size(116, 36);
            this.buttonGerar.TabIndex = 13;
            this.buttonGerar.TabStop = false;
            this.buttonGerar.Text = "Gerar Relatório";
            this.buttonGerar.UseVisualStyleBackColor = false;
            this.buttonGerar.Click += new System.EventHandler(this.buttonGerar_Click);
            this.buttonGerar.Enter += new System.EventHandler(this.buttonGerar_Enter);
            this.buttonGerar.MouseEnter += new System.EventHandler(this.buttonGerar_MouseEnter);
            this.buttonGerar.MouseLeave += new System.EventHandler(this.buttonGerar_MouseLeave);
            // 
            // labelIntervalo
            // 
            this.labelIntervalo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIntervalo.ForeColor = System.Drawing.Color.White;
            this.labelIntervalo.Location = new System.Drawing.Point(0, 180);
            this.labelIntervalo.Name = "labelIntervalo";
            this.labelIntervalo.Size = new System.Drawing.Size(274, 24);
            this.labelIntervalo.TabIndex = 9;
            this.labelIntervalo.Text = "Intervalo";
            this.labelIntervalo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelControlador
            // 
            this.labelControlador.AutoSize = true;
            this.labelControlador.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlador.ForeColor = System.Drawing.Color.White;
            this.labelControlador.Location = new System.Drawing.Point(12, 118);
            this.labelControlador.Name = "labelControlador";
            this.labelControlador.Size = new System.Drawing.Size(93, 19);
            this.labelControlador.TabIndex = 5;
            this.labelControlador.Text = "Controlador: ";
            this.labelControlador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmitente
            // 
            this.labelEmitente.AutoSize = true;
            this.labelEmitente.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmitente.ForeColor = System.Drawing.Color.White;
            this.labelEmitente.Location = new System.Drawing.Point(12, 149);
            this.labelEmitente.Name = "labelEmitente";
            this.labelEmitente.Size = new System.Drawing.Size(75, 19);
            this.labelEmitente.TabIndex = 7;
            this.labelEmitente.Text = "Emitente: ";
            this.labelEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUsina
            // 
            this.labelUsina.AutoSize = true;
            this.labelUsina.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsina.ForeColor = System.Drawing.Color.White;
            this.labelUsina.Location = new System.Drawing.Point(12, 87);
            this.labelUsina.Name = "labelUsina";
            this.labelUsina.Size = new System.Drawing.Size(54, 19);
            this.labelUsina.TabIndex = 3;
            this.labelUsina.Text = "Usina: ";
            this.labelUsina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmpresa
            // 
            this.labelEmpresa.AutoSize = true;
            this.labelEmpresa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmpresa.ForeColor = System.Drawing.Color.White;
            this.labelEmpresa.Location = new System.Drawing.Point(12, 56);
            this.labelEmpresa.Name = "labelEmpresa";
            this.labelEmpresa.Size = new System.Drawing.Size(73, 19);
            this.labelEmpresa.TabIndex = 1;
            this.labelEmpresa.Text = "Empresa: ";
            this.labelEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTitulo
            // 
            this.labelTitulo.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.ForeColor = System.Drawing.Color.White;
            this.labelTitulo.Location = new System.Drawing.Point(0, 12);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(274, 32);
            this.labelTitulo.TabIndex = 0;
            this.labelTitulo.Text = "Relatório de Produção";
            this.labelTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxDataFinal
            // 
            this.textBoxDataFinal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.textBoxDataFinal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDataFinal.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataFinal.ForeColor = System.Drawing.Color.White;
            this.textBoxDataFinal.Location = new System.Drawing.Point(152, 216);
            this.textBoxDataFinal.Mask = "00/00/0000";
            this.textBoxDataFinal.Name = "textBoxDataFinal";
            this.textBoxDataFinal.Size = new System.Drawing.Size(110, 20);
            this.textBoxDataFinal.TabIndex = 12;
            this.textBoxDataFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDataFinal.ValidatingType = typeof(System.DateTime);
            this.textBoxDataFinal.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.textBoxDataFinal_TypeValidationCompleted);
            this.textBoxDataFinal.TextChanged += new System.EventHandler(this.textBoxDataFinal_TextChanged);
            this.textBoxDataFinal.Enter += new System.EventHandler(this.textBoxDataFinal_Enter);
            // 
            // textBoxDataInicial
            // 
            this.textBoxDataInicial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.textBoxDataInicial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDataInicial.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataInicial.ForeColor = System.Drawing.Color.White;
            this.textBoxDataInicial.Location = new System.Drawing.Point(12, 216);
            this.textBoxDataInicial.Mask = "00/00/0000";
            this.textBoxDataInicial.Name = "textBoxDataInicial";
            this.textBoxDataInicial.Size = new System.Drawing.Size(110, 20);
            this.textBoxDataInicial.TabIndex = 10;
            this.textBoxDataInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDataInicial.ValidatingType = typeof(System.DateTime);
            this.textBoxDataInicial.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.textBoxDataInicial_TypeValidationCompleted);
            this.textBoxDataInicial.TextChanged += new System.EventHandler(this.textBoxDataInicial_TextChanged);
            this.textBoxDataInicial.Enter += new System.EventHandler(this.textBoxDataInicial_Enter);
            // 
            // Formulario
            // 
            this.AcceptButton = this.buttonGerar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(274, 311);
            this.Controls.Add(this.labelNomeControlador);
            this.Controls.Add(this.labelNomeEmitente);
            this.Controls.Add(this.labelNomeUsina);
            this.Controls.Add(this.labelNomeEmpresa);
            this.Controls.Add(this.labelA);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonGerar);
            this.Controls.Add(this.labelIntervalo);
            this.Controls.Add(this.labelControlador);
            this.Controls.Add(this.labelEmitente);
            this.Controls.Add(this.labelUsina);
            this.Controls.Add(this.labelEmpresa);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.textBoxDataFinal);
            this.Controls.Add(this.textBoxDataInicial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Formulario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formulário";
            this.Activated += new System.EventHandler(this.Formulario_Activated);
            this.Load += new System.EventHandler(this.Formulario_Load);
            this.Shown += new System.EventHandler(this.Formulario_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Label labelNomeControlador;
		private Label labelNomeEmitente;
		private Label labelNomeUsina;
		private Label labelNomeEmpresa;
		private Label labelA;
		private Button buttonCancelar;
		private Button buttonGerar;
		private Label labelIntervalo;
		private Label labelControlador;
		private Label labelEmitente;
		private Label labelUsina;
		private Label labelEmpresa;
		private Label labelTitulo;
		private MaskedTextBox textBoxDataFinal;
		private MaskedTextBox textBoxDataInicial;
	}
}
