/*
 * A settings dialog that reads two values from setting.txt, lets the user change them with radio
 * buttons, and writes them back when the form closes. The second value, from 1 to 4, picks a
 * colour scheme and also the ex{n}.mtx file that supplies every caption and message by line index.
 * The constructor builds the controls and wires their handlers first. It then loads the settings
 * and strings, applies the colours, sets the radio states and finally sets the texts. On closing,
 * the file is rewritten and the owning Form1 reloads its own configuration and file, whether or
 * not the write succeeded.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelopEditor2
{
    public class Form2 : Form
    {
        // 変数の宣言
        private Form1 f1;
        /// <summary>
        /// Holds the lines of ex{f2p3}.mtx in file order. Captions and messages are read by fixed
        /// indices up to 75, so a file with fewer than 76 lines makes an index throw.
        /// </summary>
        private List<string> mnulist = new List<string>();
        /// <summary>
        /// Stored as the first line of setting.txt and shown by p1_yes (true) or p1_no (false).
        /// </summary>
        private bool f2p1;
        /// <summary>
        /// Stored as the second line of setting.txt. Values 1 to 4 match p3_1 to p3_4 and choose
        /// both the colours in Clconfig_f2 and the ex{n}.mtx file.
        /// </summary>
        private int f2p3;
        private System.ComponentModel.IContainer components;

        // Form2メソッド
        // Form2メソッドは、引数で渡されたForm1オブジェクトと自身のフィールドを初期化し、
        // 設定項目や色、各コントロールの表示テキストを初期化します。
        // また、フォームの枠の種類や表示位置なども初期化されます。
        public Form2(Form1 f)
        {
            f1 = f;
            // InitializeComponent must run first, because the later steps write to its controls.
            // It also wires the CheckedChanged handlers, so the Checked assignments in P1config
            // and P3config run them and write the same values back.
            InitializeComponent();
            // Loads f2p1, f2p3 and mnulist; every mnulist index used below depends on this step.
            OPconfig_f2();
            Clconfig_f2();
            P1config();
            P3config();

            // Replaces the designer captions with mnulist entries 58 to 65; P3config sets entries
            // 72 to 75.
            Text = mnulist[58];
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            // Neither property is set in InitializeComponent, so each flips from its default of
            // true to false.
            MaximizeBox = !MaximizeBox;
            MinimizeBox = !MinimizeBox;
            // The icon is loaded by a path relative to the working directory, so construction
            // throws if the file is absent there.
            Icon = new System.Drawing.Icon("TelopEditor2.ico");

            p1.Text = mnulist[59];
            p2.Text = mnulist[60];
            p2a.Text = mnulist[61];
            p3.Text = mnulist[62];
            p1_yes.Text = mnulist[63];
            p1_no.Text = mnulist[64];
            p2_link.Text = mnulist[65];
        }

        // p1_yes_CheckedChangedメソッド
        // p1_yes_CheckedChangedメソッドは、f2p1フィールドをtrueに変更します。
        public void p1_yes_CheckedChanged(object sender, EventArgs e)
        {
            f2p1 = true;
        }

        // p1_no_CheckedChangedメソッド
        // p1_no_CheckedChangedメソッドは、f2p1フィールドをfalseに変更します。
        public void p1_no_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is raised on unchecking as well as checking, and neither handler of
            // this pair tests Checked.
            f2p1 = false;
        }

        // p2_link_Clickメソッド
        // p2_link_Clickメソッドは、"symbl_data.txt"ファイルを開きます。
        public void p2_link_Click(object sender, EventArgs e)
        {
            // The file name is relative to the working directory; outside Unix the shell opens it
            // with its associated program.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Mono の Process.Start はデータファイルを開けないので、xdg-open に渡す
                System.Diagnostics.Process.Start("xdg-open", "symbl_data.txt");
            }
            else
            {
                System.Diagnostics.Process.Start("symbl_data.txt");
            }
        }

        // p3_1_CheckedChangedメソッド
        // p3_1_CheckedChangedメソッドは、f2p3フィールドを1に変更します。
        public void p3_1_CheckedChanged(object sender, EventArgs e)
        {
            // Like the p1 pair, the four p3 handlers run on both checking and unchecking and
            // assign their number unconditionally.
            f2p3 = 1;
        }

        // p3_2_CheckedChangedメソッド
        // p3_2_CheckedChangedメソッドは、f2p3フィールドを2に変更します。
        public void p3_2_CheckedChanged(object sender, EventArgs e)
        {
            f2p3 = 2;
        }

        // p3_3_CheckedChangedメソッド
        // p3_3_CheckedChangedメソッドは、f2p3フィールドを3に変更します。
        public void p3_3_CheckedChanged(object sender, EventArgs e)
        {
            f2p3 = 3;
        }

        // p3_4_CheckedChangedメソッド
        // p3_4_CheckedChangedメソッドは、f2p3フィールドを4に変更します。
        public void p3_4_CheckedChanged(object sender, EventArgs e)
        {
            f2p3 = 4;
        }

        // Form2_FormClosingメソッド
        // Form2_FormClosingメソッドは、Form2の編集した設定項目をテキストファイルに保存し、結果を通知ウィンドウで表示します。
        // 最後に、Form1の設定とファイルを読み込み直します。
        public void Form2_FormClosing(Object sender, FormClosingEventArgs e)
        {
            try
            {
                // Writes text such as "True\n3"; bool formats as True or False, which
                // Convert.ToBoolean in OPconfig_f2 parses back. The whole file is overwritten.
                File.WriteAllText("setting.txt", $"{f2p1}\n{f2p3}", System.Text.Encoding.GetEncoding("utf-8"));
                // These strings come from the mnulist loaded when the dialog opened, because
                // changing f2p3 here does not reload it.
                MessageBox.Show(mnulist[66], mnulist[67], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show(mnulist[68], mnulist[69], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs in finally, so Form1 reloads even when the write failed; the close is never
                // cancelled.
                f1.OPconfig();
                f1.ReadFromFile();
            }
        }

        // OPconfig_f2メソッド
        // OPconfig_f2メソッドは、ファイル"setting.txt"から設定情報を読み取り、
        // その後、メニューテキストを読み込みます。
        public void OPconfig_f2()
        {
            try
            {
                using (StreamReader sr = new StreamReader("setting.txt"))
                {
                    string line;
                    List<string> templist = new List<string>();

                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        templist.Add(line);
                    }

                    // Only the first two lines are used. A shorter file, or text that fails to
                    // parse, throws into the catch, and f2p1 keeps whatever was assigned before
                    // the failure.
                    f2p1 = Convert.ToBoolean(templist[0]);
                    f2p3 = Convert.ToInt32(templist[1]);
                }

                // Inside the try, so a missing ex{n}.mtx also reaches the catch, which retries
                // with 1.
                MenuText_f2();
            }
            catch (Exception)
            {
                // Falls back to ex1.mtx. If that file also fails, the exception leaves the catch
                // and the constructor, and the message below uses the freshly loaded list.
                f2p3 = 1;
                MenuText_f2();
                MessageBox.Show(mnulist[70], mnulist[71], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // MenuText_f2メソッド
        // MenuText_f2メソッドは、設定項目に応じたテキストファイルから、
        // 各項目に表示するメニューアイテムのリストを読み込みます。
        public void MenuText_f2()
        {
            // Clearing first makes a reload replace the list rather than append to it; each line,
            // empty ones included, becomes one entry.
            mnulist.Clear();

            // For example, f2p3 = 3 reads ex3.mtx. There is no range check, so a 7 from
            // setting.txt looks for ex7.mtx and, if that file is missing, fails into OPconfig_f2's
            // catch.
            using (StreamReader sr = new StreamReader($"ex{f2p3}.mtx"))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    mnulist.Add(line);
                }
            }
        }

        // P1configメソッド
        // P1configメソッドは、ラジオボタンの状態を設定します。
        // f2p1フィールドがtrueの場合は、"自動再生しますよ"のラジオボタンがチェック状態にされ、
        // falseの場合は"自動再生しませんよ"のラジオボタンがチェック状態になります。
        public void P1config()
        {
            // Assigning both buttons keeps the pair consistent; at construction both start
            // unchecked, so only the assignment to true raises an event.
            if (f2p1)
            {
                p1_yes.Checked = true;
                p1_no.Checked = false;
            }
            else
            {
                p1_yes.Checked = false;
                p1_no.Checked = true;
            }
        }

        // P3configメソッド
        // P3configメソッドは、ラジオボタンの状態を設定します。
        // f2p3フィールドの値に応じて、p3_1 ~ p3_4のいずれかのラジオボタンがチェック状態になります。
        public void P3config()
        {
            // ラジオボタンのチェック状態を設定する
            if (f2p3 == 2)
            {
                p3_1.Checked = false;
                p3_2.Checked = true;
                p3_3.Checked = false;
                p3_4.Checked = false;
            }
            else if (f2p3 == 3)
            {
                p3_1.Checked = false;
                p3_2.Checked = false;
                p3_3.Checked = true;
                p3_4.Checked = false;
            }
            else if (f2p3 == 4)
            {
                p3_1.Checked = false;
                p3_2.Checked = false;
                p3_3.Checked = false;
                p3_4.Checked = true;
            }
            else
            {
                // Covers 1 and any other value. Checking p3_1 raises its handler, so an
                // out-of-range f2p3 becomes 1 here, although Clconfig_f2 has already run with the
                // old value.
                p3_1.Checked = true;
                p3_2.Checked = false;
                p3_3.Checked = false;
                p3_4.Checked = false;
            }

            // ラジオボタンのテキストを設定する
            p3_1.Text = mnulist[72];
            // Texts are set after the check states; mnulist must already be loaded for these
            // indices.
            p3_2.Text = mnulist[73];
            p3_3.Text = mnulist[74];
            p3_4.Text = mnulist[75];
        }

        // Clconfig_f2メソッド
        // Clconfig_f2メソッドは、このフォームの色設定を行います。
        // f2p3フィールドの値に応じて、背景色やテキスト色を変更します。
        public void Clconfig_f2()
        {
            // ボタンのスタイルを設定する
            p2_link.FlatStyle = FlatStyle.Flat;
            // Applied for every value of f2p3, whereas the colours below change only for 1 to 4.
            p2_link.FlatAppearance.BorderSize = 1;

            // f2p3フィールドの値に応じて、背景色やテキスト色を変更する
            if (f2p3 == 1)
            {
                // ダーク
                BackColor = System.Drawing.Color.DimGray;
                ForeColor = System.Drawing.Color.White;
                p1.ForeColor = System.Drawing.Color.White;
                p2.ForeColor = System.Drawing.Color.White;
                p3.ForeColor = System.Drawing.Color.White;
                p2_link.BackColor = System.Drawing.Color.FromArgb(255, 80, 80, 80);
                p2_link.ForeColor = System.Drawing.Color.White;
                p2_link.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 20, 20, 20);
            }
            else if (f2p3 == 2)
            {
                // 初期設定
                BackColor = System.Drawing.Color.Empty;
                // Color.Empty returns each property to its unset state, so the controls use
                // inherited or system default colours.
                ForeColor = System.Drawing.Color.Empty;
                p1.ForeColor = System.Drawing.Color.Empty;
                p2.ForeColor = System.Drawing.Color.Empty;
                p3.ForeColor = System.Drawing.Color.Empty;
                p2_link.BackColor = System.Drawing.Color.Empty;
                p2_link.ForeColor = System.Drawing.Color.Empty;
                p2_link.FlatAppearance.BorderColor = System.Drawing.Color.Empty;
            }
            else if (f2p3 == 3)
            {
                // イエロー
                BackColor = System.Drawing.Color.Yellow;
                ForeColor = System.Drawing.Color.Black;
                p1.ForeColor = System.Drawing.Color.Black;
                p2.ForeColor = System.Drawing.Color.Black;
                p3.ForeColor = System.Drawing.Color.Black;
                p2_link.BackColor = System.Drawing.Color.FromArgb(255, 80, 80, 80);
                p2_link.ForeColor = System.Drawing.Color.Yellow;
                p2_link.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 20, 20, 20);
            }
            else if (f2p3 == 4)
            {
                // ブルー
                BackColor = System.Drawing.Color.Blue;
                ForeColor = System.Drawing.Color.White;
                p1.ForeColor = System.Drawing.Color.White;
                p2.ForeColor = System.Drawing.Color.White;
                p3.ForeColor = System.Drawing.Color.White;
                p2_link.BackColor = System.Drawing.Color.Red;
                p2_link.ForeColor = System.Drawing.Color.White;
                p2_link.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 20, 20, 20);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private RadioButton p1_yes;
        private RadioButton p1_no;
        private Label p2a;
        private Button p2_link;
        private RadioButton p3_1;
        private RadioButton p3_2;
        private RadioButton p3_3;
        private RadioButton p3_4;
        private GroupBox p1;
        private GroupBox p3;
        private GroupBox p2;


        /// <summary>
        /// Creates and lays out the three group boxes and their controls and attaches every event
        /// handler. The captions set here are replaced in the constructor, and p2_link gets its
        /// text only there.
        /// </summary>
        private void InitializeComponent()
        {
            this.p1_yes = new RadioButton();
            this.p1_no = new RadioButton();
            this.p2a = new Label();
            this.p2_link = new Button();
            this.p3_1 = new RadioButton();
            this.p3_2 = new RadioButton();
            this.p3_3 = new RadioButton();
            this.p3_4 = new RadioButton();
            this.p1 = new GroupBox();
            this.p3 = new GroupBox();
            this.p2 = new GroupBox();
            this.p1.SuspendLayout();
            this.p3.SuspendLayout();
            this.p2.SuspendLayout();
            this.SuspendLayout();
            // 
            // p1_yes
            // 
            this.p1_yes.AutoSize = true;
            this.p1_yes.Location = new System.Drawing.Point(27, 20);
            this.p1_yes.Margin = new Padding(3, 4, 3, 4);
            this.p1_yes.Name = "p1_yes";
            this.p1_yes.Size = new System.Drawing.Size(110, 19);
            this.p1_yes.TabIndex = 1;
            this.p1_yes.TabStop = true;
            this.p1_yes.Text = "自動再生しますよ";
            this.p1_yes.UseVisualStyleBackColor = true;
            this.p1_yes.CheckedChanged += new EventHandler(this.p1_yes_CheckedChanged);
            // 
            // p1_no
            // 
            this.p1_no.AutoSize = true;
            this.p1_no.Location = new System.Drawing.Point(27, 47);
            this.p1_no.Margin = new Padding(3, 4, 3, 4);
            this.p1_no.Name = "p1_no";
            this.p1_no.Size = new System.Drawing.Size(120, 19);
            this.p1_no.TabIndex = 2;
            this.p1_no.TabStop = true;
            this.p1_no.Text = "自動再生しませんよ";
            this.p1_no.UseVisualStyleBackColor = true;
            this.p1_no.CheckedChanged += new EventHandler(this.p1_no_CheckedChanged);
            // 
            // p2a
            // 
            this.p2a.AutoSize = true;
            this.p2a.Location = new System.Drawing.Point(6, 19);
            this.p2a.Name = "p2a";
            this.p2a.Size = new System.Drawing.Size(262, 15);
            this.p2a.TabIndex = 3;
            this.p2a.Text = "※リストの幅は文字数によって自動的に調整されますよ";
            // 
            // p2_link
            // 
            this.p2_link.Location = new System.Drawing.Point(27, 37);
            this.p2_link.Name = "p2_link";
            this.p2_link.Size = new System.Drawing.Size(241, 47);
            this.p2_link.TabIndex = 5;
            this.p2_link.UseVisualStyleBackColor = true;
            this.p2_link.Click += new EventHandler(this.p2_link_Click);
            // 
            // p3_1
            // 
            this.p3_1.AutoSize = true;
            this.p3_1.Location = new System.Drawing.Point(27, 22);
            this.p3_1.Name = "p3_1";
            this.p3_1.Size = new System.Drawing.Size(59, 19);
            this.p3_1.TabIndex = 7;
            this.p3_1.TabStop = true;
            this.p3_1.Text = "エンタメ";
            this.p3_1.UseVisualStyleBackColor = true;
            this.p3_1.CheckedChanged += new EventHandler(this.p3_1_CheckedChanged);
            // 
            // p3_2
            // 
            this.p3_2.AutoSize = true;
            this.p3_2.Location = new System.Drawing.Point(27, 47);
            this.p3_2.Name = "p3_2";
            this.p3_2.Size = new System.Drawing.Size(62, 19);
            this.p3_2.TabIndex = 8;
            this.p3_2.TabStop = true;
            this.p3_2.Text = "ビジネス";
            this.p3_2.UseVisualStyleBackColor = true;
            this.p3_2.CheckedChanged += new EventHandler(this.p3_2_CheckedChanged);
            // 
            // p3_3
            // 
            this.p3_3.AutoSize = true;
            this.p3_3.Location = new System.Drawing.Point(27, 72);
            this.p3_3.Name = "p3_3";
            this.p3_3.Size = new System.Drawing.Size(49, 19);
            this.p3_3.TabIndex = 9;
            this.p3_3.TabStop = true;
            this.p3_3.Text = "関西";
            this.p3_3.UseVisualStyleBackColor = true;
            this.p3_3.CheckedChanged += new EventHandler(this.p3_3_CheckedChanged);
            // 
            // p3_4
            // 
            this.p3_4.AutoSize = true;
            this.p3_4.Location = new System.Drawing.Point(27, 97);
            this.p3_4.Name = "p3_4";
            this.p3_4.Size = new System.Drawing.Size(49, 19);
            this.p3_4.TabIndex = 10;
            this.p3_4.TabStop = true;
            this.p3_4.Text = "英語";
            this.p3_4.UseVisualStyleBackColor = true;
            this.p3_4.CheckedChanged += new EventHandler(this.p3_4_CheckedChanged);
            // 
            // p1
            // 
            this.p1.Controls.Add(this.p1_yes);
            this.p1.Controls.Add(this.p1_no);
            this.p1.Location = new System.Drawing.Point(12, 12);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(298, 85);
            this.p1.TabIndex = 11;
            this.p1.TabStop = false;
            this.p1.Text = "メディアファイルの自動再生を設定出来ますよ";
            // 
            // p3
            // 
            this.p3.Controls.Add(this.p3_1);
            this.p3.Controls.Add(this.p3_2);
            this.p3.Controls.Add(this.p3_4);
            this.p3.Controls.Add(this.p3_3);
            this.p3.Location = new System.Drawing.Point(12, 208);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(298, 128);
            this.p3.TabIndex = 12;
            this.p3.TabStop = false;
            this.p3.Text = "アプリケーションの雰囲気を変更できますよ";
            // 
            // p2
            // 
            this.p2.Controls.Add(this.p2a);
            this.p2.Controls.Add(this.p2_link);
            this.p2.Location = new System.Drawing.Point(12, 103);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(298, 99);
            this.p2.TabIndex = 13;
            this.p2.TabStop = false;
            this.p2.Text = "記号入力機能の中身を編集できますよ";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 344);
            this.Controls.Add(this.p2);
            this.Controls.Add(this.p3);
            this.Controls.Add(this.p1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "Form2";
            this.Text = "Form2";
            this.FormClosing += new FormClosingEventHandler(this.Form2_FormClosing);
            this.p1.ResumeLayout(false);
            this.p1.PerformLayout();
            this.p3.ResumeLayout(false);
            this.p3.PerformLayout();
            this.p2.ResumeLayout(false);
            this.p2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
