using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TelopEditor2.Tests
{
    public class OtherWindowsTests
    {
        [Fact]
        public void OptionsSaveTheSettingsAndRetheme()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start("False\n1");
                // The symbol is added before options are opened, so its presence afterwards shows
                // that the list is read again on re-theme.
                File.AppendAllText("symbl_data.txt", "◎\n");
                // システムの xdg-open の代わりに、渡されたものを書き留めるだけのもの
                Directory.CreateDirectory("bin");
                File.WriteAllText("bin/xdg-open", "#!/bin/sh\necho \"$@\" > handed.txt\n");
                Process.Start("chmod", "+x bin/xdg-open").WaitForExit();
                // Prepending bin makes this script be found before any system xdg-open; the change
                // stays in the process environment after the test.
                Environment.SetEnvironmentVariable("PATH", Path.GetFullPath("bin") + ":" + Environment.GetEnvironmentVariable("PATH"));

                // The options form itself is modal and is answered by this lambda. The link click
                // inside it opens a message box, which takes the OK reply.
                var seen = Ui.Answer(() => Ui.Find<Button>(form, "Option").PerformClick(), options =>
                {
                    Assert.True(Ui.Find<RadioButton>(options, "p1_no").Checked);
                    Assert.True(Ui.Find<RadioButton>(options, "p3_1").Checked);
                    Ui.Find<RadioButton>(options, "p1_yes").PerformClick();
                    Ui.Find<RadioButton>(options, "p3_4").PerformClick();
                    Ui.Find<Button>(options, "p2_link").PerformClick();
                    options.Close();
                }, Ui.Reply(DialogResult.OK));

                Assert.Equal(new[] { Ui.Line(1, 58) + "|", Ui.Line(1, 67) + "|" + Ui.Line(1, 66) }, seen);
                // p1_yes writes "True" and p3_4 writes theme 4, after which the window is expected
                // to use a red background and the ex4.mtx wording.
                Assert.Equal("True\n4", File.ReadAllText("setting.txt"));
                Assert.Equal(Color.Red, form.BackColor);
                Assert.Equal(Ui.Line(4, 39), Ui.Find<Button>(form, "NewFile").Text);
                Assert.Contains("◎", Ui.Find<ComboBox>(form, "cmbBxSymbl").Items.Cast<string>());
                // The script runs in another process, so the test polls up to 50 times 100 ms,
                // about 5 seconds, for its output.
                for (int i = 0; i < 50 && !File.Exists("handed.txt"); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal("symbl_data.txt\n", File.ReadAllText("handed.txt"));

                // 設定ファイルが読めなければ知らせて、エンタメの言葉で開く
                File.Delete("setting.txt");
                seen = Ui.Answer(() => Ui.Find<Button>(form, "Option").PerformClick(), Ui.Reply(DialogResult.OK), options => options.Close(), Ui.Reply(DialogResult.OK));
                Assert.Equal(Ui.Line(1, 71) + "|" + Ui.Line(1, 70), seen[0]);
                // Without a readable file, the settings are expected to fall back to "False\n1"
                // and be written out again.
                Assert.Equal("False\n1", File.ReadAllText("setting.txt"));
            });
        }

        [Fact]
        public void FindSelectsEachMatchThenSaysNoMore()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.NewText(form, "猫と犬と猫");
                textBox.SelectionStart = 0;
                Ui.Find<Button>(form, "menuFind").PerformClick();
                findDialog find = Application.OpenForms.OfType<findDialog>().Single();
                Assert.Equal(Ui.Line(1, 45), find.Text);
                Button next = Ui.Find<Button>(find, "findNext");

                // With an empty search box the click must return at once, so no selection appears.
                next.PerformClick();
                Assert.Equal(0, textBox.SelectionLength);

                Ui.Find<TextBox>(find, "textFind").Text = "猫";
                next.PerformClick();
                // "猫" occurs at offsets 0 and 4; the second click starts after the first match and
                // selects 4.
                Assert.Equal(0, textBox.SelectionStart);
                Assert.Equal(1, textBox.SelectionLength);
                next.PerformClick();
                Assert.Equal(4, textBox.SelectionStart);
                var seen = Ui.Answer(next.PerformClick, Ui.Reply(DialogResult.OK));
                Assert.Equal(new[] { Ui.Line(1, 45) + "|" + Ui.Line(1, 82) }, seen);

                // Opening find again while it is open must not add a second dialog.
                Ui.Find<Button>(form, "menuFind").PerformClick();
                Assert.Single(Application.OpenForms.OfType<findDialog>());
            });
        }

        [Fact]
        public void ReplaceTurnsEachMatchIntoTheNewText()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                TextBox textBox = Ui.Open(form, Path.GetFullPath("a.txt"), "猫と犬と猫");
                Ui.Key(form, Keys.Control | Keys.H);
                findDialog replace = Application.OpenForms.OfType<findDialog>().Single();
                Assert.Equal(Ui.Line(1, 46), replace.Text);
                Ui.Find<TextBox>(replace, "textFind").Text = "猫";
                Ui.Find<TextBox>(replace, "textReplace").Text = "狐";
                Button button = Ui.Find<Button>(replace, "replace");

                // Nothing matching is selected yet, so the first click only selects the match at 0
                // and leaves the text unchanged.
                button.PerformClick();
                Assert.Equal("猫と犬と猫", textBox.Text);
                button.PerformClick();
                Assert.Equal("狐と犬と猫", textBox.Text);
                var seen = Ui.Answer(button.PerformClick, Ui.Reply(DialogResult.OK));
                Assert.Equal("狐と犬と狐", textBox.Text);
                Assert.Equal(new[] { Ui.Line(1, 45) + "|" + Ui.Line(1, 82) }, seen);
                // Replacing counts as an edit, so the opened file now shows the edited colour and
                // can be saved over.
                Assert.Equal(Color.LavenderBlush, textBox.BackColor);
                Assert.True(Ui.Find<Button>(form, "SaveFile").Enabled);
            });
        }

        [Fact]
        public void AboutShowsTheThemesTextsOnce()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start("False\n3");
                Button about = Ui.Find<Button>(form, "About");

                // Two clicks must still leave a single about window, and its texts must come from
                // theme 3.
                about.PerformClick();
                about.PerformClick();

                Form3 form3 = Application.OpenForms.OfType<Form3>().Single();
                Assert.Equal(Ui.Line(3, 48), form3.Text);
                Assert.Equal(Ui.Line(3, 76), Ui.Find<Label>(form3, "about1").Text);
                Assert.Equal(Ui.Line(3, 77), Ui.Find<Label>(form3, "about2").Text);
            });
        }
    }
}
