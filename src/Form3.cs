/*
 * Shows a fixed-size dialog whose title and two labels are filled from the theme text file that
 * the second line of setting.txt selects. The constructor must call InitializeComponent first,
 * because that method creates the labels it then fills.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelopEditor2
{
    public class Form3 : Form
    {
        // 変数の宣言
        private List<string> mnulist;

        // Form3メソッド
        // Form3メソッドは、現在の雰囲気のテキストファイルから、
        // このアプリの説明と使い方を読み込んで表示します。
        public Form3()
        {
            InitializeComponent();
            // Index 1 of setting.txt picks the file, so "False\n3" loads ex3.mtx; a missing file
            // or a line index beyond the list throws here.
            mnulist = new List<string>(File.ReadAllLines("ex" + File.ReadAllLines("setting.txt")[1] + ".mtx"));

            Text = mnulist[48];
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = !MaximizeBox;
            MinimizeBox = !MinimizeBox;
            Icon = new System.Drawing.Icon("TelopEditor2.ico");

            about1.Text = mnulist[76];
            about2.Text = mnulist[77];
        }

        private Label about1;
        private Label about2;

        private void InitializeComponent()
        {
            this.about1 = new Label();
            this.about2 = new Label();
            this.SuspendLayout();
            // 
            // about1
            // 
            this.about1.Location = new System.Drawing.Point(12, 12);
            this.about1.Name = "about1";
            this.about1.Size = new System.Drawing.Size(376, 60);
            this.about1.TabIndex = 0;
            // 
            // about2
            // 
            this.about2.Location = new System.Drawing.Point(12, 80);
            this.about2.Name = "about2";
            this.about2.Size = new System.Drawing.Size(376, 80);
            this.about2.TabIndex = 1;
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 172);
            this.Controls.Add(this.about1);
            this.Controls.Add(this.about2);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "Form3";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
