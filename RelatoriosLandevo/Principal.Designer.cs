namespace RelatoriosLandevo {
    partial class Principal {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.timerCarrega = new System.Windows.Forms.Timer(this.components);
            this.panelUsinas = new System.Windows.Forms.FlowLayoutPanel();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.btnDesloga = new System.Windows.Forms.Button();
            this.panelCarrega = new System.Windows.Forms.Panel();
            this.panelReconecta = new System.Windows.Forms.Panel();
            this.btnRetorna = new System.Windows.Forms.Button();
            this.btnReconecta = new System.Windows.Forms.Button();
            this.lblReconecta = new System.Windows.Forms.Label();
            this.lblPontinho3 = new System.Windows.Forms.Label();
            this.lblPontinho2 = new System.Windows.Forms.Label();
            this.lblPontinho1 = new System.Windows.Forms.Label();
            this.lblCarrega = new System.Windows.Forms.Label();
            this.panelPrincipal = new System.Windows.Forms.Panel();
            this.btnConfig = new LabelRadioButton();
            this.btnExportacao = new LabelRadioButton();
            this.btnRelatorios = new LabelRadioButton();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelMXCore = new System.Windows.Forms.Panel();
            this.picMXCore = new System.Windows.Forms.PictureBox();
            this.panelConfig = new System.Windows.Forms.Panel();
            this.panelCombustivel = new System.Windows.Forms.Panel();
            this.panelEnergia = new System.Windows.Forms.Panel();
            this.panelInsumos = new System.Windows.Forms.Panel();
            this.panelLigante = new System.Windows.Forms.Panel();
            this.panelCapacidade = new System.Windows.Forms.Panel();
            this.lblCapacidadeUnid = new System.Windows.Forms.Label();
            this.lblCapacidade = new System.Windows.Forms.Label();
            this.lblConfigStatus = new System.Windows.Forms.Label();
            this.lblCustos = new System.Windows.Forms.Label();
            this.txtCombustivel = new System.Windows.Forms.TextBox();
            this.txtEnergia = new System.Windows.Forms.TextBox();
            this.lblLigante = new System.Windows.Forms.Label();
            this.txtInsumos = new System.Windows.Forms.TextBox();
            this.lblInsumos = new System.Windows.Forms.Label();
            this.lblCombustivelUnid = new System.Windows.Forms.Label();
            this.lblEnergia = new System.Windows.Forms.Label();
            this.lblEnergiaUnid = new System.Windows.Forms.Label();
            this.lblCombustivel = new System.Windows.Forms.Label();
            this.lblInsumosUnid = new System.Windows.Forms.Label();
            this.btnAtualiza = new System.Windows.Forms.Button();
            this.lblLiganteUnid = new System.Windows.Forms.Label();
            this.txtLigante = new System.Windows.Forms.TextBox();
            this.txtCapacidade = new System.Windows.Forms.TextBox();
            this.panelExportacao = new System.Windows.Forms.Panel();
            this.lblExportacao = new System.Windows.Forms.Label();
            this.chkbxSelecionaTudo = new System.Windows.Forms.CheckBox();
            this.btnExporta = new System.Windows.Forms.Button();
            this.lblIntervalo = new System.Windows.Forms.Label();
            this.txtDataFinal = new System.Windows.Forms.MaskedTextBox();
            this.lblA = new System.Windows.Forms.Label();
            this.txtDataInicial = new System.Windows.Forms.MaskedTextBox();
            this.lblFormato = new System.Windows.Forms.Label();
            this.radioXLS = new System.Windows.Forms.RadioButton();
            this.radioCSV = new System.Windows.Forms.RadioButton();
            this.panelCheckBoxCampos = new System.Windows.Forms.Panel();
            this.panelRelatorios = new System.Windows.Forms.Panel();
            this.lblRelatorios = new System.Windows.Forms.Label();
            this.panelBotoesRelatorios = new System.Windows.Forms.Panel();
            this.panelExportando = new System.Windows.Forms.Panel();
            this.btnCancela = new System.Windows.Forms.Button();
            this.prgExportacao = new System.Windows.Forms.ProgressBar();
            this.lblExportando = new System.Windows.Forms.Label();
            this.timerProgresso = new System.Windows.Forms.Timer(this.components);
            this.panelInfo.SuspendLayout();
            this.panelCarrega.SuspendLayout();
            this.panelReconecta.SuspendLayout();
            this.panelPrincipal.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.panelMXCore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMXCore)).BeginInit();
            this.panelConfig.SuspendLayout();
            this.panelExportacao.SuspendLayout();
            this.panelRelatorios.SuspendLayout();
            this.panelExportando.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerCarrega
            // 
            this.timerCarrega.Enabled = true;
            this.timerCarrega.Interval = 500;
            this.timerCarrega.Tick += new System.EventHandler(this.timerCarrega_Tick);
            // 
            // panelUsinas
            // 
            this.panelUsinas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panelUsinas.BackColor = System.Drawing.Color.FromArgb(47, 121, 164);
            this.panelUsinas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelUsinas.Location = new System.Drawing.Point(0, 60);
            this.panelUsinas.Name = "panelUsinas";
            this.panelUsinas.Size = new System.Drawing.Size(274, 648);
            this.panelUsinas.TabIndex = 1;
            this.panelUsinas.WrapContents = false;
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelInfo.Controls.Add(this.lblUsuario);
            this.panelInfo.Controls.Add(this.lblEmpresa);
            this.panelInfo.Controls.Add(this.btnDesloga);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelInfo.Location = new System.Drawing.Point(0, 708);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(274, 60);
            this.panelInfo.TabIndex = 2;
            // 
            // lblUsuario
            // 
            this.lblUsuario.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.ForeColor = System.Drawing.Color.White;
            this.lblUsuario.Location = new System.Drawing.Point(12, 6);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(166, 29);
            this.lblUsuario.TabIndex = 0;
            this.lblUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpresa.ForeColor = System.Drawing.Color.White;
            this.lblEmpresa.Location = new System.Drawing.Point(12, 35);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new System.Drawing.Size(166, 19);
            this.lblEmpresa.TabIndex = 1;
            this.lblEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDesloga
            // 
            this.btnDesloga.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnDesloga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDesloga.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDesloga.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDesloga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDesloga.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesloga.ForeColor = System.Drawing.Color.White;
            this.btnDesloga.Location = new System.Drawing.Point(190, 12);
            this.btnDesloga.Name = "btnDesloga";
            this.btnDesloga.Size = new System.Drawing.Size(72, 36);
            this.btnDesloga.TabIndex = 2;
            this.btnDesloga.TabStop = false;
            this.btnDesloga.Text = "Sair";
            this.btnDesloga.UseVisualStyleBackColor = false;
            this.btnDesloga.Click += new System.EventHandler(this.btnDesloga_Click);
            this.btnDesloga.Enter += new System.EventHandler(this.btnDesloga_Enter);
            this.btnDesloga.MouseEnter += new System.EventHandler(this.btnDesloga_MouseEnter);
            this.btnDesloga.MouseLeave += new System.EventHandler(this.btnDesloga_MouseLeave);
            // 
            // panelCarrega
            // 
            this.panelCarrega.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelCarrega.Controls.Add(this.panelReconecta);
            this.panelCarrega.Controls.Add(this.lblPontinho3);
            this.panelCarrega.Controls.Add(this.lblPontinho2);
            this.panelCarrega.Controls.Add(this.lblPontinho1);
            this.panelCarrega.Controls.Add(this.lblCarrega);
            this.panelCarrega.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCarrega.ForeColor = System.Drawing.Color.White;
            this.panelCarrega.Location = new System.Drawing.Point(0, 0);
            this.panelCarrega.Name = "panelCarrega";
            this.panelCarrega.Size = new System.Drawing.Size(1366, 768);
            this.panelCarrega.TabIndex = 0;
            // 
            // panelReconecta
            // 
            this.panelReconecta.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelReconecta.Controls.Add(this.btnRetorna);
            this.panelReconecta.Controls.Add(this.btnReconecta);
            this.panelReconecta.Controls.Add(this.lblReconecta);
            this.panelReconecta.Location = new System.Drawing.Point(24, 284);
            this.panelReconecta.Name = "panelReconecta";
            this.panelReconecta.Size = new System.Drawing.Size(1318, 200);
            this.panelReconecta.TabIndex = 4;
            this.panelReconecta.Visible = false;
            // 
            // btnRetorna
            // 
            this.btnRetorna.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnRetorna.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRetorna.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRetorna.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRetorna.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetorna.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetorna.ForeColor = System.Drawing.Color.White;
            this.btnRetorna.Location = new System.Drawing.Point(671, 128);
            this.btnRetorna.Name = "btnRetorna";
            this.btnRetorna.Size = new System.Drawing.Size(210, 56);
            this.btnRetorna.TabIndex = 2;
            this.btnRetorna.TabStop = false;
            this.btnRetorna.Text = "Retornar";
            this.btnRetorna.UseVisualStyleBackColor = false;
            this.btnRetorna.Click += new System.EventHandler(this.btnRetorna_Click);
            this.btnRetorna.Enter += new System.EventHandler(this.btnRetorna_Enter);
            this.btnRetorna.MouseEnter += new System.EventHandler(this.btnRetorna_MouseEnter);
            this.btnRetorna.MouseLeave += new System.EventHandler(this.btnRetorna_MouseLeave);
            // 
            // btnReconecta
            // 
            this.btnReconecta.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnReconecta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReconecta.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnReconecta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnReconecta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReconecta.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReconecta.ForeColor = System.Drawing.Color.White;
            this.btnReconecta.Location = new System.Drawing.Point(437, 128);
            this.btnReconecta.Name = "btnReconecta";
            this.btnReconecta.Size = new System.Drawing.Size(210, 56);
            this.btnReconecta.TabIndex = 1;
            this.btnReconecta.TabStop = false;
            this.btnReconecta.Text = "Tentar Novamente";
            this.btnReconecta.UseVisualStyleBackColor = false;
            this.btnReconecta.Click += new System.EventHandler(this.btnReconecta_Click);
            this.btnReconecta.Enter += new System.EventHandler(this.btnReconecta_Enter);
            this.btnReconecta.MouseEnter += new System.EventHandler(this.btnReconecta_MouseEnter);
            this.btnReconecta.MouseLeave += new System.EventHandler(this.btnReconecta_MouseLeave);
            // 
            // lblReconecta
            // 
            this.lblReconecta.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReconecta.Location = new System.Drawing.Point(365, 12);
            this.lblReconecta.Name = "lblReconecta";
            this.lblReconecta.Size = new System.Drawing.Size(588, 84);
            this.lblReconecta.TabIndex = 0;
            this.lblReconecta.Text = "Ocorreu um problema no carregamento dos dados. Por favor, verifique sua conexão.";
            this.lblReconecta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPontinho3
            // 
            this.lblPontinho3.AutoSize = true;
            this.lblPontinho3.BackColor = System.Drawing.Color.FromArgb(35, 91, 121);
            this.lblPontinho3.Font = new System.Drawing.Font("Airlock", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPontinho3.ForeColor = System.Drawing.Color.White;
            this.lblPontinho3.Location = new System.Drawing.Point(711, 384);
            this.lblPontinho3.Name = "lblPontinho3";
            this.lblPontinho3.Size = new System.Drawing.Size(0, 65);
            this.lblPontinho3.TabIndex = 3;
            this.lblPontinho3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPontinho2
            // 
            this.lblPontinho2.AutoSize = true;
            this.lblPontinho2.BackColor = System.Drawing.Color.FromArgb(35, 91, 121);
            this.lblPontinho2.Font = new System.Drawing.Font("Airlock", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPontinho2.ForeColor = System.Drawing.Color.White;
            this.lblPontinho2.Location = new System.Drawing.Point(660, 384);
            this.lblPontinho2.Name = "lblPontinho2";
            this.lblPontinho2.Size = new System.Drawing.Size(0, 65);
            this.lblPontinho2.TabIndex = 2;
            this.lblPontinho2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPontinho1
            // 
            this.lblPontinho1.AutoSize = true;
            this.lblPontinho1.BackColor = System.Drawing.Color.FromArgb(35, 91, 121);
            this.lblPontinho1.Font = new System.Drawing.Font("Airlock", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPontinho1.ForeColor = System.Drawing.Color.White;
            this.lblPontinho1.Location = new System.Drawing.Point(609, 384);
            this.lblPontinho1.Name = "lblPontinho1";
            this.lblPontinho1.Size = new System.Drawing.Size(0, 65);
            this.lblPontinho1.TabIndex = 1;
            this.lblPontinho1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCarrega
            // 
            this.lblCarrega.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCarrega.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblCarrega.Font = new System.Drawing.Font("Airlock", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrega.ForeColor = System.Drawing.Color.White;
            this.lblCarrega.Location = new System.Drawing.Point(24, 318);
            this.lblCarrega.Name = "lblCarrega";
            this.lblCarrega.Size = new System.Drawing.Size(1318, 42);
            this.lblCarrega.TabIndex = 0;
            this.lblCarrega.Text = "Inicializando";
            this.lblCarrega.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.BackColor = System.Drawing.Color.Azure;
            this.panelPrincipal.Controls.Add(this.btnConfig);
            this.panelPrincipal.Controls.Add(this.btnExportacao);
            this.panelPrincipal.Controls.Add(this.btnRelatorios);
            this.panelPrincipal.Controls.Add(this.panelMenu);
            this.panelPrincipal.Controls.Add(this.panelConfig);
            this.panelPrincipal.Controls.Add(this.panelExportacao);
            this.panelPrincipal.Controls.Add(this.panelRelatorios);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(0, 0);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new System.Drawing.Size(1366, 768);
            this.panelPrincipal.TabIndex = 1;
            // 
            // btnConfig
            // 
            this.btnConfig.AutoSize = true;
            this.btnConfig.Checked = false;
            this.btnConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfig.Font = new System.Drawing.Font("Calibri", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.ForeColor = System.Drawing.Color.FromArgb(47, 121, 164);
            this.btnConfig.Location = new System.Drawing.Point(710, 0);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Padding = new System.Windows.Forms.Padding(3);
            this.btnConfig.Size = new System.Drawing.Size(159, 60);
            this.btnConfig.TabIndex = 6;
            this.btnConfig.Text = "Ajustes";
            this.btnConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfig.Visible = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            this.btnConfig.Paint += new System.Windows.Forms.PaintEventHandler(this.btnConfig_Paint);
            this.btnConfig.MouseEnter += new System.EventHandler(this.btnConfig_MouseEnter);
            this.btnConfig.MouseLeave += new System.EventHandler(this.btnConfig_MouseLeave);
            // 
            // btnExportacao
            // 
            this.btnExportacao.AutoSize = true;
            this.btnExportacao.Checked = false;
            this.btnExportacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportacao.Font = new System.Drawing.Font("Calibri", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportacao.ForeColor = System.Drawing.Color.FromArgb(47, 121, 164);
            this.btnExportacao.Location = new System.Drawing.Point(482, 0);
            this.btnExportacao.Name = "btnExportacao";
            this.btnExportacao.Padding = new System.Windows.Forms.Padding(3);
            this.btnExportacao.Size = new System.Drawing.Size(228, 60);
            this.btnExportacao.TabIndex = 5;
            this.btnExportacao.Text = "Exportação";
            this.btnExportacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExportacao.Visible = false;
            this.btnExportacao.Click += new System.EventHandler(this.btnExportacao_Click);
            this.btnExportacao.Paint += new System.Windows.Forms.PaintEventHandler(this.btnExportacao_Paint);
            this.btnExportacao.MouseEnter += new System.EventHandler(this.btnExportacao_MouseEnter);
            this.btnExportacao.MouseLeave += new System.EventHandler(this.btnExportacao_MouseLeave);
            // 
            // btnRelatorios
            // 
            this.btnRelatorios.AutoSize = true;
            this.btnRelatorios.Checked = false;
            this.btnRelatorios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelatorios.Font = new System.Drawing.Font("Calibri", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRelatorios.ForeColor = System.Drawing.Color.FromArgb(47, 121, 164);
            this.btnRelatorios.Location = new System.Drawing.Point(274, 0);
            this.btnRelatorios.Name = "btnRelatorios";
            this.btnRelatorios.Padding = new System.Windows.Forms.Padding(3);
            this.btnRelatorios.Size = new System.Drawing.Size(208, 60);
            this.btnRelatorios.TabIndex = 4;
            this.btnRelatorios.Text = "Relatórios";
            this.btnRelatorios.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRelatorios.Visible = false;
            this.btnRelatorios.Click += new System.EventHandler(this.btnRelatorios_Click);
            this.btnRelatorios.Paint += new System.Windows.Forms.PaintEventHandler(this.btnRelatorios_Paint);
            this.btnRelatorios.MouseEnter += new System.EventHandler(this.btnRelatorios_MouseEnter);
            this.btnRelatorios.MouseLeave += new System.EventHandler(this.btnRelatorios_MouseLeave);
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.panelMXCore);
            this.panelMenu.Controls.Add(this.panelUsinas);
            this.panelMenu.Controls.Add(this.panelInfo);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(274, 768);
            this.panelMenu.TabIndex = 3;
            // 
            // panelMXCore
            // 
            this.panelMXCore.BackColor = System.Drawing.Color.FromArgb(47, 121, 164);
            this.panelMXCore.Controls.Add(this.picMXCore);
            this.panelMXCore.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMXCore.Location = new System.Drawing.Point(0, 0);
            this.panelMXCore.Name = "panelMXCore";
            this.panelMXCore.Size = new System.Drawing.Size(274, 60);
            this.panelMXCore.TabIndex = 0;
            // 
            // picMXCore
            // 
            this.picMXCore.BackColor = System.Drawing.Color.FromArgb(47, 121, 164);
            this.picMXCore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picMXCore.BackgroundImage")));
            this.picMXCore.Location = new System.Drawing.Point(101, 6);
            this.picMXCore.Name = "picMXCore";
            this.picMXCore.Size = new System.Drawing.Size(71, 48);
            this.picMXCore.TabIndex = 0;
            this.picMXCore.TabStop = false;
            // 
            // panelConfig
            // 
            this.panelConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConfig.Controls.Add(this.panelCombustivel);
            this.panelConfig.Controls.Add(this.panelEnergia);
            this.panelConfig.Controls.Add(this.panelInsumos);
            this.panelConfig.Controls.Add(this.panelLigante);
            this.panelConfig.Controls.Add(this.panelCapacidade);
            this.panelConfig.Controls.Add(this.lblCapacidadeUnid);
            this.panelConfig.Controls.Add(this.lblCapacidade);
            this.panelConfig.Controls.Add(this.lblConfigStatus);
            this.panelConfig.Controls.Add(this.lblCustos);
            this.panelConfig.Controls.Add(this.txtCombustivel);
            this.panelConfig.Controls.Add(this.txtEnergia);
            this.panelConfig.Controls.Add(this.lblLigante);
            this.panelConfig.Controls.Add(this.txtInsumos);
            this.panelConfig.Controls.Add(this.lblInsumos);
            this.panelConfig.Controls.Add(this.lblCombustivelUnid);
            this.panelConfig.Controls.Add(this.lblEnergia);
            this.panelConfig.Controls.Add(this.lblEnergiaUnid);
            this.panelConfig.Controls.Add(this.lblCombustivel);
            this.panelConfig.Controls.Add(this.lblInsumosUnid);
            this.panelConfig.Controls.Add(this.btnAtualiza);
            this.panelConfig.Controls.Add(this.lblLiganteUnid);
            this.panelConfig.Controls.Add(this.txtLigante);
            this.panelConfig.Controls.Add(this.txtCapacidade);
            this.panelConfig.Location = new System.Drawing.Point(274, 60);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(1092, 708);
            this.panelConfig.TabIndex = 2;
            this.panelConfig.Visible = false;
            // 
            // panelCombustivel
            // 
            this.panelCombustivel.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelCombustivel.Location = new System.Drawing.Point(184, 391);
            this.panelCombustivel.Name = "panelCombustivel";
            this.panelCombustivel.Size = new System.Drawing.Size(84, 1);
            this.panelCombustivel.TabIndex = 19;
            // 
            // panelEnergia
            // 
            this.panelEnergia.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelEnergia.Location = new System.Drawing.Point(184, 348);
            this.panelEnergia.Name = "panelEnergia";
            this.panelEnergia.Size = new System.Drawing.Size(84, 1);
            this.panelEnergia.TabIndex = 15;
            // 
            // panelInsumos
            // 
            this.panelInsumos.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelInsumos.Location = new System.Drawing.Point(184, 302);
            this.panelInsumos.Name = "panelInsumos";
            this.panelInsumos.Size = new System.Drawing.Size(84, 1);
            this.panelInsumos.TabIndex = 11;
            // 
            // panelLigante
            // 
            this.panelLigante.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelLigante.Location = new System.Drawing.Point(184, 256);
            this.panelLigante.Name = "panelLigante";
            this.panelLigante.Size = new System.Drawing.Size(84, 1);
            this.panelLigante.TabIndex = 7;
            // 
            // panelCapacidade
            // 
            this.panelCapacidade.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelCapacidade.Location = new System.Drawing.Point(102, 121);
            this.panelCapacidade.Name = "panelCapacidade";
            this.panelCapacidade.Size = new System.Drawing.Size(96, 1);
            this.panelCapacidade.TabIndex = 2;
            // 
            // lblCapacidadeUnid
            // 
            this.lblCapacidadeUnid.AutoSize = true;
            this.lblCapacidadeUnid.Font = new System.Drawing.Font("Calibri", 36F);
            this.lblCapacidadeUnid.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblCapacidadeUnid.Location = new System.Drawing.Point(204, 63);
            this.lblCapacidadeUnid.Name = "lblCapacidadeUnid";
            this.lblCapacidadeUnid.Size = new System.Drawing.Size(85, 59);
            this.lblCapacidadeUnid.TabIndex = 3;
            this.lblCapacidadeUnid.Text = "t/h";
            // 
            // lblCapacidade
            // 
            this.lblCapacidade.AutoSize = true;
            this.lblCapacidade.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapacidade.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblCapacidade.Location = new System.Drawing.Point(12, 12);
            this.lblCapacidade.Name = "lblCapacidade";
            this.lblCapacidade.Size = new System.Drawing.Size(392, 39);
            this.lblCapacidade.TabIndex = 0;
            this.lblCapacidade.Text = "Capacidade máxima da usina";
            // 
            // lblConfigStatus
            // 
            this.lblConfigStatus.AutoSize = true;
            this.lblConfigStatus.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigStatus.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblConfigStatus.Location = new System.Drawing.Point(13, 440);
            this.lblConfigStatus.Name = "lblConfigStatus";
            this.lblConfigStatus.Size = new System.Drawing.Size(0, 39);
            this.lblConfigStatus.TabIndex = 21;
            // 
            // lblCustos
            // 
            this.lblCustos.AutoSize = true;
            this.lblCustos.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustos.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblCustos.Location = new System.Drawing.Point(12, 170);
            this.lblCustos.Name = "lblCustos";
            this.lblCustos.Size = new System.Drawing.Size(277, 39);
            this.lblCustos.TabIndex = 4;
            this.lblCustos.Text = "Custos dos recursos";
            // 
            // txtCombustivel
            // 
            this.txtCombustivel.BackColor = System.Drawing.Color.Azure;
            this.txtCombustivel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCombustivel.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCombustivel.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtCombustivel.Location = new System.Drawing.Point(184, 362);
            this.txtCombustivel.MaxLength = 7;
            this.txtCombustivel.Name = "txtCombustivel";
            this.txtCombustivel.Size = new System.Drawing.Size(84, 30);
            this.txtCombustivel.TabIndex = 18;
            this.txtCombustivel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCombustivel.TextChanged += new System.EventHandler(this.txtCombustivel_TextChanged);
            this.txtCombustivel.Enter += new System.EventHandler(this.txtCombustivel_Enter);
            this.txtCombustivel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCombustivel_KeyPress);
            this.txtCombustivel.Leave += new System.EventHandler(this.txtCombustivel_Leave);
            // 
            // txtEnergia
            // 
            this.txtEnergia.BackColor = System.Drawing.Color.Azure;
            this.txtEnergia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEnergia.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEnergia.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtEnergia.Location = new System.Drawing.Point(184, 319);
            this.txtEnergia.MaxLength = 7;
            this.txtEnergia.Name = "txtEnergia";
            this.txtEnergia.Size = new System.Drawing.Size(84, 30);
            this.txtEnergia.TabIndex = 14;
            this.txtEnergia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEnergia.TextChanged += new System.EventHandler(this.txtEnergia_TextChanged);
            this.txtEnergia.Enter += new System.EventHandler(this.txtEnergia_Enter);
            this.txtEnergia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEnergia_KeyPress);
            this.txtEnergia.Leave += new System.EventHandler(this.txtEnergia_Leave);
            // 
            // lblLigante
            // 
            this.lblLigante.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLigante.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblLigante.Location = new System.Drawing.Point(12, 227);
            this.lblLigante.Name = "lblLigante";
            this.lblLigante.Size = new System.Drawing.Size(166, 29);
            this.lblLigante.TabIndex = 5;
            this.lblLigante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInsumos
            // 
            this.txtInsumos.BackColor = System.Drawing.Color.Azure;
            this.txtInsumos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInsumos.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInsumos.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtInsumos.Location = new System.Drawing.Point(184, 273);
            this.txtInsumos.MaxLength = 7;
            this.txtInsumos.Name = "txtInsumos";
            this.txtInsumos.Size = new System.Drawing.Size(84, 30);
            this.txtInsumos.TabIndex = 10;
            this.txtInsumos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsumos.TextChanged += new System.EventHandler(this.txtInsumos_TextChanged);
            this.txtInsumos.Enter += new System.EventHandler(this.txtInsumos_Enter);
            this.txtInsumos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInsumos_KeyPress);
            this.txtInsumos.Leave += new System.EventHandler(this.txtInsumos_Leave);
            // 
            // lblInsumos
            // 
            this.lblInsumos.AutoSize = true;
            this.lblInsumos.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsumos.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblInsumos.Location = new System.Drawing.Point(83, 273);
            this.lblInsumos.Name = "lblInsumos";
            this.lblInsumos.Size = new System.Drawing.Size(95, 29);
            this.lblInsumos.TabIndex = 9;
            this.lblInsumos.Text = "Insumos";
            // 
            // lblCombustivelUnid
            // 
            this.lblCombustivelUnid.AutoSize = true;
            this.lblCombustivelUnid.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCombustivelUnid.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblCombustivelUnid.Location = new System.Drawing.Point(274, 366);
            this.lblCombustivelUnid.Name = "lblCombustivelUnid";
            this.lblCombustivelUnid.Size = new System.Drawing.Size(75, 29);
            this.lblCombustivelUnid.TabIndex = 20;
            this.lblCombustivelUnid.Text = "$/litro";
            // 
            // lblEnergia
            // 
            this.lblEnergia.AutoSize = true;
            this.lblEnergia.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnergia.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblEnergia.Location = new System.Drawing.Point(12, 319);
            this.lblEnergia.Name = "lblEnergia";
            this.lblEnergia.Size = new System.Drawing.Size(166, 29);
            this.lblEnergia.TabIndex = 13;
            this.lblEnergia.Text = "Energia Elétrica";
            // 
            // lblEnergiaUnid
            // 
            this.lblEnergiaUnid.AutoSize = true;
            this.lblEnergiaUnid.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnergiaUnid.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblEnergiaUnid.Location = new System.Drawing.Point(274, 320);
            this.lblEnergiaUnid.Name = "lblEnergiaUnid";
            this.lblEnergiaUnid.Size = new System.Drawing.Size(79, 29);
            this.lblEnergiaUnid.TabIndex = 16;
            this.lblEnergiaUnid.Text = "$/kWh";
            // 
            // lblCombustivel
            // 
            this.lblCombustivel.AutoSize = true;
            this.lblCombustivel.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCombustivel.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblCombustivel.Location = new System.Drawing.Point(43, 365);
            this.lblCombustivel.Name = "lblCombustivel";
            this.lblCombustivel.Size = new System.Drawing.Size(135, 29);
            this.lblCombustivel.TabIndex = 17;
            this.lblCombustivel.Text = "Combustível";
            // 
            // lblInsumosUnid
            // 
            this.lblInsumosUnid.AutoSize = true;
            this.lblInsumosUnid.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsumosUnid.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblInsumosUnid.Location = new System.Drawing.Point(274, 274);
            this.lblInsumosUnid.Name = "lblInsumosUnid";
            this.lblInsumosUnid.Size = new System.Drawing.Size(42, 29);
            this.lblInsumosUnid.TabIndex = 12;
            this.lblInsumosUnid.Text = "$/t";
            // 
            // btnAtualiza
            // 
            this.btnAtualiza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAtualiza.BackColor = System.Drawing.Color.Azure;
            this.btnAtualiza.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAtualiza.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnAtualiza.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnAtualiza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtualiza.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAtualiza.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnAtualiza.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAtualiza.Location = new System.Drawing.Point(804, 636);
            this.btnAtualiza.Name = "btnAtualiza";
            this.btnAtualiza.Size = new System.Drawing.Size(276, 60);
            this.btnAtualiza.TabIndex = 22;
            this.btnAtualiza.TabStop = false;
            this.btnAtualiza.Text = "Salvar";
            this.btnAtualiza.UseVisualStyleBackColor = false;
            this.btnAtualiza.Click += new System.EventHandler(this.btnAtualiza_Click);
            this.btnAtualiza.Enter += new System.EventHandler(this.btnAtualiza_Enter);
            this.btnAtualiza.MouseEnter += new System.EventHandler(this.btnAtualiza_MouseEnter);
            this.btnAtualiza.MouseLeave += new System.EventHandler(this.btnAtualiza_MouseLeave);
            // 
            // lblLiganteUnid
            // 
            this.lblLiganteUnid.AutoSize = true;
            this.lblLiganteUnid.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiganteUnid.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblLiganteUnid.Location = new System.Drawing.Point(274, 227);
            this.lblLiganteUnid.Name = "lblLiganteUnid";
            this.lblLiganteUnid.Size = new System.Drawing.Size(42, 29);
            this.lblLiganteUnid.TabIndex = 8;
            this.lblLiganteUnid.Text = "$/t";
            // 
            // txtLigante
            // 
            this.txtLigante.BackColor = System.Drawing.Color.Azure;
            this.txtLigante.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLigante.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLigante.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtLigante.Location = new System.Drawing.Point(184, 227);
            this.txtLigante.MaxLength = 7;
            this.txtLigante.Name = "txtLigante";
            this.txtLigante.Size = new System.Drawing.Size(84, 30);
            this.txtLigante.TabIndex = 6;
            this.txtLigante.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLigante.TextChanged += new System.EventHandler(this.txtLigante_TextChanged);
            this.txtLigante.Enter += new System.EventHandler(this.txtLigante_Enter);
            this.txtLigante.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLigante_KeyPress);
            this.txtLigante.Leave += new System.EventHandler(this.txtLigante_Leave);
            // 
            // txtCapacidade
            // 
            this.txtCapacidade.BackColor = System.Drawing.Color.Azure;
            this.txtCapacidade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCapacidade.Font = new System.Drawing.Font("Calibri", 36F);
            this.txtCapacidade.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtCapacidade.Location = new System.Drawing.Point(102, 63);
            this.txtCapacidade.MaxLength = 4;
            this.txtCapacidade.Name = "txtCapacidade";
            this.txtCapacidade.Size = new System.Drawing.Size(96, 59);
            this.txtCapacidade.TabIndex = 1;
            this.txtCapacidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCapacidade.Enter += new System.EventHandler(this.txtCapacidade_Enter);
            this.txtCapacidade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCapacidade_KeyPress);
            this.txtCapacidade.Leave += new System.EventHandler(this.txtCapacidade_Leave);
            // 
            // panelExportacao
            // 
            this.panelExportacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExportacao.Controls.Add(this.lblExportacao);
            this.panelExportacao.Controls.Add(this.chkbxSelecionaTudo);
            this.panelExportacao.Controls.Add(this.btnExporta);
            this.panelExportacao.Controls.Add(this.lblIntervalo);
            this.panelExportacao.Controls.Add(this.txtDataFinal);
            this.panelExportacao.Controls.Add(this.lblA);
            this.panelExportacao.Controls.Add(this.txtDataInicial);
            this.panelExportacao.Controls.Add(this.lblFormato);
            this.panelExportacao.Controls.Add(this.radioXLS);
            this.panelExportacao.Controls.Add(this.radioCSV);
            this.panelExportacao.Controls.Add(this.panelCheckBoxCampos);
            this.panelExportacao.Location = new System.Drawing.Point(274, 60);
            this.panelExportacao.Name = "panelExportacao";
            this.panelExportacao.Padding = new System.Windows.Forms.Padding(0, 50, 0, 0);
            this.panelExportacao.Size = new System.Drawing.Size(1092, 708);
            this.panelExportacao.TabIndex = 1;
            this.panelExportacao.Visible = false;
            // 
            // lblExportacao
            // 
            this.lblExportacao.AutoSize = true;
            this.lblExportacao.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportacao.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblExportacao.Location = new System.Drawing.Point(286, 12);
            this.lblExportacao.Name = "lblExportacao";
            this.lblExportacao.Size = new System.Drawing.Size(556, 39);
            this.lblExportacao.TabIndex = 0;
            this.lblExportacao.Text = "Selecione os campos que deseja exportar";
            // 
            // chkbxSelecionaTudo
            // 
            this.chkbxSelecionaTudo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkbxSelecionaTudo.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkbxSelecionaTudo.BackColor = System.Drawing.Color.Azure;
            this.chkbxSelecionaTudo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkbxSelecionaTudo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.chkbxSelecionaTudo.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.chkbxSelecionaTudo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkbxSelecionaTudo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxSelecionaTudo.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.chkbxSelecionaTudo.Location = new System.Drawing.Point(864, 12);
            this.chkbxSelecionaTudo.Name = "chkbxSelecionaTudo";
            this.chkbxSelecionaTudo.Size = new System.Drawing.Size(210, 39);
            this.chkbxSelecionaTudo.TabIndex = 1;
            this.chkbxSelecionaTudo.TabStop = false;
            this.chkbxSelecionaTudo.Text = "Selecionar todos os campos";
            this.chkbxSelecionaTudo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSelecionaTudo.UseVisualStyleBackColor = false;
            this.chkbxSelecionaTudo.CheckedChanged += new System.EventHandler(this.chkbxSelecionaTudo_CheckedChanged);
            this.chkbxSelecionaTudo.Paint += new System.Windows.Forms.PaintEventHandler(this.chkbxSelecionaTudo_Paint);
            this.chkbxSelecionaTudo.Enter += new System.EventHandler(this.chkbxSelecionaTudo_Enter);
            this.chkbxSelecionaTudo.MouseEnter += new System.EventHandler(this.chkbxSelecionaTudo_MouseEnter);
            this.chkbxSelecionaTudo.MouseLeave += new System.EventHandler(this.chkbxSelecionaTudo_MouseLeave);
            // 
            // btnExporta
            // 
            this.btnExporta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExporta.BackColor = System.Drawing.Color.Azure;
            this.btnExporta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExporta.Enabled = false;
            this.btnExporta.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnExporta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnExporta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExporta.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExporta.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnExporta.Location = new System.Drawing.Point(804, 636);
            this.btnExporta.Name = "btnExporta";
            this.btnExporta.Size = new System.Drawing.Size(276, 60);
            this.btnExporta.TabIndex = 12;
            this.btnExporta.TabStop = false;
            this.btnExporta.Text = "Exportar";
            this.btnExporta.UseVisualStyleBackColor = false;
            this.btnExporta.Click += new System.EventHandler(this.btnExporta_Click);
            this.btnExporta.Enter += new System.EventHandler(this.btnExporta_Enter);
            this.btnExporta.MouseEnter += new System.EventHandler(this.btnExporta_MouseEnter);
            this.btnExporta.MouseLeave += new System.EventHandler(this.btnExporta_MouseLeave);
            // 
            // lblIntervalo
            // 
            this.lblIntervalo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblIntervalo.AutoSize = true;
            this.lblIntervalo.Font = new System.Drawing.Font("Calibri", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntervalo.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblIntervalo.Location = new System.Drawing.Point(508, 585);
            this.lblIntervalo.Name = "lblIntervalo";
            this.lblIntervalo.Size = new System.Drawing.Size(198, 59);
            this.lblIntervalo.TabIndex = 4;
            this.lblIntervalo.Text = "Intervalo";
            this.lblIntervalo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtDataFinal.BackColor = System.Drawing.Color.Azure;
            this.txtDataFinal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDataFinal.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataFinal.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtDataFinal.Location = new System.Drawing.Point(629, 656);
            this.txtDataFinal.Mask = "00/00/0000";
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new System.Drawing.Size(163, 40);
            this.txtDataFinal.TabIndex = 8;
            this.txtDataFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDataFinal.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtDataFinal_TypeValidationCompleted);
            this.txtDataFinal.TextChanged += new System.EventHandler(this.txtDataFinal_TextChanged);
            this.txtDataFinal.Enter += new System.EventHandler(this.txtDataFinal_Enter);
            // 
            // lblA
            // 
            this.lblA.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblA.AutoSize = true;
            this.lblA.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblA.Location = new System.Drawing.Point(591, 657);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(32, 39);
            this.lblA.TabIndex = 7;
            this.lblA.Text = "a";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtDataInicial.BackColor = System.Drawing.Color.Azure;
            this.txtDataInicial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDataInicial.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataInicial.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.txtDataInicial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDataInicial.Location = new System.Drawing.Point(422, 656);
            this.txtDataInicial.Mask = "00/00/0000";
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new System.Drawing.Size(163, 40);
            this.txtDataInicial.TabIndex = 5;
            this.txtDataInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDataInicial.ValidatingType = typeof(System.DateTime);
            this.txtDataInicial.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtDataInicial_TypeValidationCompleted);
            this.txtDataInicial.TextChanged += new System.EventHandler(this.txtDataInicial_TextChanged);
            this.txtDataInicial.Enter += new System.EventHandler(this.txtDataInicial_Enter);
            // 
            // lblFormato
            // 
            this.lblFormato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFormato.AutoSize = true;
            this.lblFormato.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormato.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblFormato.Location = new System.Drawing.Point(286, 567);
            this.lblFormato.Name = "lblFormato";
            this.lblFormato.Size = new System.Drawing.Size(129, 39);
            this.lblFormato.TabIndex = 3;
            this.lblFormato.Text = "Formato";
            this.lblFormato.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioXLS
            // 
            this.radioXLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioXLS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioXLS.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.radioXLS.Checked = true;
            this.radioXLS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioXLS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.radioXLS.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.radioXLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioXLS.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioXLS.ForeColor = System.Drawing.Color.Azure;
            this.radioXLS.Location = new System.Drawing.Point(290, 618);
            this.radioXLS.Name = "radioXLS";
            this.radioXLS.Size = new System.Drawing.Size(120, 36);
            this.radioXLS.TabIndex = 10;
            this.radioXLS.TabStop = true;
            this.radioXLS.Text = "XLS";
            this.radioXLS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioXLS.UseVisualStyleBackColor = false;
            this.radioXLS.CheckedChanged += new System.EventHandler(this.radioXLS_CheckedChanged);
            this.radioXLS.Paint += new System.Windows.Forms.PaintEventHandler(this.radioXLS_Paint);
            this.radioXLS.Enter += new System.EventHandler(this.radioXLS_Enter);
            this.radioXLS.MouseEnter += new System.EventHandler(this.radioXLS_MouseEnter);
            this.radioXLS.MouseLeave += new System.EventHandler(this.radioXLS_MouseLeave);
            // 
            // radioCSV
            // 
            this.radioCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioCSV.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioCSV.BackColor = System.Drawing.Color.Azure;
            this.radioCSV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioCSV.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.radioCSV.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.radioCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioCSV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioCSV.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.radioCSV.Location = new System.Drawing.Point(290, 660);
            this.radioCSV.Name = "radioCSV";
            this.radioCSV.Size = new System.Drawing.Size(120, 36);
            this.radioCSV.TabIndex = 11;
            this.radioCSV.Text = "CSV";
            this.radioCSV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioCSV.UseVisualStyleBackColor = false;
            this.radioCSV.CheckedChanged += new System.EventHandler(this.radioCSV_CheckedChanged);
            this.radioCSV.Paint += new System.Windows.Forms.PaintEventHandler(this.radioCSV_Paint);
            this.radioCSV.Enter += new System.EventHandler(this.radioCSV_Enter);
            this.radioCSV.MouseEnter += new System.EventHandler(this.radioCSV_MouseEnter);
            this.radioCSV.MouseLeave += new System.EventHandler(this.radioCSV_MouseLeave);
            // 
            // panelCheckBoxCampos
            // 
            this.panelCheckBoxCampos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCheckBoxCampos.Location = new System.Drawing.Point(274, 63);
            this.panelCheckBoxCampos.Name = "panelCheckBoxCampos";
            this.panelCheckBoxCampos.Size = new System.Drawing.Size(818, 492);
            this.panelCheckBoxCampos.TabIndex = 2;
            // 
            // panelRelatorios
            // 
            this.panelRelatorios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRelatorios.BackColor = System.Drawing.Color.Azure;
            this.panelRelatorios.Controls.Add(this.lblRelatorios);
            this.panelRelatorios.Controls.Add(this.panelBotoesRelatorios);
            this.panelRelatorios.Location = new System.Drawing.Point(274, 60);
            this.panelRelatorios.Name = "panelRelatorios";
            this.panelRelatorios.Size = new System.Drawing.Size(1092, 708);
            this.panelRelatorios.TabIndex = 0;
            // 
            // lblRelatorios
            // 
            this.lblRelatorios.AutoSize = true;
            this.lblRelatorios.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRelatorios.ForeColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.lblRelatorios.Location = new System.Drawing.Point(12, 12);
            this.lblRelatorios.Name = "lblRelatorios";
            this.lblRelatorios.Size = new System.Drawing.Size(508, 39);
            this.lblRelatorios.TabIndex = 0;
            this.lblRelatorios.Text = "Selecione o relatório que deseja gerar";
            // 
            // panelBotoesRelatorios
            // 
            this.panelBotoesRelatorios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBotoesRelatorios.BackColor = System.Drawing.Color.Azure;
            this.panelBotoesRelatorios.Location = new System.Drawing.Point(0, 63);
            this.panelBotoesRelatorios.Name = "panelBotoesRelatorios";
            this.panelBotoesRelatorios.Size = new System.Drawing.Size(1092, 645);
            this.panelBotoesRelatorios.TabIndex = 1;
            // 
            // panelExportando
            // 
            this.panelExportando.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelExportando.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.panelExportando.Controls.Add(this.btnCancela);
            this.panelExportando.Controls.Add(this.prgExportacao);
            this.panelExportando.Controls.Add(this.lblExportando);
            this.panelExportando.Location = new System.Drawing.Point(805, 303);
            this.panelExportando.Name = "panelExportando";
            this.panelExportando.Size = new System.Drawing.Size(303, 161);
            this.panelExportando.TabIndex = 2;
            this.panelExportando.Visible = false;
            // 
            // btnCancela
            // 
            this.btnCancela.BackColor = System.Drawing.Color.FromArgb(35, 91, 123);
            this.btnCancela.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancela.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancela.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancela.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancela.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancela.ForeColor = System.Drawing.Color.White;
            this.btnCancela.Location = new System.Drawing.Point(79, 107);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(144, 42);
            this.btnCancela.TabIndex = 2;
            this.btnCancela.TabStop = false;
            this.btnCancela.Text = "Cancelar";
            this.btnCancela.UseVisualStyleBackColor = false;
            this.btnCancela.Click += new System.EventHandler(this.btnCancela_Click);
            this.btnCancela.Enter += new System.EventHandler(this.btnCancela_Enter);
            this.btnCancela.MouseEnter += new System.EventHandler(this.btnCancela_MouseEnter);
            this.btnCancela.MouseLeave += new System.EventHandler(this.btnCancela_MouseLeave);
            // 
            // prgExportacao
            // 
            this.prgExportacao.ForeColor = System.Drawing.Color.FromArgb(100, 200, 250);
            this.prgExportacao.Location = new System.Drawing.Point(12, 63);
            this.prgExportacao.Name = "prgExportacao";
            this.prgExportacao.Size = new System.Drawing.Size(279, 32);
            this.prgExportacao.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgExportacao.TabIndex = 1;
            // 
            // lblExportando
            // 
            this.lblExportando.AutoSize = true;
            this.lblExportando.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportando.ForeColor = System.Drawing.Color.White;
            this.lblExportando.Location = new System.Drawing.Point(12, 12);
            this.lblExportando.Name = "lblExportando";
            this.lblExportando.Size = new System.Drawing.Size(279, 39);
            this.lblExportando.TabIndex = 0;
            this.lblExportando.Text = "Exportando dados...";
            // 
            // timerProgresso
            // 
            this.timerProgresso.Tick += new System.EventHandler(this.timerProgresso_Tick);
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.panelCarrega);
            this.Controls.Add(this.panelExportando);
            this.Controls.Add(this.panelPrincipal);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(1382, 807);
            this.Name = "Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MX Desk";
            this.Activated += new System.EventHandler(this.Principal_Activated);
            this.Load += new System.EventHandler(this.Principal_Load);
            this.Shown += new System.EventHandler(this.Principal_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Principal_KeyPress);
            this.Resize += new System.EventHandler(this.Principal_Resize);
            this.panelInfo.ResumeLayout(false);
            this.panelCarrega.ResumeLayout(false);
            this.panelCarrega.PerformLayout();
            this.panelReconecta.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.panelMenu.ResumeLayout(false);
            this.panelMXCore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMXCore)).EndInit();
            this.panelConfig.ResumeLayout(false);
            this.panelConfig.PerformLayout();
            this.panelExportacao.ResumeLayout(false);
            this.panelExportacao.PerformLayout();
            this.panelRelatorios.ResumeLayout(false);
            this.panelRelatorios.PerformLayout();
            this.panelExportando.ResumeLayout(false);
            this.panelExportando.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timerCarrega;
        private System.Windows.Forms.FlowLayoutPanel panelUsinas;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Button btnDesloga;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblEmpresa;
        private System.Windows.Forms.Panel panelCarrega;
        private System.Windows.Forms.Label lblCarrega;
        private System.Windows.Forms.Panel panelPrincipal;
        private LabelRadioButton btnExportacao;
        private LabelRadioButton btnRelatorios;
        private System.Windows.Forms.Panel panelExportacao;
        private System.Windows.Forms.Button btnExporta;
        private System.Windows.Forms.MaskedTextBox txtDataFinal;
        private System.Windows.Forms.MaskedTextBox txtDataInicial;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.Label lblIntervalo;
        private System.Windows.Forms.Label lblExportacao;
        private System.Windows.Forms.RadioButton radioXLS;
        private System.Windows.Forms.RadioButton radioCSV;
        private System.Windows.Forms.Label lblFormato;
        private System.Windows.Forms.Label lblRelatorios;
        private System.Windows.Forms.Panel panelExportando;
        private System.Windows.Forms.Label lblExportando;
        private System.Windows.Forms.ProgressBar prgExportacao;
        private System.Windows.Forms.Timer timerProgresso;
        private System.Windows.Forms.CheckBox chkbxSelecionaTudo;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelRelatorios;
        private System.Windows.Forms.Panel panelBotoesRelatorios;
        private System.Windows.Forms.Panel panelCheckBoxCampos;
        private System.Windows.Forms.Panel panelMXCore;
        private System.Windows.Forms.PictureBox picMXCore;
        private System.Windows.Forms.Button btnCancela;
        private System.Windows.Forms.Panel panelReconecta;
        private System.Windows.Forms.Button btnReconecta;
        private System.Windows.Forms.Label lblReconecta;
        private LabelRadioButton btnConfig;
        private System.Windows.Forms.Panel panelConfig;
        private System.Windows.Forms.Label lblCustos;
        private System.Windows.Forms.TextBox txtCombustivel;
        private System.Windows.Forms.TextBox txtEnergia;
        private System.Windows.Forms.Label lblLigante;
        private System.Windows.Forms.TextBox txtInsumos;
        private System.Windows.Forms.Label lblInsumos;
        private System.Windows.Forms.Label lblCombustivelUnid;
        private System.Windows.Forms.Label lblEnergia;
        private System.Windows.Forms.Label lblEnergiaUnid;
        private System.Windows.Forms.Label lblCombustivel;
        private System.Windows.Forms.Label lblInsumosUnid;
        private System.Windows.Forms.Button btnAtualiza;
        private System.Windows.Forms.Label lblLiganteUnid;
        private System.Windows.Forms.TextBox txtLigante;
        private System.Windows.Forms.Label lblConfigStatus;
        private System.Windows.Forms.Button btnRetorna;
        private System.Windows.Forms.Label lblCapacidadeUnid;
        private System.Windows.Forms.TextBox txtCapacidade;
        private System.Windows.Forms.Label lblCapacidade;
        private System.Windows.Forms.Label lblPontinho3;
        private System.Windows.Forms.Label lblPontinho2;
        private System.Windows.Forms.Label lblPontinho1;
        private System.Windows.Forms.Panel panelCapacidade;
        private System.Windows.Forms.Panel panelLigante;
        private System.Windows.Forms.Panel panelCombustivel;
        private System.Windows.Forms.Panel panelEnergia;
        private System.Windows.Forms.Panel panelInsumos;
    }
}
