/*
 * Checks MainForm from start to save. Each test builds its own form and temporary files with
 * KeyboardFile, loads them through the form's private InitWithFile or InitWithFolder, and changes
 * layers with the mode radios, the layer list or the language selector. Keys are edited through
 * the symbol dialog, and ApplyChangesToTheKeyboardFile writes them out, so saved bytes can be
 * compared with the originals. The last test switches the interface language and checks that the
 * loaded keyboard and its edits stay as they were.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Nokia_QWERTY_Keyboard_Editor.Tests.Driver;
using static Nokia_QWERTY_Keyboard_Editor.Tests.KeyboardFile;

namespace Nokia_QWERTY_Keyboard_Editor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheEnglishInterfaceWithSaveDisabled()
        {
            var form = NewForm();

            Assert.Equal("Nokia QWERTY Keyboard Editor", form.Text);
            Assert.Equal("Open folder", Get<ToolStripMenuItem>(form, "openFolderToolStripMenuItem").Text);
            Assert.Equal("Letters", Get<RadioButton>(form, "generalRadio").Text);
            Assert.Equal("Open a keyboard file or a folder", Get<Label>(form, "keyboardPlaceholderLabel").Text);
            // Save is only enabled once a keyboard has been loaded.
            Assert.False(Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            var form = NewForm();
            string texts = null;

            // The menu click opens the About box modally; the callback keeps its texts and closes
            // it so the click can return.
            Answer(() => Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick(), dialog =>
            {
                texts = Texts(dialog);
                dialog.Close();
            });

            Assert.Contains("Nokia QWERTY Keyboard Editor", texts);
            Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, texts);
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            var form = NewForm();
            // This is the Windows Forms timer, so its tick runs inside Application.Run's loop and
            // clicks Exit once the loop is running; without it Run would never return.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { timer.Stop(); Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick(); };
            timer.Start();

            Application.Run(form);

            // Either a disposed form or a hidden one counts as the program ending.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void OpenFileShowsItsLayersOnTheModeRadios()
        {
            var folder = NewFolder();
            var form = NewForm();

            Call(form, "InitWithFile", Write(folder, "peninputvkbwindowconfiginfo_16.rsc", Build(16, false, Six)));

            // The first layer, Letters, is shown on load, one button per key.
            Assert.Equal(Letters.Select(c => c.ToString()), Keys(form));
            Assert.True(Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
            // These radios are disabled for this file; the second file, loaded under another name
            // and built with the long flag, enables them.
            Assert.False(Get<RadioButton>(form, "ieroTwoRadio").Enabled);
            Assert.False(Get<RadioButton>(form, "ieroThreeBigRadio").Enabled);
            // Each mode radio shows its own layer: numbersRadio shows the layer at place 4
            // (Digits), and generalBigRadio shows layer 1 (Shift).
            Get<RadioButton>(form, "numbersRadio").Checked = true;
            Assert.Equal(Digits.Select(c => c.ToString()), Keys(form));
            Get<RadioButton>(form, "generalBigRadio").Checked = true;
            Assert.Equal(Shift.Select(c => c.ToString()), Keys(form));

            Call(form, "InitWithFile", Write(folder, "peninputssqwinconfiginfo_01.rsc", Build(1, true, Six)));

            Assert.True(Get<RadioButton>(form, "ieroTwoRadio").Enabled);
            Assert.True(Get<RadioButton>(form, "ieroThreeBigRadio").Enabled);
        }

        [Fact]
        public void OpenCnFileShowsItsLayersInTheLayerList()
        {
            var form = NewForm();
            var keys = new string('k', 44);

            // Layers of 30, 40 and 44 keys, which Build makes 10x3, 10x4 and 11x4.
            Call(form, "InitWithFile", Write(NewFolder(), "peninputvkbcn.r31", Build(31, false, Letters, Digits + "??????????", keys)));

            var list = Get<ListBox>(form, "layersSelectListBox");
            Assert.Equal(new[] { "#0 CurrentLanguage (10x3)", "#1 CurrentLanguageShift (10x4)", "#2 3 (11x4)" },
                list.Items.Cast<object>().Select(i => i.ToString()));
            // Only layer #0 is shown until another one is chosen in the list.
            Assert.Equal(30, Keys(form).Length);
            list.SelectedIndex = 2;
            Assert.Equal(keys.Select(c => c.ToString()), Keys(form));
        }

        [Fact]
        public void OpenFolderListsItsKeyboardsAndLoadsTheChosenOne()
        {
            var folder = NewFolder();
            var plugins = Path.Combine(folder, "resource", "plugins");
            Write(plugins, "peninputvkbwindowconfiginfo_16.rsc", Build(16, false, Six));
            Write(plugins, "peninputssqwinconfiginfo_01.rsc", Build(1, false, Six));
            Write(plugins, "peninputvkbcn.r31", Build(31, false, Shift, Letters));
            Write(plugins, "peninputvkbcn.rsc", Build(31, false, Digits)); // the default file, of no language
            var form = NewForm();

            // The same results are expected from the plugins folder and from its root two levels
            // up, so both paths must find the same files.
            foreach (var path in new[] { plugins, folder })
            {
                Call(form, "InitWithFolder", path);

                var selector = Get<ToolStripComboBox>(form, "languageSelectorMenu");
                // Three keyboards are listed, one for each of codes 16, 1 and 31; the .rsc file of
                // no language is left out.
                Assert.Equal(new[] { "Russian [VKB]", "English [SSQ]", "PrcChinese [CN]" }, selector.Items.Cast<string>());
                // The first entry is selected and loaded without a choice being made.
                Assert.Equal(0, selector.SelectedIndex);
                Assert.Equal(Letters.Select(c => c.ToString()), Keys(form));
                selector.SelectedIndex = 2;
                // Index 2 loads the CN file, whose first layer is Shift and which has two layers.
                Assert.Equal(Shift.Select(c => c.ToString()), Keys(form));
                Assert.Equal(2, Get<ListBox>(form, "layersSelectListBox").Items.Count);
            }
        }

        [Fact]
        public void OpenFolderWithoutKeyboardFilesSaysSo()
        {
            var folder = NewFolder();
            Write(folder, "readme.txt", new byte[1]);
            var form = NewForm();
            string texts = null;

            Answer(() => Call(form, "InitWithFolder", folder), dialog =>
            {
                texts = Texts(dialog);
                dialog.Close();
            });

            // A message box reports the folder, and the form stays as it was at start.
            Assert.Contains("The folder holds no keyboard files", texts);
            Assert.Empty(Get<ToolStripComboBox>(form, "languageSelectorMenu").Items);
            Assert.False(Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
        }

        [Fact]
        public void SaveWritesOnlyTheChangedKeys()
        {
            var folder = NewFolder();
            var original = Build(16, false, Six);
            // letter = 40 + 81 + 24 = 145; digit = KeyAt(4, 10) = 3565, the '-' of Digits.
            int letter = KeyAt(0, 1), digit = KeyAt(4, 10);
            original[digit + 2] = original[digit + 20] = (byte)'x'; // a wide key, whose copies differ from it
            var form = NewForm();
            Call(form, "InitWithFile", Write(folder, "peninputvkbwindowconfiginfo_16.rsc", original));

            // 'ж' (U+0436) has both bytes different from those of 'w', so all three copies change:
            // bytes 0 to 3, 20 and 21.
            EditKey(form, 1, "ж");
            Get<RadioButton>(form, "numbersRadio").Checked = true;
            // '§' (U+00A7) replacing '-' (U+002D) changes only the low byte at offset 0; the
            // differing copies at +2 and +20 stay 'x'.
            EditKey(form, 10, "§");
            var saved = Path.Combine(folder, "saved", "peninputvkbwindowconfiginfo_16.rsc");
            Directory.CreateDirectory(Path.GetDirectoryName(saved));
            Call(form, "ApplyChangesToTheKeyboardFile", saved);

            var data = File.ReadAllBytes(saved);
            // The file keeps its length, and exactly these seven bytes differ.
            Assert.Equal(original.Length, data.Length);
            Assert.Equal(new[] { letter, letter + 1, letter + 2, letter + 3, letter + 20, letter + 21, digit },
                Enumerable.Range(0, data.Length).Where(i => data[i] != original[i]));
            // Leaving the layer and coming back shows that the edit is still held after the save.
            Get<RadioButton>(form, "generalRadio").Checked = true;
            Get<RadioButton>(form, "numbersRadio").Checked = true;
            Assert.Equal("1234567890§", string.Concat(Keys(form).Take(11)));

            // Reloading the written file shows that both edits were stored.
            Call(form, "InitWithFile", saved);

            Assert.Equal("qжe", string.Concat(Keys(form).Take(3)));
            Get<RadioButton>(form, "numbersRadio").Checked = true;
            Assert.Equal("0§+", string.Concat(Keys(form).Skip(9).Take(3)));
        }

        [Fact]
        public void EmptiedOrCancelledKeysAreNotSaved()
        {
            var folder = NewFolder();
            var original = Build(16, false, Six);
            var form = NewForm();
            Call(form, "InitWithFile", Write(folder, "peninputvkbwindowconfiginfo_16.rsc", original));

            // An emptied symbol and a cancelled dialog both leave the key as it was, so the saved
            // file must match the original byte for byte.
            EditKey(form, 3, "");
            EditKey(form, 4, "z", false);
            Assert.Equal("t", Keys(form)[4]);
            var saved = Path.Combine(folder, "saved.rsc");
            Call(form, "ApplyChangesToTheKeyboardFile", saved);

            Assert.Equal(original, File.ReadAllBytes(saved));
        }

        [Fact]
        public void LanguageMenuSwitchesTheInterfaceAndTheSelectorNames()
        {
            var folder = NewFolder();
            Write(folder, "peninputvkbwindowconfiginfo_16.rsc", Build(16, false, Six));
            Write(folder, "peninputssqwinconfiginfo_01.rsc", Build(1, false, Six));
            // A form built under ru-RU starts with Russian texts.
            Assert.Equal("Буквы", Get<RadioButton>(NewForm("ru-RU"), "generalRadio").Text);
            var form = NewForm();
            Call(form, "InitWithFolder", folder);
            var selector = Get<ToolStripComboBox>(form, "languageSelectorMenu");
            selector.SelectedIndex = 1;
            // The key is edited before any language switch, so each step can check that it
            // survives.
            EditKey(form, 0, "ж");

            // After the Ukrainian item, the selector entry is still expected to carry its Russian
            // name.
            foreach (var step in new[]
            {
                new { Item = "russianToolStripMenuItem", Menu = "Открыть папку", Radio = "Цифры (Shift)", Selected = "Английский [SSQ]" },
                new { Item = "ukranianToolStripMenuItem", Menu = "Відкрити теку", Radio = "Цифри (Shift)", Selected = "Английский [SSQ]" },
                new { Item = "englishToolStripMenuItem", Menu = "Open folder", Radio = "Numbers (Shift)", Selected = "English [SSQ]" },
            })
            {
                Get<ToolStripMenuItem>(form, step.Item).PerformClick();

                Assert.Equal(step.Menu, Get<ToolStripMenuItem>(form, "openFolderToolStripMenuItem").Text);
                Assert.Equal(step.Radio, Get<RadioButton>(form, "numbersBigRadio").Text);
                // Switching language keeps the selected keyboard, and its in-memory edit, instead
                // of reloading the file.
                Assert.Equal(1, selector.SelectedIndex);
                Assert.Equal(step.Selected, selector.SelectedItem);
                Assert.Equal("ж", Keys(form)[0]);
            }
        }
    }
}
