/*
 * Drives Form1 as a user would through the Ui helpers. Each test runs inside Ui.Run, starts a
 * window in a fresh working folder, then clicks buttons, presses keys or drops files and checks
 * texts, colours, files and the dialogs that appeared. Expected wording comes from the theme files
 * through Ui.Line, so the assertions follow whatever those files hold. Dialogs are answered in
 * order by the replies given to Ui.Answer, and each recorded entry is that dialog's "title|body".
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelopEditor2.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void FirstStartWritesSettingAndOpensInTheme1()
        {
            Ui.Run(() =>
            {
                // Passing null writes no setting.txt, so the constructor meets the first-start
                // case: it shows one message box, answered OK, and afterwards setting.txt must
                // read "False\n1".
                Ui.Folder(null);
                Form1 form = null;
                // The form is assigned inside the action because the box appears while the
                // constructor is still running.
                var seen = Ui.Answer(() => form = new Form1(), Ui.Reply(DialogResult.OK));
                form.Show();

                Assert.Equal(new[] { "TelopEditor2|" + Ui.Line(1, 55) }, seen);
                Assert.Equal("False\n1", File.ReadAllText("setting.txt"));
                Assert.Equal(Color.DimGray, form.BackColor);
                Assert.Equal(Ui.Line(1, 39), Ui.Find<Button>(form, "NewFile").Text);
                TextBox textBox = Ui.Find<TextBox>(form, "textBox1");
                // With no text started, the editor is expected to be disabled and greyed.
                Assert.False(textBox.Enabled);
                Assert.Equal(Color.LightGray, textBox.BackColor);
                // The symbol list must match symbl_data.txt line for line and in order.
                Assert.Equal(File.ReadAllLines("symbl_data.txt"), Ui.Find<ComboBox>(form, "cmbBxSymbl").Items.Cast<string>());
            });
        }

        [Fact]
        public void NewTextTurnsEditedWhenTyped()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Find<Button>(form, "NewFile").PerformClick();
                TextBox textBox = Ui.Find<TextBox>(form, "textBox1");
                Assert.True(textBox.Enabled);
                Assert.Equal(Color.White, textBox.BackColor);
                // A fresh new text is expected to keep SaveFileAdd off until the first edit.
                Assert.False(Ui.Find<Button>(form, "SaveFileAdd").Enabled);

                // Setting SelectedText inserts at the caret as typing does, and the test expects
                // that to count as an edit.
                textBox.SelectedText = "テロップ";

                Assert.Equal(Color.LavenderBlush, textBox.BackColor);
                Assert.True(Ui.Find<Button>(form, "SaveFileAdd").Enabled);
                Assert.True(Ui.Find<Button>(form, "Destroy").Enabled);
                // SaveFile is expected to stay off for text that has no file yet, even after
                // editing.
                Assert.False(Ui.Find<Button>(form, "SaveFile").Enabled);
            });
        }

        [Fact]
        public void OpenShowsTheChosenFile()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                string path = Path.GetFullPath("テロップ.txt");

                // Ui.Open writes the file and then answers the open dialog with its full path.
                TextBox textBox = Ui.Open(form, path, "一行目\r\n二行目");

                Assert.Equal("一行目\r\n二行目", textBox.Text);
                Assert.EndsWith("テロップ.txt", form.Text);
                // A freshly opened file is expected to show the unedited white background.
                Assert.Equal(Color.White, textBox.BackColor);
            });
        }

        [Fact]
        public void CtrlSOnAnOpenedFileSavesOverIt()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                string path = Path.GetFullPath("a.txt");
                TextBox textBox = Ui.Open(form, path, "あ");
                // Moving the caret to offset 1, after "あ", makes the insert an append, so the
                // saved file must read "あい".
                textBox.SelectionStart = 1;
                textBox.SelectedText = "い";

                Ui.Key(form, Keys.Control | Keys.S);

                Assert.Equal("あい", File.ReadAllText(path));
                Assert.StartsWith("｜", Ui.Status(form, "toolStripStatusLabel2"));
                Assert.EndsWith(Ui.Line(1, 57), Ui.Status(form, "toolStripStatusLabel2"));
                Assert.Equal(Color.White, textBox.BackColor);
                // After the overwrite, the text counts as unedited again, so SaveFile turns off.
                Assert.False(Ui.Find<Button>(form, "SaveFile").Enabled);
            });
        }

        [Fact]
        public void CtrlSOnANewTextSavesUnderTheChosenName()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.NewText(form, "新しいテロップ");
                string path = Path.GetFullPath("new.txt");
                SaveFileDialog saveFileDlg = Ui.Field<SaveFileDialog>(form, "saveFileDlg");

                // 書けない場所では知らせて、ダイアログに残る。やめれば保存していないまま
                Ui.Answer(() => Ui.Key(form, Keys.Control | Keys.S), dialog =>
                {
                    // The first reply types the unwritable path and presses save. The message box
                    // that this raises while the save dialog is still open takes the OK reply, and
                    // the Cancel set afterwards closes the save dialog without saving.
                    Ui.Choose(saveFileDlg, "/proc/1/new.txt")(dialog);
                    dialog.DialogResult = DialogResult.Cancel;
                }, Ui.Reply(DialogResult.OK));
                // SaveFileAdd still being enabled is the sign that nothing was saved.
                Assert.True(Ui.Find<Button>(form, "SaveFileAdd").Enabled);

                // The second attempt names a writable file, so the save dialog closes with a
                // single reply.
                Ui.Answer(() => Ui.Key(form, Keys.Control | Keys.S), Ui.Choose(saveFileDlg, path));

                Assert.Equal("新しいテロップ", File.ReadAllText(path));
                Assert.EndsWith("new.txt", form.Text);
                Assert.False(Ui.Find<Button>(form, "SaveFileAdd").Enabled);
            });
        }

        [Fact]
        public void CloseAndDiscardClearTheEditorButEditedTextRefusesKeys()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.Open(form, Path.GetFullPath("a.txt"), "あ");
                // The opened file is unedited, so Ctrl+F4 is expected to close it with no dialog;
                // any dialog would find no reply and fail the run.
                Ui.Key(form, Keys.Control | Keys.F4);
                Assert.Equal("", textBox.Text);
                Assert.False(textBox.Enabled);
                Assert.Equal(Ui.Line(1, 8), Ui.Status(form, "toolStripStatusLabel1"));

                Ui.NewText(form, "書きかけ");
                // With unsaved text, each of Ctrl+O, Ctrl+N and Ctrl+F4 is expected to show
                // exactly one message box, answered OK. The text stays, so the keys refuse the
                // action rather than discard the edits.
                var seen = Ui.Answer(() =>
                {
                    Ui.Key(form, Keys.Control | Keys.O);
                    Ui.Key(form, Keys.Control | Keys.N);
                    Ui.Key(form, Keys.Control | Keys.F4);
                }, Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK));
                // Each entry pairs the title and body lines of one refusal: 15/14 for open, 17/16
                // for new and 19/18 for close.
                Assert.Equal(new[] { Ui.Line(1, 15) + "|" + Ui.Line(1, 14), Ui.Line(1, 17) + "|" + Ui.Line(1, 16), Ui.Line(1, 19) + "|" + Ui.Line(1, 18) }, seen);
                Assert.Equal("書きかけ", textBox.Text);

                // Destroy is expected to clear the edits with no prompt and to leave the editor
                // enabled for new text.
                Ui.Find<Button>(form, "Destroy").PerformClick();
                Assert.Equal("", textBox.Text);
                Assert.True(textBox.Enabled);
                Assert.Equal(Ui.Line(1, 9), Ui.Status(form, "toolStripStatusLabel1"));

                // 開いたファイルの編集を破棄すると新しいテキストになり、Ctrl+S は元のファイルに上書きしない
                Form1 other = Ui.Start();
                TextBox opened = Ui.Open(other, Path.GetFullPath("b.txt"), "あ");
                opened.SelectedText = "い";
                Ui.Find<Button>(other, "Destroy").PerformClick();
                opened.SelectedText = "う";
                // Cancel answers the save dialog that Ctrl+S is expected to open, which shows that
                // the discarded text no longer points at b.txt.
                Ui.Answer(() => Ui.Key(other, Keys.Control | Keys.S), Ui.Reply(DialogResult.Cancel));
                Assert.Equal("あ", File.ReadAllText("b.txt"));
            });
        }

        [Fact]
        public void QuittingWithEditsAsksFirst()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.Open(form, Path.GetFullPath("a.txt"), "あ");
                textBox.SelectedText = "い";
                var seen = Ui.Answer(form.Close, Ui.Reply(DialogResult.Cancel));
                Assert.Equal(new[] { Ui.Line(1, 13) + "|" + Ui.Line(1, 12) }, seen);
                Assert.True(form.Visible);

                Form1 other = Ui.Start();
                TextBox typed = Ui.NewText(other, "新しいテロップ");
                // For text that has never been saved, Yes brings a second dialog; cancelling it
                // aborts the quit and keeps the text.
                Ui.Answer(other.Close, Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Cancel));
                Assert.True(other.Visible);
                Assert.Equal("新しいテロップ", typed.Text);

                string path = Path.GetFullPath("quit.txt");
                // This time the second reply names a file, so the text is written there and the
                // window then closes.
                seen = Ui.Answer(other.Close, Ui.Reply(DialogResult.Yes), Ui.Choose(Ui.Field<SaveFileDialog>(other, "saveFileDlg"), path));
                Assert.Equal(Ui.Line(1, 11) + "|" + Ui.Line(1, 10), seen[0]);
                Assert.Equal("新しいテロップ", File.ReadAllText(path));
                Assert.False(other.Visible);
            });
        }

        [Fact]
        public void DroppingATextFileOpensItAfterAsking()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.NewText(form, "書きかけ");
                string path = Path.GetFullPath("dropped.txt");
                File.WriteAllText(path, "落としたテロップ");

                // On edited text a drop asks first. Yes leads to a second dialog, and cancelling
                // that leaves the edited text in place.
                Ui.Answer(() => Ui.Drop(textBox, path), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Cancel));
                Assert.Equal("書きかけ", textBox.Text);

                var seen = Ui.Answer(() => Ui.Drop(textBox, path), Ui.Reply(DialogResult.No));

                Assert.Equal(new[] { Ui.Line(1, 21) + "|" + Ui.Line(1, 20) }, seen);
                Assert.Equal("落としたテロップ", textBox.Text);
                Assert.EndsWith("dropped.txt", form.Text);

                // An upper-case ".TXT" must open as well, and with the text now unedited no prompt
                // appears.
                File.WriteAllText("UPPER.TXT", "大文字");
                Ui.Drop(textBox, Path.GetFullPath("UPPER.TXT"));
                Assert.Equal("大文字", textBox.Text);
            });
        }

        [Fact]
        public void DroppingARefusedFileOnANewTextChangesNothing()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Find<Button>(form, "NewFile").PerformClick();
                TextBox textBox = Ui.Find<TextBox>(form, "textBox1");
                string path = Path.GetFullPath("movie.mp4");
                File.WriteAllText(path, "");

                // A media file and a folder dropped on the editor are both expected to be ignored.
                Ui.Drop(textBox, path);
                Ui.Drop(textBox, Directory.CreateDirectory("js").FullName);

                Assert.Equal("", textBox.Text);
                Assert.Equal("TelopEditor2", form.Text);
                // The edit after the ignored drops must still count as new text, so SaveFile stays
                // off.
                textBox.SelectedText = "あ";
                Assert.False(Ui.Find<Button>(form, "SaveFile").Enabled);
            });
        }

        [Fact]
        public void PickingASymbolInsertsItAtTheCaret()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.NewText(form, "ab");
                textBox.SelectionStart = 1;
                ComboBox symbols = Ui.Find<ComboBox>(form, "cmbBxSymbl");

                // Choosing "♪" with the caret at offset 1 inserts it between "a" and "b" and
                // leaves the caret after it, at 2.
                symbols.SelectedIndex = symbols.Items.IndexOf("♪");

                Assert.Equal("a♪b", textBox.Text);
                Assert.Equal(2, textBox.SelectionStart);
            });
        }

        [Fact]
        public void CaretKeysShowLineAndColumn()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.NewText(form, "ab\r\ncde");
                textBox.SelectionStart = 6;

                Ui.Key(form, Keys.Left);
                Assert.Equal("｜2" + Ui.Line(1, 83) + "3" + Ui.Line(1, 84), Ui.Status(form, "toolStripStatusLabel2"));

                textBox.SelectionStart = 0;
                Ui.Key(form, Keys.A);
                Assert.Equal("｜2" + Ui.Line(1, 83) + "3" + Ui.Line(1, 84), Ui.Status(form, "toolStripStatusLabel2"));
            });
        }

        [Fact]
        public void MouseOverEachControlShowsItsHint()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                string[] names = { "NewFile", "OpenFile", "CloseFile", "SaveFile", "SaveFileAdd", "Destroy", "wmpdd", "labelSymbl", "cmbBxSymbl", "menuFind", "menuReplace", "Option", "About", "media" };
                for (int i = 0; i < names.Length; i++)
                {
                    // Raise calls the protected OnMouseEnter, because the test has no real pointer
                    // to move.
                    Ui.Raise(Ui.Find<Control>(form, names[i]), "OnMouseEnter", System.EventArgs.Empty);
                    Assert.Equal(Ui.Line(1, 24 + i), Ui.Status(form, "toolStripStatusLabel1"));
                }
                Ui.Raise(form, "OnMouseEnter", System.EventArgs.Empty);
                Assert.Equal(Ui.Line(1, 38), Ui.Status(form, "toolStripStatusLabel1"));
            });
        }
   
        [Fact]
        public void MediaWaitsOrPlaysAsAutoplaySays()
        {
            Ui.Run(() =>
            {
                // With autoplay off, a dropped clip is expected to load paused, which the player's
                // text shows with the pause mark.
                Form1 form = Ui.Start("False\n1");
                AxWMPLib.AxWindowsMediaPlayer player = Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(form, "axWindowsMediaPlayer");
                string path = Path.GetFullPath("movie.mp4");
                File.WriteAllText(path, "");
                Ui.Drop(Ui.Find<Label>(form, "wmpdd"), path);
                Assert.Equal(path, player.URL);
                Assert.StartsWith("❚❚", player.Text);
                // Return is expected to start playback, and then A to pause it again.
                Ui.Key(form, Keys.Return);
                Assert.StartsWith("▶", player.Text);
                Ui.Key(form, Keys.A);
                Assert.StartsWith("❚❚", player.Text);
                form.Close();
                // Closing the window is expected to clear the player's URL.
                Assert.Equal("", player.URL);

                // With autoplay on, a clip chosen through Shift+O is expected to play at once, and
                // an upper-case ".MP4" drop must be accepted.
                Form1 other = Ui.Start("True\n1");
                player = Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(other, "axWindowsMediaPlayer");
                Ui.Answer(() => Ui.Key(other, Keys.Shift | Keys.O), Ui.Choose(Ui.Field<OpenFileDialog>(other, "openMediaDlg"), path));
                Assert.Equal(path, player.URL);
                Assert.StartsWith("▶", player.Text);
                File.WriteAllText("CLIP.MP4", "");
                Ui.Drop(Ui.Find<Label>(other, "wmpdd"), Path.GetFullPath("CLIP.MP4"));
                Assert.Equal(Path.GetFullPath("CLIP.MP4"), player.URL);
            });
        }
    }
}
