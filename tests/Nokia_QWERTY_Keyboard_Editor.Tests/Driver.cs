/*
 * Helpers that let the tests work a MainForm without a user. NewForm sets the thread's culture
 * before the form is built. Call and Get reach private handlers and fields by reflection. Answer
 * runs an action that blocks in a modal dialog, finds that dialog by polling
 * Application.OpenForms, and passes it to a callback that closes it. KeyboardFile builds keyboard
 * file bytes in memory and writes them into fresh temporary folders. The tests share
 * Application.OpenForms and the thread culture, so parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nokia_QWERTY_Keyboard_Editor.Tests
{
    // Drives MainForm through its own private handlers, and answers the modal dialogs they open.
    static class Driver
    {
        public static MainForm NewForm(string culture = "")
        {
            // The culture must be set before construction, because the form takes its texts as it
            // is built; the default argument gives the English texts that the tests expect.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            return new MainForm();
        }

        public static void Call(object target, string method, params object[] args)
        {
            // If no such private method exists, GetMethod returns null and this throws
            // NullReferenceException; an exception from the handler comes back wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static string[] Keys(MainForm form)
        {
            // Texts of the current layer's buttons, in the form's list order.
            return Get<List<Button>>(form, "buttons").Select(b => b.Text).ToArray();
        }

        // Runs action; the first form that it opens is handed to answer, which closes it.
        public static void Answer(Action action, Action<Form> answer)
        {
            // Forms that are already open, such as the main form, are snapshotted so they are
            // never taken for the dialog.
            var before = Application.OpenForms.Cast<Form>().ToList();
            Form dialog = null;
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread, and the modal dialog's own message
            // loop keeps it ticking while action is blocked in it.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A form can be in OpenForms before it is shown, so only a visible new form
                // counts.
                dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null) return;
                // The timer stops before answer runs, so a later tick cannot answer the same
                // dialog twice.
                timer.Stop();
                try { answer(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            // Fails when action returned without ever opening a form.
            Assert.NotNull(dialog);
            if (failure != null) throw failure;
        }

        // Every text that a dialog shows: its title, its controls' texts, and (for a message box) its message.
        public static string Texts(Form dialog)
        {
            var fields = dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string));
            return string.Join("\n", new[] { dialog.Text }.Concat(dialog.Controls.Cast<Control>().Select(c => c.Text))
                .Concat(fields.Select(f => (string)f.GetValue(dialog))));
        }

        public static void EditKey(MainForm form, int key, string symbol, bool ok = true)
        {
            // The button at index key of the shown layer is passed as the sender, as a real click
            // would pass it.
            Answer(() => Call(form, "OnButtonClick", Get<List<Button>>(form, "buttons")[key], EventArgs.Empty), dialog =>
            {
                // Single() throws unless the dialog has exactly one TextBox.
                dialog.Controls.OfType<TextBox>().Single().Text = symbol;
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            });
        }
    }

    // Writes keyboard files as MainForm reads them: a 40-byte header, then each layer's 81-byte header and 24-byte keys.
    static class KeyboardFile
    {
        /// <summary>
        /// Each of these strings has 30 characters, so Build lays it out as 10x3.
        /// </summary>
        public const string Letters = "qwertyuiopasdfghjklzxcvbnm,.-!";
        public const string Shift = "QWERTYUIOPASDFGHJKLZXCVBNM;:_?";
        public const string Digits = "1234567890-+=*()#$%&<>[]{}/@~^";

        // Six 10x3 layers: letters, shift, two English layers, then the digits at place 4, as LayersSort expects.
        public static readonly string[] Six = { Letters, Shift, "abcdefghijklmnopqrstuvwxyz.,?!", "ABCDEFGHIJKLMNOPQRSTUVWXYZ;:_?", Digits, "€£¥§©®°±µ¶·¸¹²³¼½¾¿×÷ΑΒΓΔΕΖΗΘΙ" };

        public static byte[] Build(int code, bool isLong, params string[] layers)
        {
            var data = new List<byte>(new byte[40]);
            data[20] = (byte)(isLong ? 0x0F : 0x01);
            data[31] = (byte)code;
            data[35] = (byte)'X';
            data[36] = (byte)'X';
            byte id = 1;
            foreach (var keys in layers)
            {
                // Layer lengths that are a multiple of 10 get 10 columns and all others 11: 40
                // keys give 10x4 and 44 keys give 11x4.
                int columns = keys.Length % 10 == 0 ? 10 : 11;
                var header = new byte[81];
                header[0] = id++;
                header[61] = (byte)columns;
                header[63] = (byte)(keys.Length / columns);
                header[77] = (byte)keys.Length;
                header[79] = 1;
                header[80] = 0xAB;
                data.AddRange(header);
                for (int k = 0; k < keys.Length; k++)
                {
                    // Encoding.Unicode is UTF-16 little-endian, so each of these characters takes
                    // two bytes, and the same two are copied to offsets 0, 2 and 20.
                    var symbol = Encoding.Unicode.GetBytes(keys.Substring(k, 1));
                    var key = new byte[24];
                    symbol.CopyTo(key, 0);
                    symbol.CopyTo(key, 2);
                    // Row and column of key k: with 10 columns, k = 13 is at row 1, column 3.
                    key[4] = (byte)(k / columns);
                    key[6] = (byte)(k % columns);
                    symbol.CopyTo(key, 20);
                    key[23] = 1;
                    data.AddRange(key);
                }
            }
            return data.ToArray();
        }

        // Where a key of Build's 10x3 layers starts.
        public static int KeyAt(int layer, int key)
        {
            // Each layer takes 81 + 720 = 801 bytes, so layer 4, key 10 is at 40 + 3204 + 81 + 240
            // = 3565. This holds only while every earlier layer has 30 keys.
            return 40 + layer * (81 + 24 * 30) + 81 + 24 * key;
        }

        public static string Write(string folder, string name, byte[] data)
        {
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        public static string NewFolder()
        {
            // The folder is only named here; Write creates it.
            return Path.Combine(Path.GetTempPath(), "kbtest-" + Guid.NewGuid().ToString("N"));
        }
    }
}
