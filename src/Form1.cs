/*
 * Runs a plain-text editor next to an embedded Windows Media Player, with open, save, close,
 * discard, find/replace, symbol insertion and themed colours. Two int fields drive the whole state
 * machine: newOpen tells whether the text is bound to a file path, and defaultEdit tells whether
 * it has unsaved edits. Every button, shortcut, drop and closing handler branches on them before
 * calling SetTextbox and SetButton with a state number. All visible strings come from mnulist,
 * which MenuText fills line by line from a per-theme file, so it must be loaded before any handler
 * indexes it; Clconfig applies theme colours by fanning out to DDconfig, Stconfig and Btconfig.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TelopEditor2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One find/replace window is kept so repeated clicks reuse it while it is open; the find
        /// and the replace buttons share this single field.
        /// </summary>
        private findDialog findDlg;
        /// <summary>
        /// Held so that the about window exists at most once at a time.
        /// </summary>
        private Form3 form3;
        /// <summary>
        /// theme selects both the colour scheme (1 to 4) and the menu text file; newOpen is 0 for
        /// an unsaved new document and 1 once the text is tied to a path; defaultEdit is 1 after
        /// any text change and 0 after load, save, close or discard.
        /// </summary>
        private int theme, newOpen, defaultEdit;
        /// <summary>
        /// Empty until a file is opened, dropped or saved under a name; SaveFile_Click writes only
        /// when this path exists on disk.
        /// </summary>
        private string editFilePath = "";
        private string apptitle = "TelopEditor2";
        /// <summary>
        /// Lines of the loaded menu file, addressed by fixed index; the highest index read is 84,
        /// so each menu file needs at least 85 lines or the indexing throws.
        /// </summary>
        private List<string> mnulist = new List<string> { };
        /// <summary>
        /// The call order matters: OPconfig reads the settings and loads mnulist, which
        /// ReadFromFile, Txconfig and Stconfig then index, while SetTextbox(0) and SetButton(0) can
        /// run first because they never touch mnulist.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            DesktopBounds = new System.Drawing.Rectangle(30, 30, 972, 564);
            SetTextbox(0);
            SetButton(0);
            OPconfig();
            this.KeyPreview = true;
            this.Text = apptitle;
            ReadFromFile();
            Btconfig();
            Txconfig();
            Stconfig();
            Mpconfig();
            // The icon is loaded by relative path, so like setting.txt, symbl_data.txt and the
            // menu files it resolves against the process working directory.
            Icon = new System.Drawing.Icon("TelopEditor2.ico");
        }
        /// <summary>
        /// SetTextbox(1) clears the box, which raises TextChanged when there was text and sets
        /// defaultEdit to 1; the flags are reset after it so the new blank document starts
        /// unmodified and unbound.
        /// </summary>
        private void NewFile_Click(object sender, EventArgs e)
        {
            SetTextbox(1);
            SetButton(1);
            this.Text = apptitle;
            editFilePath = "";
            newOpen = 0;
            defaultEdit = 0;
        }
        /// <summary>
        /// Only shows the dialog; the loading is done in openFileDlg_FileOk, so the dialog result
        /// is not checked here.
        /// </summary>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            openFileDlg.ShowDialog(this);
        }
        private void openFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The path must be stored before SetTextbox(2), which reads the file named by
                // editFilePath.
                editFilePath = openFileDlg.FileName;
                SetTextbox(2);
                // SetTextbox(2) assigns the file text, firing TextChanged, which sets defaultEdit
                // to 1 and picks buttons from the old newOpen; SetButton(2) and the flag
                // assignments after it undo that.
                SetButton(2);
                newOpen = 1;
                defaultEdit = 0;
            }
            catch
            {
                // Any exception while reading the file lands here, for example a missing or
                // unreadable file.
                _ = MessageBox.Show(mnulist[1], mnulist[2], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Overwrites the bound file in place. When editFilePath is empty or the file no longer
        /// exists, nothing is written and defaultEdit keeps its value, which callers such as
        /// Form1_FormClosing and textBox1_DragDrop read afterwards to tell whether the save
        /// happened.
        /// </summary>
        private void SaveFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(editFilePath))
            {
                try
                {
                    // The text is written as UTF-8, the same encoding every read in this class
                    // uses.
                    File.WriteAllText(editFilePath, textBox1.Text, System.Text.Encoding.GetEncoding("utf-8"));
                    ShowSaveDateTime();
                    // Writing does not change the text, so TextChanged does not fire;
                    // SetTextbox(3) and SetButton(3) remove the edited tint and disable both save
                    // buttons until the next change.
                    SetTextbox(3);
                    SetButton(3);
                    defaultEdit = 0;
                }
                catch (Exception)
                {
                    _ = MessageBox.Show(mnulist[3], mnulist[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// Save As: the write itself happens in saveFileDlg_FileOk while the dialog is still open;
        /// this method only updates state when the dialog returns OK, so a cancel leaves
        /// defaultEdit at 1.
        /// </summary>
        private void SaveFileAdd_Click(object sender, EventArgs e)
        {
            string fileNameString = GetFileNameString(editFilePath, '\\');
            saveFileDlg.FileName = fileNameString == mnulist[5] ? "" : fileNameString;
            if (saveFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                SetTextbox(3);
                SetButton(3);
                newOpen = 1;
                defaultEdit = 0;
            }
        }
        /// <summary>
        /// Runs before the dialog closes; on a write failure e.Cancel keeps the dialog open so
        /// another name can be chosen, and ShowDialog returns OK only after a write succeeds.
        /// </summary>
        private void saveFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // editFilePath takes the chosen name before the write is attempted and keeps it even
            // if that write throws.
            editFilePath = saveFileDlg.FileName;
            try
            {
                File.WriteAllText(editFilePath, textBox1.Text, System.Text.Encoding.GetEncoding("utf-8"));
                this.Text = GetFileNameString(editFilePath, '\\');
                ShowSaveDateTime();
            }
            catch (Exception)
            {
                _ = MessageBox.Show(mnulist[6], mnulist[7], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // Cancelling FileOk keeps the dialog on screen instead of closing it.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// SetTextbox(0) may raise TextChanged by clearing the text; the SetButton(0) and
        /// defaultEdit reset that follow undo what that handler set, so they must stay after it.
        /// </summary>
        private void CloseFile_Click(object sender, EventArgs e)
        {
            SetTextbox(0);
            SetButton(0);
            defaultEdit = 0;
            // Set last so it replaces any hover text in the status bar.
            toolStripStatusLabel1.Text = mnulist[8];
        }
        /// <summary>
        /// Discards the edits and returns to an empty, unbound document as NewFile_Click does, and
        /// reports it in the status bar.
        /// </summary>
        private void Destroy_Click(object sender, EventArgs e)
        {
            SetTextbox(1);
            SetButton(1);
            editFilePath = "";
            newOpen = 0;
            defaultEdit = 0;
            toolStripStatusLabel1.Text = mnulist[9];
        }
        /// <summary>
        /// Asks only when there are unsaved edits. For a new document Yes runs Save As and No
        /// closes without saving; for a bound document Yes overwrites, No runs Save As and Cancel
        /// aborts. After any save attempt, defaultEdit still at 1 means nothing was saved, so the
        /// close is cancelled.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (defaultEdit == 1)
            {
                if (newOpen == 0)
                {
                    if (MessageBox.Show(mnulist[10], mnulist[11], MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        SaveFileAdd_Click(new object(), new EventArgs());
                        if (defaultEdit == 1)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            textBox1.ResetText();
                        }
                    }
                }
                else if (newOpen == 1)
                {
                    // Three choices here because a bound document can be overwritten as well as
                    // saved under another name.
                    DialogResult dialogResult = MessageBox.Show(mnulist[12], mnulist[13], MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // SaveFile_Click writes only if the file still exists; if it was removed
                        // meanwhile, defaultEdit stays 1 and the close is cancelled below.
                        SaveFile_Click(new object(), new EventArgs());
                        if (defaultEdit == 1)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            textBox1.ResetText();
                        }
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        SaveFileAdd_Click(new object(), new EventArgs());
                        if (defaultEdit == 1)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            textBox1.ResetText();
                        }
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            // Runs on every path, including when the close was cancelled, so the media is closed
            // even if the form stays open.
            axWindowsMediaPlayer.close();
        }
        private void media_Click(object sender, EventArgs e)
        {
            openMediaDlg.ShowDialog(this);
        }
        private void openMediaDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            axWindowsMediaPlayer.close();
            // The previous media is closed before the new URL is set; whether playback then starts
            // depends on the autoStart setting read in OPconfig.
            axWindowsMediaPlayer.URL = openMediaDlg.FileName;
        }
        private void Option_Click(object sender, EventArgs e)
        {
            // Option
            axWindowsMediaPlayer.Ctlcontrols.pause();
            Form2 form2 = new Form2(this);
            // Modal, so this form waits until the settings window closes; Form2 receives this
            // form.
            _ = form2.ShowDialog();
        }
        private void About_Click(object sender, EventArgs e)
        {
            // About
            axWindowsMediaPlayer.Ctlcontrols.pause();
            // A new about window is made only when none exists or the last one was closed;
            // otherwise the click just pauses playback.
            if (form3 == null || form3.IsDisposed)
            {
                form3 = new Form3();
                form3.Show(this);
            }
        }
        private void menuFind_Click(object sender, EventArgs e)
        {
            // 検索
            axWindowsMediaPlayer.Ctlcontrols.pause();
            if (findDlg == null || findDlg.IsDisposed)
            {
                // Find and replace share findDlg, so while a find window is open, the replace
                // button does not open a replace one.
                findDlg = new findDialog(dialogMode.Find, textBox1);
                findDlg.Show(this);
            }
        }
        private void menuReplace_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer.Ctlcontrols.pause();
            if (findDlg == null || findDlg.IsDisposed)
            {
                findDlg = new findDialog(dialogMode.Replace, textBox1);
                findDlg.Show(this);
            }
        }
        /// <summary>
        /// Every change, including the programmatic ones in SetTextbox,
        /// cmbBxSymbl_SelectedIndexChanged and textBox1_DragDrop, marks the document edited, which
        /// is why code that loads or clears text resets defaultEdit and buttons after it.
        /// SetButton(5) keeps overwrite disabled for a new document; SetButton(4) enables it for a
        /// bound one.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            SetTextbox(4);
            defaultEdit = 1;
            if (newOpen == 0)
            {
                SetButton(5);
            }
            else
            {
                if (newOpen == 1)
                {
                    SetButton(4);
                }
            }
        }
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // コントロールSキー イベントを処理
            if (e.KeyCode == Keys.S && e.Control)
            {
                // Ctrl+S overwrites a bound file, or asks for a name when the document is new;
                // with KeyPreview set, Form1_KeyDown has already handled the same key first.
                if (newOpen == 1)
                {
                    SaveFile_Click(new object(), new EventArgs());
                }
                else if (newOpen == 0)
                {
                    SaveFileAdd_Click(new object(), new EventArgs());
                }
            }
            else if (e.KeyCode == Keys.F && e.Control)
            {
                // Ctrl+F and Ctrl+H reuse the button handlers, so they obey the same single-window
                // rule.
                menuFind_Click(new object(), new EventArgs());
            }
            else if (e.KeyCode == Keys.H && e.Control)
            {
                menuReplace_Click(new object(), new EventArgs());
            }
        }
        /// <summary>
        /// Refreshes the line and column display after keys that move the caret or change line
        /// structure; other keys leave the previous display as it was.
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Up)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Left)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Right)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Return)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Back)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Space)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.End)
            {
                ShowCursorlinepos();
            }
            else if (e.KeyCode == Keys.Home)
            {
                ShowCursorlinepos();
            }
        }
        /// <summary>
        /// Ctrl+O, Ctrl+N and Ctrl+F4 are refused with a message while edits are unsaved. Shift+O
        /// opens the media dialog. Any other key except Enter pauses the player and Enter resumes
        /// it; because KeyPreview is on, this includes keys typed into the text box, such as
        /// Ctrl+S, Ctrl+F and Ctrl+H.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.O && e.Control)
            {
                if (defaultEdit == 0)
                {
                    OpenFile_Click(new object(), new EventArgs());
                }
                else if (defaultEdit == 1)
                {
                    _ = MessageBox.Show(mnulist[14], mnulist[15], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else if (e.KeyCode == Keys.N && e.Control)
            {
                if (defaultEdit == 0)
                {
                    NewFile_Click(new object(), new EventArgs());
                }
                else if (defaultEdit == 1)
                {
                    _ = MessageBox.Show(mnulist[16], mnulist[17], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else if (e.KeyCode == Keys.F4 && e.Control)
            {
                if (defaultEdit == 0)
                {
                    CloseFile_Click(new object(), new EventArgs());
                }
                else if (defaultEdit == 1)
                {
                    _ = MessageBox.Show(mnulist[18], mnulist[19], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else if (e.KeyCode == Keys.O && e.Shift)
            {
                // The media dialog opens regardless of unsaved edits, since it does not touch the
                // text.
                media_Click(new object(), new EventArgs());
            }
            else if (e.KeyCode != Keys.Return)
            {
                axWindowsMediaPlayer.Ctlcontrols.pause();
            }
            else if (e.KeyCode == Keys.Return)
            {
                axWindowsMediaPlayer.Ctlcontrols.play();
            }
        }
        private void cmbBxSymbl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Inserts the chosen symbol at the caret. Example: text "abc", caret at 1 and symbol
            // "#": str is "a#", the box becomes "a#bc" and the caret moves to 2, just after the
            // symbol. Selected text is kept, not replaced, because the tail starts at
            // SelectionStart.
            string str = textBox1.Text.Substring(0, textBox1.SelectionStart) + cmbBxSymbl.Text;
            // Assigning Text fires TextChanged, so inserting a symbol marks the document edited.
            textBox1.Text = str + textBox1.Text.Substring(textBox1.SelectionStart);
            axWindowsMediaPlayer.Ctlcontrols.pause();
            textBox1.SelectionStart = str.Length;
            textBox1.SelectionLength = 0;
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }
        /// <summary>
        /// Accepts only file drops; other dragged data such as plain text is refused.
        /// </summary>
        private void textBox1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Unsaved edits trigger a save prompt first; if the user answers Yes and the save does not
        /// happen, defaultEdit stays 1 and the drop is abandoned. Answering No falls through and
        /// loads the dropped file over the edits.
        /// </summary>
        private void textBox1_DragDrop(object sender, DragEventArgs e)
        {
            if (defaultEdit == 1)
            {
                if (newOpen == 0)
                {
                    if (MessageBox.Show(mnulist[20], mnulist[21], MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        SaveFileAdd_Click(new object(), new EventArgs());
                        if (defaultEdit == 1)
                        {
                            return;
                        }
                        textBox1.ResetText();
                    }
                }
                else if (newOpen == 1)
                {
                    if (MessageBox.Show(mnulist[22], mnulist[23], MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        SaveFile_Click(new object(), new EventArgs());
                        if (defaultEdit == 1)
                        {
                            return;
                        }
                        textBox1.ResetText();
                    }
                }
            }
            // Only the first of several dropped files is used.
            string filePath = ((string[])e.Data.GetData(DataFormats.FileDrop, false))[0];
            // A file whose extension is not in CheckFileType's list is ignored; the box then keeps
            // its current text, or stays empty if it was reset above.
            if (CheckFileType(filePath))
            {
                // newOpen is set before the Text assignment so the TextChanged it raises picks the
                // bound-document buttons; SetTextbox(2) then rereads the same file, and
                // SetButton(2) with defaultEdit 0 clears the modified state.
                newOpen = 1;
                textBox1.Text = File.ReadAllText(filePath, System.Text.Encoding.GetEncoding("utf-8"));
                this.Text = GetFileNameString(filePath, '\\');
                editFilePath = filePath;
                SetTextbox(2);
                SetButton(2);
                defaultEdit = 0;
            }
        }
        /// <summary>
        /// Highlights the drop strip while a drag is over it, with colours chosen per theme;
        /// DDconfig restores the normal colours on leave or drop.
        /// </summary>
        private void wmpdd_DragEnter(object sender, DragEventArgs e)
        {
            if (theme == 1)
            {
                wmpdd.BackColor = System.Drawing.Color.PowderBlue;
                wmpdd.ForeColor = System.Drawing.Color.Black;
            }
            else if (theme == 2)
            {
                wmpdd.BackColor = System.Drawing.Color.Empty;
                wmpdd.ForeColor = System.Drawing.Color.Empty;
            }
            else if (theme == 3)
            {
                wmpdd.BackColor = System.Drawing.Color.White;
                wmpdd.ForeColor = System.Drawing.Color.Purple;
            }
            else if (theme == 4)
            {
                wmpdd.BackColor = System.Drawing.Color.White;
                wmpdd.ForeColor = System.Drawing.Color.Red;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void wmpdd_DragLeave(object sender, EventArgs e)
        {
            DDconfig();
        }
        /// <summary>
        /// Only the first dropped file is played, and only if its extension is a known media type.
        /// </summary>
        private void wmpdd_DragDrop(object sender, DragEventArgs e)
        {
            DDconfig();
            string filePath = ((string[])e.Data.GetData(DataFormats.FileDrop, false))[0];
            if (CheckMediaType(filePath))
            {
                axWindowsMediaPlayer.URL = filePath;
                // Follows the autoStart value read from setting.txt.
                if (axWindowsMediaPlayer.settings.autoStart)
                {
                    axWindowsMediaPlayer.Ctlcontrols.play();
                }
                else
                {
                    axWindowsMediaPlayer.Ctlcontrols.pause();
                }
            }
        }
        private void NewFile_MouseEnter(object sender, EventArgs e)
        {
            // 新規作成
            toolStripStatusLabel1.Text = mnulist[24];
        }
        private void OpenFile_MouseEnter(object sender, EventArgs e)
        {
            // 開く
            toolStripStatusLabel1.Text = mnulist[25];
        }
        private void CloseFile_MouseEnter(object sender, EventArgs e)
        {
            // とじる
            toolStripStatusLabel1.Text = mnulist[26];
        }
        private void SaveFile_MouseEnter(object sender, EventArgs e)
        {
            // 上書き保存
            toolStripStatusLabel1.Text = mnulist[27];
        }
        private void SaveFileAdd_MouseEnter(object sender, EventArgs e)
        {
            // 名前を付けて保存
            toolStripStatusLabel1.Text = mnulist[28];
        }
        private void Destroy_MouseEnter(object sender, EventArgs e)
        {
            // 破棄
            toolStripStatusLabel1.Text = mnulist[29];
        }
        private void wmpdd_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[30];
        }
        private void labelSymbl_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[31];
        }
        private void cmbBxSymbl_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[32];
        }
        private void menuFind_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[33];
        }
        private void menuReplace_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[34];
        }
        private void Option_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[35];
        }
        private void About_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[36];
        }
        private void media_MouseEnter(object sender, EventArgs e)
        {
            // コントロールにマウスポインタ
            toolStripStatusLabel1.Text = mnulist[37];
        }
        private void Form1_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = mnulist[38];
        }
        /// <summary>
        /// Applies a text box state: 0 clears and disables it with the plain title, 1 clears it for
        /// editing, 2 loads editFilePath and titles the window with its file name, 3 is after a
        /// save, 4 tints the box to mark unsaved edits, 9 disables only the box. Other values
        /// change nothing.
        /// </summary>
        private void SetTextbox(int state)
        {
            if (state == 0)
            {
                textBox1.ResetText();
                textBox1.Enabled = false;
                textBox1.BackColor = System.Drawing.Color.LightGray;
                this.Text = apptitle;
                cmbBxSymbl.Enabled = false;
                toolStripStatusLabel2.Text = "";
            }
            else
            {
                if (state == 1)
                {
                    textBox1.ResetText();
                    textBox1.Enabled = true;
                    textBox1.BackColor = System.Drawing.Color.White;
                    this.Text = apptitle;
                    cmbBxSymbl.Enabled = true;
                    toolStripStatusLabel2.Text = "";
                }
                else if (state == 2)
                {
                    this.Text = GetFileNameString(editFilePath, '\\');
                    textBox1.ResetText();
                    textBox1.Enabled = true;
                    cmbBxSymbl.Enabled = true;
                    toolStripStatusLabel2.Text = "";
                    // Assigning Text raises TextChanged, which tints the box; the white background
                    // is set after it so a freshly loaded file does not look edited. A read
                    // failure throws out to the caller.
                    textBox1.Text = File.ReadAllText(editFilePath, System.Text.Encoding.GetEncoding("utf-8"));
                    textBox1.BackColor = System.Drawing.Color.White;
                }
                else if (state == 3)
                {
                    textBox1.BackColor = System.Drawing.Color.White;
                    textBox1.Enabled = true;
                    cmbBxSymbl.Enabled = true;
                }
                else
                {
                    if (state == 4)
                    {
                        textBox1.BackColor = System.Drawing.Color.LavenderBlush;
                    }
                    else
                    {
                        if (state == 9)
                        {
                            textBox1.Enabled = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enables the file buttons for a state: 0 nothing open, 1 new blank document, 2 file just
        /// loaded, 3 just saved, 4 bound document with edits (overwrite allowed), 5 new document
        /// with edits (Save As only), 9 all disabled. Other values change nothing, and Option,
        /// About and media are never touched.
        /// </summary>
        private void SetButton(int state)
        {
            if (state == 0)
            {
                NewFile.Enabled = true;
                OpenFile.Enabled = true;
                CloseFile.Enabled = false;
                SaveFile.Enabled = false;
                SaveFileAdd.Enabled = true;
                Destroy.Enabled = false;
                menuFind.Enabled = false;
                menuReplace.Enabled = false;
            }
            else
            {
                if (state == 1)
                {
                    NewFile.Enabled = false;
                    OpenFile.Enabled = false;
                    CloseFile.Enabled = true;
                    SaveFile.Enabled = false;
                    SaveFileAdd.Enabled = false;
                    Destroy.Enabled = false;
                    menuFind.Enabled = true;
                    menuReplace.Enabled = true;
                }
                else
                {
                    if (state == 2)
                    {
                        NewFile.Enabled = false;
                        OpenFile.Enabled = true;
                        CloseFile.Enabled = true;
                        SaveFile.Enabled = false;
                        SaveFileAdd.Enabled = false;
                        Destroy.Enabled = false;
                        menuFind.Enabled = true;
                        menuReplace.Enabled = true;
                    }
                    else
                    {
                        if (state == 3)
                        {
                            NewFile.Enabled = true;
                            OpenFile.Enabled = true;
                            CloseFile.Enabled = true;
                            SaveFile.Enabled = false;
                            SaveFileAdd.Enabled = false;
                            Destroy.Enabled = false;
                            menuFind.Enabled = true;
                            menuReplace.Enabled = true;
                        }
                        else
                        {
                            if (state == 4)
                            {
                                NewFile.Enabled = false;
                                OpenFile.Enabled = false;
                                CloseFile.Enabled = false;
                                SaveFile.Enabled = true;
                                SaveFileAdd.Enabled = true;
                                Destroy.Enabled = true;
                                menuFind.Enabled = true;
                                menuReplace.Enabled = true;
                            }
                            else
                            {
                                if (state == 5)
                                {
                                    NewFile.Enabled = false;
                                    OpenFile.Enabled = false;
                                    CloseFile.Enabled = false;
                                    SaveFile.Enabled = false;
                                    SaveFileAdd.Enabled = true;
                                    Destroy.Enabled = true;
                                    menuFind.Enabled = true;
                                    menuReplace.Enabled = true;
                                }
                                else
                                {
                                    if (state == 9)
                                    {
                                        SaveFile.Enabled = false;
                                        NewFile.Enabled = false;
                                        OpenFile.Enabled = false;
                                        CloseFile.Enabled = false;
                                        SaveFileAdd.Enabled = false;
                                        Destroy.Enabled = false;
                                        menuFind.Enabled = false;
                                        menuReplace.Enabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gives all eleven buttons the flat style and the theme colours; a theme outside 1 to 4
        /// gets the flat style but keeps its existing colours.
        /// </summary>
        private void Btconfig()
        {
            Button[] buttons = new Button[] {
                NewFile, // 新規作成
                OpenFile, // 開く
                CloseFile, // とじる
                SaveFile, // 上書き保存
                SaveFileAdd, // 別名で保存
                Destroy, // 破棄
                menuFind, // 検索
                menuReplace, // 置換
                Option, // 設定
                About, // 説明
                media // 動画
            };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].FlatStyle = FlatStyle.Flat;
                if (theme == 1)
                {
                    buttons[i].BackColor = System.Drawing.Color.FromArgb(255, 80, 80, 80);
                    buttons[i].ForeColor = System.Drawing.Color.White;
                    buttons[i].FlatAppearance.BorderSize = 1;
                    buttons[i].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 20, 20, 20);
                }
                else if (theme == 2)
                {
                    buttons[i].BackColor = System.Drawing.Color.LightGray;
                    buttons[i].ForeColor = System.Drawing.Color.Empty;
                    buttons[i].FlatAppearance.BorderSize = 0;
                    buttons[i].FlatAppearance.BorderColor = System.Drawing.Color.Empty;
                }
                else if (theme == 3)
                {
                    buttons[i].BackColor = System.Drawing.Color.FromArgb(255, 80, 80, 80);
                    buttons[i].ForeColor = System.Drawing.Color.Yellow;
                    buttons[i].FlatAppearance.BorderSize = 1;
                    buttons[i].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 20, 20, 20);
                }
                else if (theme == 4)
                {
                    buttons[i].BackColor = System.Drawing.Color.Blue;
                    buttons[i].ForeColor = System.Drawing.Color.White;
                    buttons[i].FlatAppearance.BorderSize = 1;
                    buttons[i].FlatAppearance.BorderColor = System.Drawing.Color.White;
                }
            }
        }
        public void Txconfig()
        {
            NewFile.Text = mnulist[39];
            OpenFile.Text = mnulist[40];
            CloseFile.Text = mnulist[41];
            SaveFile.Text = mnulist[42];
            SaveFileAdd.Text = mnulist[43];
            Destroy.Text = mnulist[44];
            menuFind.Text = mnulist[45];
            menuReplace.Text = mnulist[46];
            Option.Text = mnulist[47];
            About.Text = mnulist[48];
            media.Text = mnulist[49];
            wmpdd.Text = mnulist[50];
            toolStripStatusLabel1.Text = mnulist[51];
            labelSymbl.Text = mnulist[52];
        }
        private void Stconfig()
        {
            toolStripStatusLabel1.Text = mnulist[54];
            if (theme == 1)
            {
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
                toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
                statusStrip1.BackColor = System.Drawing.Color.Black;
            }
            else if (theme == 2)
            {
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Empty;
                toolStripStatusLabel2.ForeColor = System.Drawing.Color.Empty;
                statusStrip1.BackColor = System.Drawing.Color.Empty;
            }
            else if (theme == 3)
            {
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Yellow;
                toolStripStatusLabel2.ForeColor = System.Drawing.Color.Yellow;
                statusStrip1.BackColor = System.Drawing.Color.Black;
            }
            else if (theme == 4)
            {
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
                toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
                statusStrip1.BackColor = System.Drawing.Color.Blue;
            }
        }
        private void Mpconfig()
        {
            // "full" shows the player's complete control set.
            axWindowsMediaPlayer.uiMode = "full";
        }
        /// <summary>
        /// Resting colours of the drop strip; wmpdd_DragLeave and wmpdd_DragDrop call it to undo
        /// the highlight from wmpdd_DragEnter.
        /// </summary>
        private void DDconfig()
        {
            wmpdd.FlatStyle = FlatStyle.Flat;
            wmpdd.BorderStyle = BorderStyle.None;
            if (theme == 1)
            {
                wmpdd.BackColor = System.Drawing.Color.Gray;
                wmpdd.ForeColor = System.Drawing.Color.LightGray;
            }
            else if (theme == 2)
            {
                wmpdd.BackColor = System.Drawing.Color.LightGray;
                wmpdd.ForeColor = System.Drawing.Color.Empty;
            }
            else if (theme == 3)
            {
                wmpdd.BackColor = System.Drawing.Color.FromArgb(255, 80, 80, 80);
                wmpdd.ForeColor = System.Drawing.Color.Yellow;
            }
            else if (theme == 4)
            {
                wmpdd.BackColor = System.Drawing.Color.Blue;
                wmpdd.ForeColor = System.Drawing.Color.White;
            }
        }
        public void OPconfig()
        {
            try
            {
                using (StreamReader streamReader = new StreamReader("setting.txt"))
                {
                    string str;
                    List<string> list = new List<string> { };
                    while (!streamReader.EndOfStream)
                    {
                        str = streamReader.ReadLine();
                        list.Add(str);
                    }
                    // Lines past the second are read but not used.
                    axWindowsMediaPlayer.settings.autoStart = Convert.ToBoolean(list[0]);
                    theme = Convert.ToInt32(list[1]);
                }
                MenuText();
                Clconfig();
            }
            catch (Exception)
            {
                axWindowsMediaPlayer.settings.autoStart = false;
                theme = 1;
                // Writes "False", a newline and "1", the same two-line layout the try block reads.
                File.WriteAllText("setting.txt", false.ToString() + '\n'.ToString() + 1.ToString(), System.Text.Encoding.GetEncoding("utf-8"));
                MenuText();
                Clconfig();
                // The message text comes from mnulist, so it can only be shown after MenuText has
                // reloaded it above.
                _ = MessageBox.Show(mnulist[55], apptitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Clears and refills mnulist from "ex" plus the theme number plus ".mtx", for example
        /// "ex3.mtx" for theme 3; exceptions are not caught here but by callers such as OPconfig.
        /// </summary>
        public void MenuText()
        {
            mnulist.Clear();
            using (StreamReader streamReader = new StreamReader("ex" + theme.ToString() + ".mtx"))
            {
                while (!streamReader.EndOfStream)
                {
                    string str = streamReader.ReadLine();
                    mnulist.Add(str);
                }
            }
            Txconfig();
        }
        /// <summary>
        /// Applies theme colours to the form and symbol box, then to the drop strip, status bar and
        /// buttons, so calling it after a theme change repaints everything except the text box.
        /// </summary>
        public void Clconfig()
        {
            if (theme == 1)
            {
                this.BackColor = System.Drawing.Color.DimGray;
                cmbBxSymbl.BackColor = System.Drawing.Color.DarkGray;
                cmbBxSymbl.ForeColor = System.Drawing.Color.Black;
            }
            else if (theme == 2)
            {
                this.BackColor = System.Drawing.Color.Empty;
                cmbBxSymbl.BackColor = System.Drawing.Color.Empty;
                cmbBxSymbl.ForeColor = System.Drawing.Color.Empty;
            }
            else if (theme == 3)
            {
                this.BackColor = System.Drawing.Color.Yellow;
                cmbBxSymbl.BackColor = System.Drawing.Color.Purple;
                cmbBxSymbl.ForeColor = System.Drawing.Color.White;
            }
            else if (theme == 4)
            {
                this.BackColor = System.Drawing.Color.Red;
                cmbBxSymbl.BackColor = System.Drawing.Color.Blue;
                cmbBxSymbl.ForeColor = System.Drawing.Color.White;
            }
            DDconfig();
            Stconfig();
            Btconfig();
        }
        public void ReadFromFile()
        {
            // Overwritten by the constructor's later Txconfig call.
            labelSymbl.Text = mnulist[56];
            cmbBxSymbl.Items.Clear();
            // Each line of symbl_data.txt becomes one symbol entry, in file order, including empty
            // lines.
            using (StreamReader streamReader = new StreamReader("symbl_data.txt"))
            {
                while (!streamReader.EndOfStream)
                {
                    string text = streamReader.ReadLine();
                    _ = cmbBxSymbl.Items.Add(text);

                    // ドロップダウンの幅をオートフィットさせる
                    System.Drawing.Graphics graphics = cmbBxSymbl.CreateGraphics();
                    int width_max = 0;

                    // Itemsの中から最も長い幅（ピクセル）を取得し
                    // それをドロップダウンの幅にセットする
                    foreach (string item in cmbBxSymbl.Items)
                    {
                        // 現在確認中の各項目の幅と今までに判明した最大幅を比較し大きい方を取得
                        width_max = (int)Math.Max(width_max, graphics.MeasureString(item, cmbBxSymbl.Font).Width);
                    }

                    const int scrollBarWidth = 25;  //スクロールバーの横幅
                    cmbBxSymbl.DropDownWidth = width_max + scrollBarWidth;
                }
            }
        }
        /// <summary>
        /// Returns the text after the last separator. Example: "C:\docs\a.txt" with '\\' gives
        /// "a.txt"; a path with no separator is returned whole, an empty path gives "", and a null
        /// path throws in Split and the catch returns "".
        /// </summary>
        private string GetFileNameString(string filePath, char separateChar)
        {
            try
            {
                string[] parts = filePath.Split(separateChar);
                return parts[parts.Length - 1];
            }
            catch
            {
                return "";
            }
        }
        private void ShowSaveDateTime()
        {
            toolStripStatusLabel2.Text = "｜" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + mnulist[57];
        }
        private void ShowCursorlinepos()
        {
            toolStripStatusLabel2.Text = "";
            string text = textBox1.Text;
            int selectionStart = textBox1.SelectionStart;
            int line = 1;
            int lineStart = 0;
            int column;
            int lineEnd;
            // Stops at the first newline at or after the caret, or when IndexOf finds no more
            // newlines and returns -1.
            while ((lineEnd = text.IndexOf('\n', lineStart)) < selectionStart && lineEnd > -1)
            {
                lineStart = lineEnd + 1;
                line++;
            }
            column = selectionStart - lineStart + 1;
            toolStripStatusLabel2.Text = "｜" + line.ToString() + mnulist[83] + column.ToString() + mnulist[84];
        }
        /// <summary>
        /// Compares the extension, dot included and lowercased, with the same text types the open
        /// dialog filter lists; "A.TXT" passes, and a name without an extension yields "" and
        /// fails.
        /// </summary>
        private bool CheckFileType(string filePath)
        {
            string[] extensions = new[] { "txt", "cs", "vb", "htm", "html", "xml", "csv", "js", "vbs", "wsh" };
            foreach (string extension in extensions)
            {
                if ("." + extension == Path.GetExtension(filePath).ToLowerInvariant())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same check for the thirteen media types the media dialog filter lists, excluding its
        /// all-files entry.
        /// </summary>
        private bool CheckMediaType(string filePath)
        {
            string[] extensions = new[] { "avi", "mp4", "mpg", "mpeg", "mov", "wmv", "wav", "m4a", "cda", "flac", "mp3", "wma", "aif" };
            foreach (string extension in extensions)
            {
                if ("." + extension == Path.GetExtension(filePath).ToLowerInvariant())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
