/*
 * Test helper that drives FormMain through its private fields and event handlers by reflection and
 * works in a fresh temporary folder per instance. A timer records and closes message boxes, so
 * handlers that show one return instead of waiting. Parallel runs are turned off because
 * Application.OpenForms is process-wide and one driver's timer could take another test's boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using PictUp;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PictUp.Tests
{
    /// <summary>
    /// FormMain を利用者の操作と同じく、そのイベントハンドラから動かす
    /// 開いたメッセージボックスは文言を記録して閉じる
    /// </summary>
    public class FormDriver : IDisposable
    {
        public FormMain form = new FormMain();
        public List<string> messages = new List<string>();
        public static string photo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "photo.jpg");
        public string root = Path.Combine(Path.GetTempPath(), "pictup-" + Guid.NewGuid().ToString("N"));
        private Timer closer = new Timer();

        public FormDriver()
        {
            closer.Interval = 50;
            // A System.Windows.Forms timer still ticks inside the modal loop of an open message
            // box, so it can close the box while call() is blocked in the handler.
            closer.Tick += (s, e) =>
            {
                // ToList copies the collection first, as Close removes forms from OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only forms with a private instance field msgbox_text count as message boxes;
                    // their text is recorded in the order they are found.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (null != text)
                    {
                        messages.Add((string)text.GetValue(f));
                        f.Close();
                    }
                }
            };
            closer.Start();
            Directory.CreateDirectory(root);
        }

        public T get<T>(string name)
        {
            // GetField returns null for a wrong name, which then throws NullReferenceException.
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void call(string handler)
        {
            typeof(FormMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>入力欄に入力してフォーカスを外す</summary>
        public void type(string textBox, string text, string leaveHandler)
        {
            get<TextBox>(textBox).Text = text;
            call(leaveHandler);
        }

        /// <summary>src/a.jpg, src/sub/b.jpg を作り、変換元と変換先を入力する</summary>
        public string setFolders()
        {
            Directory.CreateDirectory(Path.Combine(root, "src", "sub"));
            File.Copy(photo, Path.Combine(root, "src", "a.jpg"));
            File.Copy(photo, Path.Combine(root, "src", "sub", "b.jpg"));
            type("textInf", Path.Combine(root, "src"), "textInf_Leave");
            type("textOutf", Path.Combine(root, "out") + Path.DirectorySeparatorChar, "textOutf_Leave");
            get<CheckBox>("checkSub").Checked = true;
            return Path.Combine(root, "out");
        }

        public void Dispose()
        {
            closer.Dispose();
            form.Dispose();
            Directory.Delete(root, true);
        }
    }
}
