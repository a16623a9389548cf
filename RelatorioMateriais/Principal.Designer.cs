namespace RelatorioMateriais
{
    partial class Principal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Timer timerCarrega;
        private System.Windows.Forms.Panel panelRelatorio;
        private System.Windows.Forms.Panel panelCarrega;
        private System.Windows.Forms.Label labelCarrega;
        private System.Windows.Forms.Button buttonCancelar;
        private System.Windows.Forms.Label lblPontinho3;
        private System.Windows.Forms.Label lblPontinho2;
        private System.Windows.Forms.Label lblPontinho1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.timerCarrega = new System.Windows.Forms.Timer(this.components);
            this.panelRelatorio = new System.Windows.Forms.Panel();
            this.panelCarrega = new System.Windows.Forms.Panel();
            this.lblPontinho3 = new System.Windows.Forms.Label();
            this.lblPontinho2 = new System.Windows.Forms.Label();
            this.lblPontinho1 = new System.Windows.Forms.Label();
            this.labelCarrega = new System.Windows.Forms.Label();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.panelRelatorio.SuspendLayout();
            this.panelCarrega.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = null;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = null;
            reportDataSource3.Name = "DataSet3";
            reportDataSource3.Value = null;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "RelatorioMateriais.Report.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ServerReport.BearerToken = null;
            this.reportViewer.Size = new System.Drawing.Size(814, 821);
            this.reportViewer.TabIndex = 1;
            // 
            // timerCarrega
            // 
            this.timerCarrega.Enabled = true;
            this.timerCarrega.Interval = 500;
            this.timerCarrega.Tick += new System.EventHandler(this.timerCarrega_Tick);
            // 
            // panelRelatorio
            // 
            this.panelRelatorio.Controls.Add(this.panelCarrega);
            this.panelRelatorio.Controls.Add(this.reportViewer);
            this.panelRelatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRelatorio.Location = new System.Drawing.Point(0, 0);
            this.panelRelatorio.Name = "panelRelatorio";
            this.panelRelatorio.Size = new System.Drawing.Size(814, 821);
            this.panelRelatorio.TabIndex = 0;
            // 
            // panelCarrega
            // 
            this.panelCarrega.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.panelCarrega.Controls.Add(this.lblPontinho3);
            this.panelCarrega.Controls.Add(this.lblPontinho2);
            this.panelCarrega.Controls.Add(this.lblPontinho1);
            this.panelCarrega.Controls.Add(this.labelCarrega);
            this.panelCarrega.Controls.Add(this.buttonCancelar);
            this.panelCarrega.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCarrega.Location = new System.Drawing.Point(0, 0);
            this.panelCarrega.Name = "panelCarrega";
            this.panelCarrega.Size = new System.Drawing.Size(814, 821);
            this.panelCarrega.TabIndex = 0;
            // 
            // lblPontinho3
            // 
            this.lblPontinho3.AutoSize = true;
            this.lblPontinho3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(121)))));
            this.lblPontinho3.Font = new System.Drawing.Font("Airlock", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPontinho3.ForeColor = System.Drawing.Color.White;
            this.lblPontinho3.Location = new System.Drawing.Point(435, 360);
            this.lblPontinho3.Name = "lblPontinho3";
            this.lblPontinho3.Size = new System.Drawing.Size(0, 65);
            this.lblPontinho3.TabIndex = 3;
            this.lblPontinho3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPontinho2
            // 
            this.lblPontinho2.AutoSize = true;
            this.lblPontinho2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(121)))));
            this.lblPontinho2.Font = new System.Drawing.Font("Airlock", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPontinho2.ForeColor = System.Drawing.Color.White;
            this.lblPontinho2.Location = new System.Drawing.Point(384, 360);
            this.lblPontinho2.Name = "lblPontinho2";
            this.lblPontinho2.Size = new System.Drawing.Size(0, 65);
            this.lblPontinho2.TabIndex = 2;
            this.lblPontinho2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPontinho1
            // 
            this.lblPontinho1.AutoSize = true;
            this.lblPontinho1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(121)))));
            this.lblPontinho1.Font = new System.Drawing.Font("Airlock", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPontinho1.ForeColor = System.Drawing.Color.White;
            this.lblPontinho1.Location = new System.Drawing.Point(333, 360);
            this.lblPontinho1.Name = "lblPontinho1";
            this.lblPontinho1.Size = new System.Drawing.Size(0, 65);
            this.lblPontinho1.TabIndex = 1;
            this.lblPontinho1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCarrega
            // 
            this.labelCarrega.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCarrega.Font = new System.Drawing.Font("Airlock", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCarrega.ForeColor = System.Drawing.Color.White;
            this.labelCarrega.Location = new System.Drawing.Point(0, 306);
            this.labelCarrega.Name = "labelCarrega";
            this.labelCarrega.Size = new System.Drawing.Size(814, 36);
            this.labelCarrega.TabIndex = 0;
            this.labelCarrega.Text = "Gerando relatorio";
            this.labelCarrega.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(91)))), ((int)(((byte)(123)))));
            this.buttonCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelar.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelar.ForeColor = System.Drawing.Color.White;
            this.buttonCancelar.Location = new System.Drawing.Point(317, 473);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(180, 42);
            this.buttonCancelar.TabIndex = 4;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = false;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            this.buttonCancelar.Enter += new System.EventHandler(this.buttonCancelar_Enter);
            this.buttonCancelar.MouseEnter += new System.EventHandler(this.buttonCancelar_MouseEnter);
            this.buttonCancelar.MouseLeave += new System.EventHandler(this.buttonCancelar_MouseLeave);
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(814, 821);
            this.Controls.Add(this.panelRelatorio);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatório";
            this.Load += new System.EventHandler(this.Principal_Load);
            this.panelRelatorio.ResumeLayout(false);
            this.panelCarrega.ResumeLayout(false);
            this.panelCarrega.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
