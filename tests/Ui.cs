/*
 * Runs each test body on an STA thread whose WinForms timer checks every 100 ms for modal dialogs.
 * It answers the newest unanswered one with the next queued reply and records its "title|body".
 * Answer resets the queue, the record and the answered set before each action, so replies go to
 * that action's dialogs in the order they appear. Run fails the test when a dialog has no reply or
 * stays open more than 5 seconds after being answered. Folder and Start give each window a fresh
 * working folder under a per-run temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TelopEditor2.Tests
{
    // テストの手伝い: ユーザーと同じようにウィンドウを操作し、開いたダイアログに自分で答える
    static class Ui
    {
        /// <summary>
        /// Public and non-public instance members, so reflection reaches private fields and
        /// protected On... methods.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // 開いたダイアログへの答えと、見たダイアログ
        static Queue<Action<Form>> replies = new Queue<Action<Form>>();
        /// <summary>
        /// These are shared between Answer and the timer; both run on the test thread, because
        /// modal dialogs pump its message loop.
        /// </summary>
        static List<string> seen = new List<string>();
        // 答えたダイアログと答えた時刻（ファイルダイアログは同じフォームを使い回すので、Answer ごとに新しくする）
        static Dictionary<Form, DateTime> done = new Dictionary<Form, DateTime>();
        /// <summary>
        /// An exception from a reply runs on the dialog's BeginInvoke, away from the test code, so
        /// it is stored here for Answer to rethrow.
        /// </summary>
        static Exception failure;
        static string folder;

        // 本体を STA スレッドで動かし、最後に残ったウィンドウを閉じる。
        // 答えの用意されていないダイアログは閉じて、テストを失敗させる
        public static void Run(Action body)
        {
            Exception error = null;
            // Each Run gets its own root under the temp folder, so runs never see one another's
            // files.
            folder = Path.Combine(Path.GetTempPath(), "TelopEditor2-" + Guid.NewGuid().ToString("N"));
            Thread thread = new Thread(() =>
            {
                List<string> unexpected = new List<string>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // A dialog that was answered but is still visible 5 seconds later is reported
                    // and cancelled, so the test cannot hang on it.
                    Form stuck = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && done.ContainsKey(f) && DateTime.Now - done[f] > TimeSpan.FromSeconds(5));
                    if (stuck != null)
                    {
                        unexpected.Add("still open: " + stuck.Text);
                        stuck.DialogResult = DialogResult.Cancel;
                    }
                    // Of the unanswered modal forms, the last one in OpenForms is taken, so a box
                    // opened over another dialog is answered before it.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !done.ContainsKey(f));
                    if (dialog != null)
                    {
                        done[dialog] = DateTime.Now;
                        // The body is read from a private field named msgbox_text when the form's
                        // type has one; other forms record an empty body, giving "title|".
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", Any);
                        seen.Add(dialog.Text + "|" + (text == null ? "" : text.GetValue(dialog)));
                        if (replies.Count > 0)
                        {
                            // 答えがさらにダイアログを開いてもタイマーが止まらないよう、後で答える
                            Action<Form> reply = replies.Dequeue();
                            dialog.BeginInvoke((Action)(() =>
                            {
                                try
                                {
                                    reply(dialog);
                                }
                                catch (Exception ex)
                                {
                                    // The dialog is cancelled so that the blocked action can
                                    // return and Answer can rethrow this failure.
                                    failure = ex;
                                    dialog.DialogResult = DialogResult.Cancel;
                                }
                            }));
                        }
                        else
                        {
                            // With no reply left, the dialog is recorded as unexpected and
                            // cancelled; the test then fails at the check after the body.
                            unexpected.Add(seen[seen.Count - 1]);
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
                try
                {
                    body();
                    // Unexpected dialogs are checked only after the body finishes, so any earlier
                    // assertion failure is reported first.
                    Assert.Empty(unexpected);
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Dispose();
                // Every open form is disposed, so the next Run starts with none of them in
                // OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
                // The run folder is left before it is deleted, because it contains the current
                // directory.
                Environment.CurrentDirectory = Path.GetTempPath();
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                // The error is thrown again on the calling thread, with the original kept as the
                // inner exception, so xUnit sees the test fail.
                throw new Exception(error.Message, error);
            }
        }

        // 新しい作業フォルダにデータファイルを写し、setting.txt があればそれも置く（テストの終わりに消す）
        public static string Folder(string setting)
        {
            // Each call makes a new subfolder, so two windows started in one test, as several
            // tests do, keep separate files.
            string dir = Path.Combine(folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "ex1.mtx", "ex2.mtx", "ex3.mtx", "ex4.mtx", "symbl_data.txt", "TelopEditor2.ico" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(dir, name));
            }
            if (setting != null)
            {
                File.WriteAllText(Path.Combine(dir, "setting.txt"), setting);
            }
            // The program and Line read their files by relative name, so they use this folder from
            // here on.
            Environment.CurrentDirectory = dir;
            return dir;
        }

        // Program と同じように Form1 を作って表示する
        public static Form1 Start(string setting = "False\n1")
        {
            string dir = Folder(setting);
            Form1 form = new Form1();
            form.Show();
            // ファイルダイアログは、前に開いたフォルダではなく作業フォルダから始める
            foreach (string name in new[] { "openFileDlg", "saveFileDlg", "openMediaDlg" })
            {
                Field<FileDialog>(form, name).InitialDirectory = dir;
            }
            return form;
        }

        // 新しいテキストを始めて text を打つ
        public static TextBox NewText(Form1 form, string text)
        {
            Find<Button>(form, "NewFile").PerformClick();
            TextBox textBox = Find<TextBox>(form, "textBox1");
            textBox.SelectedText = text;
            return textBox;
        }

        // 「開く」でファイルを開く
        public static TextBox Open(Form1 form, string path, string text)
        {
            File.WriteAllText(path, text);
            Answer(() => Find<Button>(form, "OpenFile").PerformClick(), Choose(Field<OpenFileDialog>(form, "openFileDlg"), path));
            return Find<TextBox>(form, "textBox1");
        }

        // 今の雰囲気のテキストファイルの n 行目
        public static string Line(int theme, int n)
        {
            // The index is zero-based and is read from the current directory: Line(1, 45) is
            // element 45 of ex1.mtx in the latest folder.
            return File.ReadAllLines("ex" + theme + ".mtx")[n];
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers child controls at any depth; a name with no match throws on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            // The walk climbs base types until the field is found, so fields declared on a base
            // class such as FileDialog are reached; a name that exists nowhere ends in a null type
            // and throws.
            while (type.GetField(name, Any) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, Any).GetValue(owner);
        }

        public static string Status(Form form, string label)
        {
            return Find<StatusStrip>(form, "statusStrip1").Items[label].Text;
        }

        // ユーザーの操作で起きるイベントを、コントロールの On... メソッドで起こす
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control, so this works for any control or form, including
            // the protected handlers.
            typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { e });
        }

        // エディタでキーを押して離す: KeyPreview のとおり、先にウィンドウ、次にエディタへ
        public static void Key(Form form, Keys keys)
        {
            TextBox textBox = Find<TextBox>(form, "textBox1");
            // The form's handler runs before the editor's, and both KeyDown and KeyUp are raised,
            // so handlers on either event see the key.
            Raise(form, "OnKeyDown", new KeyEventArgs(keys));
            Raise(textBox, "OnKeyDown", new KeyEventArgs(keys));
            Raise(textBox, "OnKeyUp", new KeyEventArgs(keys));
        }

        // ファイルを落とす
        public static void Drop(Control control, string path)
        {
            // Only the DragDrop event is raised, with a FileDrop list that holds the single path;
            // DragEnter is not raised.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Raise(control, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        // act の間に開いたダイアログに、順に answers で答える。見たダイアログの「タイトル|本文」を返す
        public static List<string> Answer(Action act, params Action<Form>[] answers)
        {
            seen = new List<string>();
            done = new Dictionary<Form, DateTime>();
            replies = new Queue<Action<Form>>(answers);
            failure = null;
            // The action runs synchronously, and dialogs it opens are answered by the timer while
            // their modal loops run.
            act();
            if (failure != null)
            {
                throw failure;
            }
            // Every reply must have been used, so an expected dialog that never opened also fails
            // the test.
            Assert.Empty(replies);
            return seen;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return dialog => dialog.DialogResult = result;
        }

        // ファイルダイアログに名前を打ち込んで「開く」「保存」を押す
        public static Action<Form> Choose(FileDialog fileDialog, string path)
        {
            return dialog =>
            {
                // The dialog's private name box and button are reached by field name; the path is
                // absolute, so it does not depend on the dialog's current folder.
                Field<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
                Field<Button>(fileDialog, "openSaveButton").PerformClick();
            };
        }
    }
}
