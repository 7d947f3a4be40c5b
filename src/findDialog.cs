/*
 * Lets the user step through exact matches in a TextBox that belongs to another window, and can
 * replace them. The constructor keeps that box, labels its controls from the theme file and hides
 * the replace row in Find mode. findNext_Click searches forward from the end of the current
 * selection. replace_Click swaps a selection equal to the search text and then calls
 * findNext_Click, so each click replaces one match and selects the next.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelopEditor2
{
    // dialogMode列挙型
    // findDialogを検索と置換のどちらとして開くかを表します。
    public enum dialogMode
    {
        Find,
        Replace
    }

    public class findDialog : Form
    {
        // 変数の宣言
        private TextBox target;
        private List<string> mnulist;

        // findDialogメソッド
        // findDialogメソッドは、引数で渡されたTextBoxを検索・置換の対象にして、
        // 現在の雰囲気のテキストファイルから各コントロールの表示テキストを読み込みます。
        // 見つけた文字列がエディタで見えるよう、選択をいつも表示させます。
        // 検索のときは、置換のためのコントロールを隠します。
        public findDialog(dialogMode mode, TextBox textBox)
        {
            target = textBox;
            // This is set on the caller's box, so the highlight of a found match stays visible
            // while this dialog has focus; nothing here sets it back.
            target.HideSelection = false;
            InitializeComponent();
            mnulist = new List<string>(File.ReadAllLines("ex" + File.ReadAllLines("setting.txt")[1] + ".mtx"));

            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = !MaximizeBox;
            MinimizeBox = !MinimizeBox;

            labelFind.Text = mnulist[78];
            labelReplace.Text = mnulist[79];
            findNext.Text = mnulist[80];
            replace.Text = mnulist[81];
            // Find mode keeps the whole form but hides the second row and its button, so one
            // dialog class serves both commands.
            if (mode == dialogMode.Find)
            {
                Text = mnulist[45];
                labelReplace.Visible = false;
                textReplace.Visible = false;
                replace.Visible = false;
            }
            else
            {
                Text = mnulist[46];
            }
        }

        // findNext_Clickメソッド
        // findNext_Clickメソッドは、選択範囲の後ろから検索する文字列を探し、
        // 見つかればそれを選択してスクロールします。見つからなければ通知ウィンドウで知らせます。
        public void findNext_Click(object sender, EventArgs e)
        {
            if (textFind.Text == "")
            {
                return;
            }
            // Starting at SelectionStart + SelectionLength skips the match already selected: in
            // "猫と犬と猫" with 0..1 selected, the search starts at 1 and finds 4. Ordinal compares
            // exactly, and there is no wrap, so after the last match it reports none.
            int index = target.Text.IndexOf(textFind.Text, target.SelectionStart + target.SelectionLength, StringComparison.Ordinal);
            if (index > -1)
            {
                target.Select(index, textFind.Text.Length);
                target.ScrollToCaret();
            }
            else
            {
                MessageBox.Show(mnulist[82], mnulist[45], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // replace_Clickメソッド
        // replace_Clickメソッドは、選択範囲が検索する文字列ならそれを置換後の文字列に置き換え、
        // 次の検索結果を選択します。
        public void replace_Click(object sender, EventArgs e)
        {
            // Because the selection must equal the search text, the first click with nothing
            // matched only finds, and an empty search text never replaces.
            if (textFind.Text != "" && target.SelectedText == textFind.Text)
            {
                target.SelectedText = textReplace.Text;
            }
            findNext_Click(sender, e);
        }

        private Label labelFind;
        private Label labelReplace;
        private TextBox textFind;
        private TextBox textReplace;
        private Button findNext;
        private Button replace;

        private void InitializeComponent()
        {
            this.labelFind = new Label();
            this.labelReplace = new Label();
            this.textFind = new TextBox();
            this.textReplace = new TextBox();
            this.findNext = new Button();
            this.replace = new Button();
            this.SuspendLayout();
            // 
            // labelFind
            // 
            this.labelFind.AutoSize = true;
            this.labelFind.Location = new System.Drawing.Point(12, 15);
            this.labelFind.Name = "labelFind";
            this.labelFind.TabIndex = 0;
            // 
            // textFind
            // 
            this.textFind.Location = new System.Drawing.Point(120, 12);
            this.textFind.Name = "textFind";
            this.textFind.Size = new System.Drawing.Size(200, 23);
            this.textFind.TabIndex = 1;
            // 
            // labelReplace
            // 
            this.labelReplace.AutoSize = true;
            this.labelReplace.Location = new System.Drawing.Point(12, 47);
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.TabIndex = 2;
            // 
            // textReplace
            // 
            this.textReplace.Location = new System.Drawing.Point(120, 44);
            this.textReplace.Name = "textReplace";
            this.textReplace.Size = new System.Drawing.Size(200, 23);
            this.textReplace.TabIndex = 3;
            // 
            // findNext
            // 
            this.findNext.Location = new System.Drawing.Point(330, 11);
            this.findNext.Name = "findNext";
            this.findNext.Size = new System.Drawing.Size(90, 25);
            this.findNext.TabIndex = 4;
            this.findNext.UseVisualStyleBackColor = true;
            this.findNext.Click += new EventHandler(this.findNext_Click);
            // 
            // replace
            // 
            this.replace.Location = new System.Drawing.Point(330, 43);
            this.replace.Name = "replace";
            this.replace.Size = new System.Drawing.Size(90, 25);
            this.replace.TabIndex = 5;
            this.replace.UseVisualStyleBackColor = true;
            this.replace.Click += new EventHandler(this.replace_Click);
            // 
            // findDialog
            // 
            this.AcceptButton = this.findNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 80);
            this.Controls.Add(this.labelFind);
            this.Controls.Add(this.textFind);
            this.Controls.Add(this.labelReplace);
            this.Controls.Add(this.textReplace);
            this.Controls.Add(this.findNext);
            this.Controls.Add(this.replace);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "findDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
