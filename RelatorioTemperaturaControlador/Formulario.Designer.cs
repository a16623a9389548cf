namespace RelatorioTemperaturaControlador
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Formulario));
            this.labelNomeEmitente = new System.Windows.Forms.Label();
            this.labelNomeUsina = new System.Windows.Forms.Label();
            this.labelNomeEmpresa = new System.Windows.Forms.Label();
            this.labelA = new System.Windows.Forms.Label();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.buttonGerar = new System.Windows.Forms.Button();
            this.labelIntervalo = new System.Windows.Forms.Label();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelEmitente = new System.Windows.Forms.Label();
            this.labelUsina = new System.Windows.Forms.Label();
            this.labelEmpresa = new System.Windows.Forms.Label();
            this.labelRelatorio = new System.Windows.Forms.Label();
            this.textBoxDataFinal = new System.Windows.Forms.MaskedTextBox();
            this.textBoxDataInicial = new System.Windows.Forms.MaskedTextBox();
            this.labelNomeControlador = new System.Windows.Forms.Label();
            this.labelControlador = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNomeEmitente
            // 
            this.labelNomeEmitente.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeEmitente.ForeColor = System.Drawing.Color.White;
            this.labelNomeEmitente.Location = new System.Drawing.Point(87, 191);
            this.labelNomeEmitente.Name = "labelNomeEmitente";
            this.labelNomeEmitente.Size = new System.Drawing.Size(175, 19);
            this.labelNomeEmitente.TabIndex = 7;
            this.labelNomeEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNomeUsina
            // 
            this.labelNomeUsina.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeUsina.ForeColor = System.Drawing.Color.White;
            this.labelNomeUsina.Location = new System.Drawing.Point(66, 129);
            this.labelNomeUsina.Name = "labelNomeUsina";
            this.labelNomeUsina.Size = new System.Drawing.Size(196, 19);
            this.labelNomeUsina.TabIndex = 5;
            this.labelNomeUsina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNomeEmpresa
            // 
            this.labelNomeEmpresa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeEmpresa.ForeColor = System.Drawing.Color.White;
            this.labelNomeEmpresa.Location = new System.Drawing.Point(86, 98);
            this.labelNomeEmpresa.Name = "labelNomeEmpresa";
            this.labelNomeEmpresa.Size = new System.Drawing.Size(176, 19);
            this.labelNomeEmpresa.TabIndex = 3;
            this.labelNomeEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelA
            // 
            this.labelA.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelA.ForeColor = System.Drawing.Color.White;
            this.labelA.Location = new System.Drawing.Point(129, 258);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(18, 20);
            this.labelA.TabIndex = 12;
            this.labelA.Text = "a";
            this.labelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.buttonCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelar.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelar.ForeColor = System.Drawing.Color.White;
            this.buttonCancelar.Location = new System.Drawing.Point(146, 303);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(116, 36);
            this.buttonCancelar.TabIndex = 15;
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
            this.buttonGerar.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.buttonGerar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonGerar.Enabled = false;
            this.buttonGerar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonGerar.FlatAppearance.BorderSize = 0;
            this.buttonGerar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonGerar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGerar.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGerar.ForeColor = System.Drawing.Color.White;
            this.buttonGerar.Location = new System.Drawing.Point(12, 303);
            this.buttonGerar.Name = "buttonGerar";
            this.buttonGerar.Size = new System.Drawing.Size(116, 36);
            this.buttonGerar.TabIndex = 14;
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
            this.labelIntervalo.Location = new System.Drawing.Point(0, 222);
            this.labelIntervalo.Name = "labelIntervalo";
            this.labelIntervalo.Size = new System.Drawing.Size(274, 24);
            this.labelIntervalo.TabIndex = 10;
            this.labelIntervalo.Text = "Intervalo";
            this.labelIntervalo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitulo
            // 
            this.labelTitulo.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.ForeColor = System.Drawing.Color.White;
            this.labelTitulo.Location = new System.Drawing.Point(0, 56);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(274, 30);
            this.labelTitulo.TabIndex = 1;
            this.labelTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEmitente
            // 
            this.labelEmitente.AutoSize = true;
            this.labelEmitente.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmitente.ForeColor = System.Drawing.Color.White;
            this.labelEmitente.Location = new System.Drawing.Point(12, 191);
            this.labelEmitente.Name = "labelEmitente";
            this.labelEmitente.Size = new System.Drawing.Size(75, 19);
            this.labelEmitente.TabIndex = 6;
            this.labelEmitente.Text = "Emitente: ";
            this.labelEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUsina
            // 
            this.labelUsina.AutoSize = true;
            this.labelUsina.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsina.ForeColor = System.Drawing.Color.White;
            this.labelUsina.Location = new System.Drawing.Point(12, 129);
            this.labelUsina.Name = "labelUsina";
            this.labelUsina.Size = new System.Drawing.Size(54, 19);
            this.labelUsina.TabIndex = 4;
            this.labelUsina.Text = "Usina: ";
            this.labelUsina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmpresa
            // 
            this.labelEmpresa.AutoSize = true;
            this.labelEmpresa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmpresa.ForeColor = System.Drawing.Color.White;
            this.labelEmpresa.Location = new System.Drawing.Point(12, 98);
            this.labelEmpresa.Name = "labelEmpresa";
            this.labelEmpresa.Size = new System.Drawing.Size(73, 19);
            this.labelEmpresa.TabIndex = 2;
            this.labelEmpresa.Text = "Empresa: ";
            this.labelEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRelatorio
            // 
            this.labelRelatorio.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelatorio.ForeColor = System.Drawing.Color.White;
            this.labelRelatorio.Location = new System.Drawing.Point(0, 12);
            this.labelRelatorio.Name = "labelRelatorio";
            this.labelRelatorio.Size = new System.Drawing.Size(274, 32);
            this.labelRelatorio.TabIndex = 0;
            this.labelRelatorio.Text = "Relatório de Temperatura";
            this.labelRelatorio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxDataFinal
            // 
            this.textBoxDataFinal.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.textBoxDataFinal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDataFinal.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataFinal.ForeColor = System.Drawing.Color.White;
            this.textBoxDataFinal.Location = new System.Drawing.Point(152, 258);
            this.textBoxDataFinal.Mask = "00/00/0000";
            this.textBoxDataFinal.Name = "textBoxDataFinal";
            this.textBoxDataFinal.Size = new System.Drawing.Size(110, 20);
            this.textBoxDataFinal.TabIndex = 13;
            this.textBoxDataFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDataFinal.ValidatingType = typeof(System.DateTime);
            this.textBoxDataFinal.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.textBoxDataFinal_TypeValidationCompleted);
            this.textBoxDataFinal.TextChanged += new System.EventHandler(this.textBoxDataFinal_TextChanged);
            this.textBoxDataFinal.Enter += new System.EventHandler(this.textBoxDataFinal_Enter);
            // 
            // textBoxDataInicial
            // 
            this.textBoxDataInicial.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.textBoxDataInicial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDataInicial.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataInicial.ForeColor = System.Drawing.Color.White;
            this.textBoxDataInicial.Location = new System.Drawing.Point(12, 258);
            this.textBoxDataInicial.Mask = "00/00/0000";
            this.textBoxDataInicial.Name = "textBoxDataInicial";
            this.textBoxDataInicial.Size = new System.Drawing.Size(110, 20);
            this.textBoxDataInicial.TabIndex = 11;
            this.textBoxDataInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDataInicial.ValidatingType = typeof(System.DateTime);
            this.textBoxDataInicial.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.textBoxDataInicial_TypeValidationCompleted);
            this.textBoxDataInicial.TextChanged += new System.EventHandler(this.textBoxDataInicial_TextChanged);
            this.textBoxDataInicial.Enter += new System.EventHandler(this.textBoxDataInicial_Enter);
            // 
            // labelNomeControlador
            // 
            this.labelNomeControlador.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeControlador.ForeColor = System.Drawing.Color.White;
            this.labelNomeControlador.Location = new System.Drawing.Point(105, 160);
            this.labelNomeControlador.Name = "labelNomeControlador";
            this.labelNomeControlador.Size = new System.Drawing.Size(157, 19);
            this.labelNomeControlador.TabIndex = 9;
            this.labelNomeControlador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControlador
            // 
            this.labelControlador.AutoSize = true;
            this.labelControlador.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlador.ForeColor = System.Drawing.Color.White;
            this.labelControlador.Location = new System.Drawing.Point(12, 160);
            this.labelControlador.Name = "labelControlador";
            this.labelControlador.Size = new System.Drawing.Size(93, 19);
            this.labelControlador.TabIndex = 8;
            this.labelControlador.Text = "Controlador: ";
            this.labelControlador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Formulario
            // 
            this.AcceptButton = this.buttonGerar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(274, 351);
            this.Controls.Add(this.labelNomeControlador);
            this.Controls.Add(this.labelControlador);
            this.Controls.Add(this.labelNomeEmitente);
            this.Controls.Add(this.labelNomeUsina);
            this.Controls.Add(this.labelNomeEmpresa);
            this.Controls.Add(this.labelA);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonGerar);
            this.Controls.Add(this.labelIntervalo);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.labelEmitente);
            this.Controls.Add(this.labelUsina);
            this.Controls.Add(this.labelEmpresa);
            this.Controls.Add(this.labelRelatorio);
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

        private System.Windows.Forms.Label labelNomeEmitente;
        private System.Windows.Forms.Label labelNomeUsina;
        private System.Windows.Forms.Label labelNomeEmpresa;
        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.Button buttonCancelar;
        private System.Windows.Forms.Button buttonGerar;
        private System.Windows.Forms.Label labelIntervalo;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelEmitente;
        private System.Windows.Forms.Label labelUsina;
        private System.Windows.Forms.Label labelEmpresa;
        private System.Windows.Forms.Label labelRelatorio;
        private System.Windows.Forms.MaskedTextBox textBoxDataFinal;
        private System.Windows.Forms.MaskedTextBox textBoxDataInicial;
        private System.Windows.Forms.Label labelNomeControlador;
        private System.Windows.Forms.Label labelControlador;
    }
}
