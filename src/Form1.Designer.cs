using System.ComponentModel;

namespace TxtCsvSerchCOM
    {
    public partial class Form1 
        {

        private System.ComponentModel.IContainer components = null;

        //Form は、dispose をオーバーライドしてコンポーネント一覧を消去します。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //MEMO: 以下のプロシージャは、Windowsフォーム デザイナで必要です。
        //Windows Form Designer を使って変更してください。
        //コード エディタを使って変更しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.labelComent = new System.Windows.Forms.Label();
            this.labelColSu = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイル読込ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.テキスト書出しToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.テキスト書出しAND条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.テキスト書出しOR条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.テキスト書出しAND条件ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.検索出力行方向OR条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データ操作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条件クリアToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textRow = new System.Windows.Forms.ToolStripTextBox();
            this.filelabel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker4 = new System.ComponentModel.BackgroundWorker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.kensakBox = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(9, 532);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(386, 12);
            this.ProgressBar1.TabIndex = 40;
            this.ProgressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.Ivory;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(6, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 368);
            this.panel1.TabIndex = 23;
            this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel1_Scroll);
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(191, 65);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(492, 229);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // labelComent
            // 
            this.labelComent.BackColor = System.Drawing.Color.White;
            this.labelComent.Font = new System.Drawing.Font("HGS創英角ﾎﾟｯﾌﾟ体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelComent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labelComent.Location = new System.Drawing.Point(510, 4);
            this.labelComent.Name = "labelComent";
            this.labelComent.Size = new System.Drawing.Size(270, 20);
            this.labelComent.TabIndex = 30;
            this.labelComent.Text = "　";
            // 
            // labelColSu
            // 
            this.labelColSu.Location = new System.Drawing.Point(985, 4);
            this.labelColSu.Name = "labelColSu";
            this.labelColSu.Size = new System.Drawing.Size(15, 20);
            this.labelColSu.TabIndex = 24;
            this.labelColSu.Text = "  ";
            this.labelColSu.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(6, 401);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1025, 118);
            this.panel2.TabIndex = 26;
            this.panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel2_Scroll);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.MidnightBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.データ操作ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.textRow});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 29);
            this.menuStrip1.TabIndex = 32;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル読込ToolStripMenuItem,
            this.テキスト書出しToolStripMenuItem,
            this.テキスト書出しAND条件ToolStripMenuItem,
            this.テキスト書出しOR条件ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.テキスト書出しAND条件ToolStripMenuItem1,
            this.検索出力行方向OR条件ToolStripMenuItem});
            this.toolStripMenuItem1.Font = new System.Drawing.Font("HGS創英角ﾎﾟｯﾌﾟ体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Orange;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(89, 25);
            this.toolStripMenuItem1.Text = "ファイル操作";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ファイル読込ToolStripMenuItem
            // 
            this.ファイル読込ToolStripMenuItem.ForeColor = System.Drawing.Color.DarkRed;
            this.ファイル読込ToolStripMenuItem.Name = "ファイル読込ToolStripMenuItem";
            this.ファイル読込ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ファイル読込ToolStripMenuItem.Text = "ファイル読込";
            this.ファイル読込ToolStripMenuItem.Click += new System.EventHandler(this.ファイル読込ToolStripMenuItem_Click);
            // 
            // テキスト書出しToolStripMenuItem
            // 
            this.テキスト書出しToolStripMenuItem.ForeColor = System.Drawing.Color.IndianRed;
            this.テキスト書出しToolStripMenuItem.Name = "テキスト書出しToolStripMenuItem";
            this.テキスト書出しToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.テキスト書出しToolStripMenuItem.Text = " ";
            // 
            // テキスト書出しAND条件ToolStripMenuItem
            // 
            this.テキスト書出しAND条件ToolStripMenuItem.ForeColor = System.Drawing.Color.Sienna;
            this.テキスト書出しAND条件ToolStripMenuItem.Name = "テキスト書出しAND条件ToolStripMenuItem";
            this.テキスト書出しAND条件ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.テキスト書出しAND条件ToolStripMenuItem.Text = "検索出力[行列](AND条件)";
            this.テキスト書出しAND条件ToolStripMenuItem.Click += new System.EventHandler(this.テキスト書出しAND条件ToolStripMenuItem_Click);
            // 
            // テキスト書出しOR条件ToolStripMenuItem
            // 
            this.テキスト書出しOR条件ToolStripMenuItem.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.テキスト書出しOR条件ToolStripMenuItem.Name = "テキスト書出しOR条件ToolStripMenuItem";
            this.テキスト書出しOR条件ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.テキスト書出しOR条件ToolStripMenuItem.Text = "検索出力[行列](OR条件)";
            this.テキスト書出しOR条件ToolStripMenuItem.Click += new System.EventHandler(this.テキスト書出しOR条件ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem4.Text = " ";
            // 
            // テキスト書出しAND条件ToolStripMenuItem1
            // 
            this.テキスト書出しAND条件ToolStripMenuItem1.ForeColor = System.Drawing.Color.Sienna;
            this.テキスト書出しAND条件ToolStripMenuItem1.Name = "テキスト書出しAND条件ToolStripMenuItem1";
            this.テキスト書出しAND条件ToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
            this.テキスト書出しAND条件ToolStripMenuItem1.Text = "検索出力[行方向](AND条件)";
            this.テキスト書出しAND条件ToolStripMenuItem1.Click += new System.EventHandler(this.テキスト書出しAND条件ToolStripMenuItem1_Click);
            // 
            // 検索出力行方向OR条件ToolStripMenuItem
            // 
            this.検索出力行方向OR条件ToolStripMenuItem.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.検索出力行方向OR条件ToolStripMenuItem.Name = "検索出力行方向OR条件ToolStripMenuItem";
            this.検索出力行方向OR条件ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.検索出力行方向OR条件ToolStripMenuItem.Text = "検索出力[行方向](OR条件)";
            this.検索出力行方向OR条件ToolStripMenuItem.Click += new System.EventHandler(this.検索出力行方向OR条件ToolStripMenuItem_Click);
            // 
            // データ操作ToolStripMenuItem
            // 
            this.データ操作ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.条件クリアToolStripMenuItem});
            this.データ操作ToolStripMenuItem.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.データ操作ToolStripMenuItem.ForeColor = System.Drawing.Color.Orange;
            this.データ操作ToolStripMenuItem.Name = "データ操作ToolStripMenuItem";
            this.データ操作ToolStripMenuItem.Size = new System.Drawing.Size(77, 25);
            this.データ操作ToolStripMenuItem.Text = "データ操作";
            this.データ操作ToolStripMenuItem.Click += new System.EventHandler(this.データ操作ToolStripMenuItem_Click);
            // 
            // 条件クリアToolStripMenuItem
            // 
            this.条件クリアToolStripMenuItem.ForeColor = System.Drawing.Color.DarkRed;
            this.条件クリアToolStripMenuItem.Name = "条件クリアToolStripMenuItem";
            this.条件クリアToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.条件クリアToolStripMenuItem.Text = "条件ALL削除";
            this.条件クリアToolStripMenuItem.Click += new System.EventHandler(this.条件クリアToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存ToolStripMenuItem});
            this.toolStripMenuItem2.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Orange;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(77, 25);
            this.toolStripMenuItem2.Text = "基準行番号";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.ForeColor = System.Drawing.Color.DarkRed;
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // textRow
            // 
            this.textRow.BackColor = System.Drawing.Color.Lavender;
            this.textRow.Name = "textRow";
            this.textRow.Size = new System.Drawing.Size(30, 25);
            this.textRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textRow_KeyPress);
            // 
            // filelabel
            // 
            this.filelabel.Enabled = false;
            this.filelabel.Location = new System.Drawing.Point(300, 4);
            this.filelabel.Name = "filelabel";
            this.filelabel.Size = new System.Drawing.Size(204, 19);
            this.filelabel.TabIndex = 33;
            this.filelabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.filelabel.TextChanged += new System.EventHandler(this.filelabel_TextChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(6, 523);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(996, 23);
            this.label3.TabIndex = 32;
            this.label3.Text = "ver1.2      ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            // 
            // backgroundWorker4
            // 
            this.backgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker4_DoWork);
            this.backgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker4_RunWorkerCompleted);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBox1.Location = new System.Drawing.Point(786, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(86, 19);
            this.checkBox1.TabIndex = 41;
            this.checkBox1.Text = "項目出力";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.White;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(401, 523);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(34, 28);
            this.PictureBox1.TabIndex = 43;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Visible = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Gainsboro;
            this.button2.Font = new System.Drawing.Font("HGP創英角ﾎﾟｯﾌﾟ体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.Color.Maroon;
            this.button2.Location = new System.Drawing.Point(878, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(71, 22);
            this.button2.TabIndex = 30;
            this.button2.Text = "製品登録";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.MidnightBlue;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(950, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(29, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.kensakBox);
            this.panel3.Location = new System.Drawing.Point(575, 523);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(221, 26);
            this.panel3.TabIndex = 44;
            this.panel3.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(163, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(49, 20);
            this.button1.TabIndex = 1;
            this.button1.Text = "検索";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // kensakBox
            // 
            this.kensakBox.Location = new System.Drawing.Point(3, 2);
            this.kensakBox.Name = "kensakBox";
            this.kensakBox.Size = new System.Drawing.Size(154, 19);
            this.kensakBox.TabIndex = 0;
            this.kensakBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kensakBox_KeyDown);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1000, 546);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.filelabel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelComent);
            this.Controls.Add(this.labelColSu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Tx_reader_評価版";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panel1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.ProgressBar ProgressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelColSu;
        internal System.Windows.Forms.Label labelComent;
        private System.Windows.Forms.Panel panel2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.ToolStripMenuItem データ操作ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 条件クリアToolStripMenuItem;
        internal System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ファイル読込ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem テキスト書出しToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem テキスト書出しAND条件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem テキスト書出しOR条件ToolStripMenuItem;
        private System.Windows.Forms.TextBox filelabel;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripTextBox textRow;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox kensakBox;
        private System.Windows.Forms.ToolStripMenuItem テキスト書出しAND条件ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 検索出力行方向OR条件ToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorker4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }

    }
