namespace TelopEditor2
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.NewFile = new System.Windows.Forms.Button();
            this.OpenFile = new System.Windows.Forms.Button();
            this.SaveFile = new System.Windows.Forms.Button();
            this.SaveFileAdd = new System.Windows.Forms.Button();
            this.Option = new System.Windows.Forms.Button();
            this.About = new System.Windows.Forms.Button();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.CloseFile = new System.Windows.Forms.Button();
            this.Destroy = new System.Windows.Forms.Button();
            this.menuReplace = new System.Windows.Forms.Button();
            this.menuFind = new System.Windows.Forms.Button();
            this.cmbBxSymbl = new System.Windows.Forms.ComboBox();
            this.labelSymbl = new System.Windows.Forms.Label();
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.media = new System.Windows.Forms.Button();
            this.openMediaDlg = new System.Windows.Forms.OpenFileDialog();
            this.wmpdd = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AllowDrop = true;
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(392, 499);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox1_DragDrop);
            this.textBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox1_DragEnter);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // NewFile
            // 
            this.NewFile.Location = new System.Drawing.Point(398, 5);
            this.NewFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NewFile.Name = "NewFile";
            this.NewFile.Size = new System.Drawing.Size(80, 30);
            this.NewFile.TabIndex = 1;
            this.NewFile.Text = "新規作成";
            this.NewFile.UseVisualStyleBackColor = true;
            this.NewFile.Click += new System.EventHandler(this.NewFile_Click);
            this.NewFile.MouseEnter += new System.EventHandler(this.NewFile_MouseEnter);
            // 
            // OpenFile
            // 
            this.OpenFile.Location = new System.Drawing.Point(483, 5);
            this.OpenFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OpenFile.Name = "OpenFile";
            this.OpenFile.Size = new System.Drawing.Size(80, 30);
            this.OpenFile.TabIndex = 2;
            this.OpenFile.Text = "開く";
            this.OpenFile.UseVisualStyleBackColor = true;
            this.OpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            this.OpenFile.MouseEnter += new System.EventHandler(this.OpenFile_MouseEnter);
            // 
            // SaveFile
            // 
            this.SaveFile.Location = new System.Drawing.Point(655, 5);
            this.SaveFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SaveFile.Name = "SaveFile";
            this.SaveFile.Size = new System.Drawing.Size(80, 30);
            this.SaveFile.TabIndex = 3;
            this.SaveFile.Text = "上書き保存";
            this.SaveFile.UseVisualStyleBackColor = true;
            this.SaveFile.Click += new System.EventHandler(this.SaveFile_Click);
            this.SaveFile.MouseEnter += new System.EventHandler(this.SaveFile_MouseEnter);
            // 
            // SaveFileAdd
            // 
            this.SaveFileAdd.Location = new System.Drawing.Point(741, 5);
            this.SaveFileAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SaveFileAdd.Name = "SaveFileAdd";
            this.SaveFileAdd.Size = new System.Drawing.Size(120, 30);
            this.SaveFileAdd.TabIndex = 4;
            this.SaveFileAdd.Text = "名前を付けて保存";
            this.SaveFileAdd.UseVisualStyleBackColor = true;
            this.SaveFileAdd.Click += new System.EventHandler(this.SaveFileAdd_Click);
            this.SaveFileAdd.MouseEnter += new System.EventHandler(this.SaveFileAdd_MouseEnter);
            // 
            // Option
            // 
            this.Option.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Option.Location = new System.Drawing.Point(697, 469);
            this.Option.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Option.Name = "Option";
            this.Option.Size = new System.Drawing.Size(60, 30);
            this.Option.TabIndex = 5;
            this.Option.Text = "設定";
            this.Option.UseVisualStyleBackColor = true;
            this.Option.Click += new System.EventHandler(this.Option_Click);
            this.Option.MouseEnter += new System.EventHandler(this.Option_MouseEnter);
            // 
            // About
            // 
            this.About.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.About.Location = new System.Drawing.Point(763, 469);
            this.About.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.About.Name = "About";
            this.About.Size = new System.Drawing.Size(80, 30);
            this.About.TabIndex = 6;
            this.About.Text = "説明と詳細";
            this.About.UseVisualStyleBackColor = true;
            this.About.Click += new System.EventHandler(this.About_Click);
            this.About.MouseEnter += new System.EventHandler(this.About_MouseEnter);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.Filter = "テキストファイル (*.txt)|*.txt|C# ソース(*.cs)|*.cs|全てのファイル (*.*)|*.*";
            this.saveFileDlg.Title = "名前を付けて保存";
            this.saveFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDlg_FileOk);
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "テキストファイル|*.txt|csファイル|*.cs|vbファイル|*.vb|htmファイル|*.htm|htmlファイル|*.html|xmlファイル|*.xml|csvファイル|*.csv|jsファイル|*.js|vbsファイル|*.vbs|wshファイル|*.wsh|すべてのファイル|*.*";
            this.openFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDlg_FileOk);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 503);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(956, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusLabel1.Text = "こんにちわ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // CloseFile
            // 
            this.CloseFile.Location = new System.Drawing.Point(569, 5);
            this.CloseFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CloseFile.Name = "CloseFile";
            this.CloseFile.Size = new System.Drawing.Size(80, 30);
            this.CloseFile.TabIndex = 8;
            this.CloseFile.Text = "とじる";
            this.CloseFile.UseVisualStyleBackColor = true;
            this.CloseFile.Click += new System.EventHandler(this.CloseFile_Click);
            this.CloseFile.MouseEnter += new System.EventHandler(this.CloseFile_MouseEnter);
            // 
            // Destroy
            // 
            this.Destroy.Location = new System.Drawing.Point(867, 5);
            this.Destroy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Destroy.Name = "Destroy";
            this.Destroy.Size = new System.Drawing.Size(80, 30);
            this.Destroy.TabIndex = 9;
            this.Destroy.Text = "破棄";
            this.Destroy.UseVisualStyleBackColor = true;
            this.Destroy.Click += new System.EventHandler(this.Destroy_Click);
            this.Destroy.MouseEnter += new System.EventHandler(this.Destroy_MouseEnter);
            // 
            // menuReplace
            // 
            this.menuReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.menuReplace.Location = new System.Drawing.Point(631, 469);
            this.menuReplace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.menuReplace.Name = "menuReplace";
            this.menuReplace.Size = new System.Drawing.Size(60, 30);
            this.menuReplace.TabIndex = 10;
            this.menuReplace.Text = "置換";
            this.menuReplace.UseVisualStyleBackColor = true;
            this.menuReplace.Click += new System.EventHandler(this.menuReplace_Click);
            this.menuReplace.MouseEnter += new System.EventHandler(this.menuReplace_MouseEnter);
            // 
            // menuFind
            // 
            this.menuFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.menuFind.Location = new System.Drawing.Point(565, 469);
            this.menuFind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.menuFind.Name = "menuFind";
            this.menuFind.Size = new System.Drawing.Size(60, 30);
            this.menuFind.TabIndex = 11;
            this.menuFind.Text = "検索";
            this.menuFind.UseVisualStyleBackColor = true;
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            this.menuFind.MouseEnter += new System.EventHandler(this.menuFind_MouseEnter);
            // 
            // cmbBxSymbl
            // 
            this.cmbBxSymbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBxSymbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSymbl.DropDownWidth = 100;
            this.cmbBxSymbl.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBxSymbl.FormattingEnabled = true;
            this.cmbBxSymbl.Location = new System.Drawing.Point(466, 469);
            this.cmbBxSymbl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBxSymbl.Name = "cmbBxSymbl";
            this.cmbBxSymbl.Size = new System.Drawing.Size(93, 27);
            this.cmbBxSymbl.TabIndex = 12;
            this.cmbBxSymbl.SelectedIndexChanged += new System.EventHandler(this.cmbBxSymbl_SelectedIndexChanged);
            this.cmbBxSymbl.MouseEnter += new System.EventHandler(this.cmbBxSymbl_MouseEnter);
            // 
            // labelSymbl
            // 
            this.labelSymbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSymbl.AutoSize = true;
            this.labelSymbl.Location = new System.Drawing.Point(405, 476);
            this.labelSymbl.Name = "labelSymbl";
            this.labelSymbl.Size = new System.Drawing.Size(55, 15);
            this.labelSymbl.TabIndex = 13;
            this.labelSymbl.Text = "記号入力";
            this.labelSymbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSymbl.MouseEnter += new System.EventHandler(this.labelSymbl_MouseEnter);
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.AllowDrop = true;
            this.axWindowsMediaPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(398, 43);
            this.axWindowsMediaPlayer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer.OcxState")));
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(546, 379);
            this.axWindowsMediaPlayer.TabIndex = 14;
            // 
            // media
            // 
            this.media.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.media.Location = new System.Drawing.Point(849, 469);
            this.media.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.media.Name = "media";
            this.media.Size = new System.Drawing.Size(100, 30);
            this.media.TabIndex = 15;
            this.media.Text = "動画・音声を開く";
            this.media.UseVisualStyleBackColor = true;
            this.media.Click += new System.EventHandler(this.media_Click);
            this.media.MouseEnter += new System.EventHandler(this.media_MouseEnter);
            // 
            // openMediaDlg
            // 
            this.openMediaDlg.Filter = "mp4ファイル|*.mp4|wavファイル|*.wav|mpgファイル|*.mpg|mp3ファイル|*.mp3|すべてのファイル|*.*|aviファイル|*.avi|mpegファイル|*.mpeg|movファイル|*.mov|wmvファイル|*.wmv|m4aファイル|*.m4a|cdaファイル|*.cda|flacファイル|*.flac|wmaファイル|*.wma|aifファイル|*.aif";
            this.openMediaDlg.FileOk += new System.ComponentModel.CancelEventHandler(this.openMediaDlg_FileOk);
            // 
            // wmpdd
            // 
            this.wmpdd.AllowDrop = true;
            this.wmpdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wmpdd.BackColor = System.Drawing.SystemColors.Control;
            this.wmpdd.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wmpdd.Location = new System.Drawing.Point(398, 426);
            this.wmpdd.Name = "wmpdd";
            this.wmpdd.Size = new System.Drawing.Size(546, 39);
            this.wmpdd.TabIndex = 0;
            this.wmpdd.Text = "メディアファイルをここにドラッグアンドドロップしても開くことが出来ますよ";
            this.wmpdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wmpdd.DragDrop += new System.Windows.Forms.DragEventHandler(this.wmpdd_DragDrop);
            this.wmpdd.DragEnter += new System.Windows.Forms.DragEventHandler(this.wmpdd_DragEnter);
            this.wmpdd.DragLeave += new System.EventHandler(this.wmpdd_DragLeave);
            this.wmpdd.MouseEnter += new System.EventHandler(this.wmpdd_MouseEnter);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(956, 525);
            this.Controls.Add(this.wmpdd);
            this.Controls.Add(this.media);
            this.Controls.Add(this.axWindowsMediaPlayer);
            this.Controls.Add(this.labelSymbl);
            this.Controls.Add(this.cmbBxSymbl);
            this.Controls.Add(this.menuFind);
            this.Controls.Add(this.menuReplace);
            this.Controls.Add(this.Destroy);
            this.Controls.Add(this.CloseFile);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.About);
            this.Controls.Add(this.Option);
            this.Controls.Add(this.SaveFileAdd);
            this.Controls.Add(this.SaveFile);
            this.Controls.Add(this.OpenFile);
            this.Controls.Add(this.NewFile);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(972, 564);
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.MouseEnter += new System.EventHandler(this.Form1_MouseEnter);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button NewFile;
        private System.Windows.Forms.Button OpenFile;
        private System.Windows.Forms.Button SaveFile;
        private System.Windows.Forms.Button SaveFileAdd;
        private System.Windows.Forms.Button Option;
        private System.Windows.Forms.Button About;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button CloseFile;
        private System.Windows.Forms.Button Destroy;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Button menuReplace;
        private System.Windows.Forms.Button menuFind;
        private System.Windows.Forms.ComboBox cmbBxSymbl;
        private System.Windows.Forms.Label labelSymbl;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private System.Windows.Forms.Button media;
        private System.Windows.Forms.OpenFileDialog openMediaDlg;
        private System.Windows.Forms.Label wmpdd;
    }
}
