namespace Gerenciador
{
    partial class frmGerenciador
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerenciador));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lnk01 = new System.Windows.Forms.LinkLabel();
            this.lnk02 = new System.Windows.Forms.LinkLabel();
            this.lnk03 = new System.Windows.Forms.LinkLabel();
            this.lnk04 = new System.Windows.Forms.LinkLabel();
            this.lnk05 = new System.Windows.Forms.LinkLabel();
            this.btnLnk01 = new System.Windows.Forms.Button();
            this.btnLnk02 = new System.Windows.Forms.Button();
            this.btnLnk03 = new System.Windows.Forms.Button();
            this.btnLnk04 = new System.Windows.Forms.Button();
            this.btnLnk05 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Bem vindo ao gerenciador de instalação Ixveria.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(476, 58);
            this.label2.TabIndex = 2;
            this.label2.Text = "{0}";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(15, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(221, 59);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(-7, -7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(548, 96);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(383, 314);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 33);
            this.button1.TabIndex = 100;
            this.button1.Text = "&Sair";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(236, 314);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(141, 33);
            this.button2.TabIndex = 5;
            this.button2.Text = "&Avançar >>";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 285);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(476, 23);
            this.progressBar.TabIndex = 6;
            this.progressBar.Visible = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 269);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(476, 42);
            this.lblMsg.TabIndex = 7;
            this.lblMsg.Text = "{0}";
            this.lblMsg.Visible = false;
            // 
            // lnk01
            // 
            this.lnk01.AutoSize = true;
            this.lnk01.LinkColor = System.Drawing.Color.Blue;
            this.lnk01.Location = new System.Drawing.Point(9, 183);
            this.lnk01.Name = "lnk01";
            this.lnk01.Size = new System.Drawing.Size(19, 13);
            this.lnk01.TabIndex = 8;
            this.lnk01.TabStop = true;
            this.lnk01.Text = "1. ";
            this.lnk01.Visible = false;
            this.lnk01.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk01_LinkClicked);
            // 
            // lnk02
            // 
            this.lnk02.AutoSize = true;
            this.lnk02.LinkColor = System.Drawing.Color.Blue;
            this.lnk02.Location = new System.Drawing.Point(9, 201);
            this.lnk02.Name = "lnk02";
            this.lnk02.Size = new System.Drawing.Size(19, 13);
            this.lnk02.TabIndex = 9;
            this.lnk02.TabStop = true;
            this.lnk02.Text = "2. ";
            this.lnk02.Visible = false;
            this.lnk02.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk02_LinkClicked);
            // 
            // lnk03
            // 
            this.lnk03.AutoSize = true;
            this.lnk03.LinkColor = System.Drawing.Color.Blue;
            this.lnk03.Location = new System.Drawing.Point(9, 219);
            this.lnk03.Name = "lnk03";
            this.lnk03.Size = new System.Drawing.Size(19, 13);
            this.lnk03.TabIndex = 10;
            this.lnk03.TabStop = true;
            this.lnk03.Text = "3. ";
            this.lnk03.Visible = false;
            this.lnk03.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk03_LinkClicked);
            // 
            // lnk04
            // 
            this.lnk04.AutoSize = true;
            this.lnk04.LinkColor = System.Drawing.Color.Blue;
            this.lnk04.Location = new System.Drawing.Point(9, 237);
            this.lnk04.Name = "lnk04";
            this.lnk04.Size = new System.Drawing.Size(19, 13);
            this.lnk04.TabIndex = 11;
            this.lnk04.TabStop = true;
            this.lnk04.Text = "4. ";
            this.lnk04.Visible = false;
            this.lnk04.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk04_LinkClicked);
            // 
            // lnk05
            // 
            this.lnk05.AutoSize = true;
            this.lnk05.LinkColor = System.Drawing.Color.Blue;
            this.lnk05.Location = new System.Drawing.Point(9, 257);
            this.lnk05.Name = "lnk05";
            this.lnk05.Size = new System.Drawing.Size(19, 13);
            this.lnk05.TabIndex = 12;
            this.lnk05.TabStop = true;
            this.lnk05.Text = "5. ";
            this.lnk05.Visible = false;
            this.lnk05.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk05_LinkClicked);
            // 
            // btnLnk01
            // 
            this.btnLnk01.Location = new System.Drawing.Point(62, 173);
            this.btnLnk01.Name = "btnLnk01";
            this.btnLnk01.Size = new System.Drawing.Size(45, 33);
            this.btnLnk01.TabIndex = 13;
            this.btnLnk01.Text = "&Avançar >>";
            this.btnLnk01.UseVisualStyleBackColor = true;
            this.btnLnk01.Visible = false;
            this.btnLnk01.Click += new System.EventHandler(this.btnLnk01_Click);
            // 
            // btnLnk02
            // 
            this.btnLnk02.Location = new System.Drawing.Point(113, 173);
            this.btnLnk02.Name = "btnLnk02";
            this.btnLnk02.Size = new System.Drawing.Size(45, 33);
            this.btnLnk02.TabIndex = 14;
            this.btnLnk02.Text = "&Avançar >>";
            this.btnLnk02.UseVisualStyleBackColor = true;
            this.btnLnk02.Visible = false;
            this.btnLnk02.Click += new System.EventHandler(this.btnLnk02_Click);
            // 
            // btnLnk03
            // 
            this.btnLnk03.Location = new System.Drawing.Point(164, 173);
            this.btnLnk03.Name = "btnLnk03";
            this.btnLnk03.Size = new System.Drawing.Size(45, 33);
            this.btnLnk03.TabIndex = 15;
            this.btnLnk03.Text = "&Avançar >>";
            this.btnLnk03.UseVisualStyleBackColor = true;
            this.btnLnk03.Visible = false;
            this.btnLnk03.Click += new System.EventHandler(this.btnLnk03_Click);
            // 
            // btnLnk04
            // 
            this.btnLnk04.Location = new System.Drawing.Point(215, 173);
            this.btnLnk04.Name = "btnLnk04";
            this.btnLnk04.Size = new System.Drawing.Size(45, 33);
            this.btnLnk04.TabIndex = 16;
            this.btnLnk04.Text = "&Avançar >>";
            this.btnLnk04.UseVisualStyleBackColor = true;
            this.btnLnk04.Visible = false;
            this.btnLnk04.Click += new System.EventHandler(this.btnLnk04_Click);
            // 
            // btnLnk05
            // 
            this.btnLnk05.Location = new System.Drawing.Point(266, 173);
            this.btnLnk05.Name = "btnLnk05";
            this.btnLnk05.Size = new System.Drawing.Size(45, 33);
            this.btnLnk05.TabIndex = 17;
            this.btnLnk05.Text = "&Avançar >>";
            this.btnLnk05.UseVisualStyleBackColor = true;
            this.btnLnk05.Visible = false;
            this.btnLnk05.Click += new System.EventHandler(this.btnLnk05_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmGerenciador
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(500, 359);
            this.Controls.Add(this.btnLnk05);
            this.Controls.Add(this.btnLnk04);
            this.Controls.Add(this.btnLnk03);
            this.Controls.Add(this.btnLnk02);
            this.Controls.Add(this.btnLnk01);
            this.Controls.Add(this.lnk05);
            this.Controls.Add(this.lnk04);
            this.Controls.Add(this.lnk03);
            this.Controls.Add(this.lnk02);
            this.Controls.Add(this.lnk01);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmGerenciador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciador de Instalação Ixveria";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGerenciador_FormClosing);
            this.Load += new System.EventHandler(this.frmGerenciador_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.LinkLabel lnk01;
        private System.Windows.Forms.LinkLabel lnk02;
        private System.Windows.Forms.LinkLabel lnk03;
        private System.Windows.Forms.LinkLabel lnk04;
        private System.Windows.Forms.LinkLabel lnk05;
        private System.Windows.Forms.Button btnLnk01;
        private System.Windows.Forms.Button btnLnk02;
        private System.Windows.Forms.Button btnLnk03;
        private System.Windows.Forms.Button btnLnk04;
        private System.Windows.Forms.Button btnLnk05;
        private System.Windows.Forms.Timer timer1;
    }
}
