/*
 * Edits the character layouts in binary keyboard resource files. A file is read whole into memory
 * and scanned for byte patterns that mark where each layer starts. Each layer's symbols are
 * decoded as two-byte UTF-16 characters, each kept with its offset. LoadLayer builds a button grid
 * from the current layer; clicking a button opens EditSymbol, and GetChanges stores the new
 * character back into that layer. Saving writes only the edited symbols back at their offsets,
 * then writes out the whole byte array. Files come from the command line, an open-file dialog, or
 * a folder scan that fills languageSelectorMenu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Nokia_QWERTY_Keyboard_Editor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The format takes the folder, which ends in a separator, and the language code; e.g. code
        /// 1 formatted as "01" gives folder + "peninputvkbwindowconfiginfo_01.rsc".
        /// </summary>
        private const string VKB_FILE = "peninputvkbwindowconfiginfo_*.rsc";
        private const string VKB_FORMAT = "{0}peninputvkbwindowconfiginfo_{1}.rsc";
        private const string VKB_REGEX = @"peninputvkbwindowconfiginfo_\d{2,3}\.rsc";

        /// <summary>
        /// The regexes are unanchored, so GetKeyboardFileType finds the file name anywhere in a
        /// full path.
        /// </summary>
        private const string SSQ_FILE = "peninputssqwinconfiginfo_*.rsc";
        private const string SSQ_FORMAT = "{0}peninputssqwinconfiginfo_{1}.rsc";
        private const string SSQ_REGEX = @"peninputssqwinconfiginfo_\d{2,3}\.rsc";

        /// <summary>
        /// CN files carry the code in the extension instead of the name; e.g. code 5 gives
        /// "peninputvkbcn.r05".
        /// </summary>
        private const string CN_FILE = "peninputvkbcn.r*";
        private const string CN_FORMAT = "{0}peninputvkbcn.r{1}";
        private const string CN_REGEX = @"peninputvkbcn\.r\d{2,3}";

        /// <summary>
        /// Set by GetKeyboardFileType before each load. PrepareKeyboardFile uses it to choose
        /// between the fixed mode radios and the free layer list.
        /// </summary>
        private KeyboardFileType kbType;
        /// <summary>
        /// KeyboardLayout and Layer are structs, but their Symbols arrays are shared references, so
        /// writing layout.Layers[n].Symbols[i] changes the stored layer.
        /// </summary>
        private KeyboardLayout layout;
        private ResourceManager resman = new ResourceManager(typeof(MainForm));
        /// <summary>
        /// Tried under a chosen folder when that folder holds no keyboard files itself. It ends in
        /// a separator so file names can be appended directly.
        /// </summary>
        private static readonly string PLUGINS_DIR = Path.Combine("resource", "plugins") + Path.DirectorySeparatorChar;
        /// <summary>
        /// The folder, ending in a separator, in which ScanFoldersForFile found keyboard files; the
        /// *_FORMAT strings prefix it.
        /// </summary>
        private string folderpath;

        /// <summary>
        /// Button k shows symbol k of the current layer and is named "Button{k+1}", which
        /// OnButtonClick parses back into the index.
        /// </summary>
        private List<Button> buttons;
        /// <summary>
        /// Parallel to the items of languageSelectorMenu: entry i holds the code and type tag of
        /// item i. They stay null until a folder is opened, which the language handlers test.
        /// </summary>
        private List<int> codes;
        private List<string> tags;

        /// <summary>
        /// Stays false while a file loads, so selection events raised during setup do not call
        /// LoadLayer. It is set true at the end of PrepareKeyboardFile and also gates button
        /// clicks.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// The layer length for which the button grid was last built. PrepareKeyboardFile compares
        /// it with the new layer to decide whether to force a rebuild.
        /// </summary>
        private int prevKeyboardLength;
        /// <summary>
        /// Index into layout.Layers of the layer on screen; the mode radios map to the fixed
        /// indices 0 to 9.
        /// </summary>
        private int currentLayer;

        /// <summary>
        /// Language code to display name, loaded from embedded text. The Russian table serves both
        /// the ru and the uk UI.
        /// </summary>
        private Dictionary<int, string> codeToStrEn;
        private Dictionary<int, string> codeToStrRu;

        /// <summary>
        /// Loads the name tables before any menu is filled. It switches to the English UI when the
        /// current culture's language is not en, ru or uk. Command-line arguments are handled last,
        /// once all state exists.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            LoadLangDictionary();

            // Must exist before InitWithCommandLine, because loading a file sizes the grid from
            // buttons.Count.
            buttons = new List<Button>();

            if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != "en" &&
                Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != "ru" &&
                Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != "uk")
            {
                englishToolStripMenuItem_Click(this, new EventArgs());
            }

            InitWithCommandLine();
        }

        #region Initialization

        /// <summary>
        /// For each private field whose type has a Text property, it looks up the resource
        /// "&lt;field&gt;.Text" in the current UI culture and assigns it. Fields with no such
        /// resource, and fields still null, are skipped. "$this.Text" then sets the form caption.
        /// Only Text is refreshed, not sizes or positions.
        /// </summary>
        private void LocalizeForm()
        {
            var currentCultureInfo = Thread.CurrentThread.CurrentUICulture;
            var type = GetType();

            const string strText = "Text";

            // DeclaredOnly limits the scan to MainForm's own fields, which include the designer's
            // controls and menu items.
            foreach (var fieldInfo in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var propInfo = fieldInfo.FieldType.GetProperty(strText);
                if (propInfo == null) continue;

                var resourceString = resman.GetObject(fieldInfo.Name + '.' + propInfo.Name, currentCultureInfo);
                if (resourceString == null) continue;

                var field = fieldInfo.GetValue(this);
                if (field == null) continue;

                propInfo.SetValue(field, resourceString, null);
            }

            var prop = type.GetProperty(strText);
            if (prop == null) return;

            var result = resman.GetObject("$this." + prop.Name, currentCultureInfo);
            if (result == null) return;

            prop.SetValue(this, result, null);
        }

        /// <summary>
        /// Tests the patterns in VKB, SSQ, CN order. E.g. "…/peninputvkbcn.r05" matches only
        /// CN_REGEX, while a name with no two- or three-digit code becomes Unknown.
        /// </summary>
        private void GetKeyboardFileType(string path)
        {
            if (Regex.IsMatch(path, VKB_REGEX))
                kbType = KeyboardFileType.VKB;
            else if (Regex.IsMatch(path, SSQ_REGEX))
                kbType = KeyboardFileType.SSQ;
            else if (Regex.IsMatch(path, CN_REGEX))
                kbType = KeyboardFileType.CN;
            else
                kbType = KeyboardFileType.Unknown;
        }

        /// <summary>
        /// args[0] is the program path, so the first user argument is args[1]. A path with an
        /// extension that does not exist is ignored without a message.
        /// </summary>
        private void InitWithCommandLine()
        {
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length < 2)
                return;

            if (Path.HasExtension(args[1]) && File.Exists(args[1]))
                InitWithFile(args[1]);
            else if (!Path.HasExtension(args[1]))
                InitWithFolder(args[1]);
        }

        /// <summary>
        /// If CheckFile rejects the path, it returns early and the previous layout stays loaded.
        /// Otherwise isLoad is cleared so handlers stay idle, and the new layout gets empty lists
        /// for PrepareKeyboardFile to fill. Save is then enabled.
        /// </summary>
        private void InitWithFile(string path)
        {
            if (!CheckFile(path)) return;

            GetKeyboardFileType(path);

            isLoad = false;
            layout = new KeyboardLayout();
            layout.LayersPosition = new List<int>();
            layout.Layers = new List<Layer>();
            layout.Filepath = path;

            PrepareKeyboardFile();
            keyboardPlaceholderLabel.Visible = false;

            saveToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Lists one menu entry per keyboard file, VKB then SSQ then CN, after resetting codes and
        /// tags so their indices match the items. Items.Clear drops the selection, so setting index
        /// 0 raises SelectedIndexChanged, and that loads the first file.
        /// </summary>
        private void InitWithFolder(string path)
        {
            // ScanFoldersForFile sets folderpath, which may be path itself or its plugins
            // subfolder.
            if (!ScanFoldersForFile(path + Path.DirectorySeparatorChar)) return;

            var directory = new DirectoryInfo(folderpath);
            codes = new List<int>();
            tags = new List<string>();

            languageSelectorMenu.Items.Clear();
            foreach (var file in directory.GetFiles(VKB_FILE, SearchOption.TopDirectoryOnly))
                AddLanguageToMenu(file.Name, " [VKB]");

            foreach (var file in directory.GetFiles(SSQ_FILE, SearchOption.TopDirectoryOnly))
                AddLanguageToMenu(file.Name, " [SSQ]");

            foreach (var file in directory.GetFiles(CN_FILE, SearchOption.TopDirectoryOnly))
                AddLanguageToMenu(file.Name, " [CN]");

            if (languageSelectorMenu.Items.Count > 0)
            {
                languageSelectorMenu.Visible = true;
                languageSelectorMenu.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Takes the digits after "r" or "_"; e.g. "peninputssqwinconfiginfo_16.rsc" gives 16. A
        /// code missing from the name table makes the dictionary lookup throw KeyNotFoundException.
        /// </summary>
        private void AddLanguageToMenu(string fileName, string tag)
        {
            string code = Regex.Match(fileName, @"[r_](\d{2,3})").Groups[1].Value;
            if (String.IsNullOrEmpty(code)) return; // no language code, as in peninputvkbcn.rsc
            int codeInt = Convert.ToInt32(code);
            codes.Add(codeInt);
            tags.Add(tag);

            string uiLanguage = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

            if (uiLanguage == "en")
                languageSelectorMenu.Items.Add(codeToStrEn[codeInt] + tag);
            else if (uiLanguage == "ru" || uiLanguage == "uk")
                languageSelectorMenu.Items.Add(codeToStrRu[codeInt] + tag);
        }

        /// <summary>
        /// Shows a message and returns false when the file is missing or has no extension; the
        /// missing-file message includes the path.
        /// </summary>
        private bool CheckFile(string path)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show(String.Format(resman.GetString("fileNotExistMsg"), path));
                return false;
            }

            if (!Path.HasExtension(path))
            {
                MessageBox.Show(resman.GetString("wrongFileMsg"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks path first, then path plus PLUGINS_DIR, and records in folderpath the first one
        /// holding any VKB, SSQ or CN file. The path must already end in a separator, since text is
        /// appended to it.
        /// </summary>
        private bool ScanFoldersForFile(string path)
        {
            if (!Directory.Exists(path))
            {
                MessageBox.Show(String.Format(resman.GetString("dirNotExistMsg"), path));
                return false;
            }

            if (new DirectoryInfo(path).GetFiles(VKB_FILE, SearchOption.TopDirectoryOnly).Length > 0 ||
                new DirectoryInfo(path).GetFiles(SSQ_FILE, SearchOption.TopDirectoryOnly).Length > 0 ||
                new DirectoryInfo(path).GetFiles(CN_FILE, SearchOption.TopDirectoryOnly).Length > 0)
            {
                folderpath = path;
                return true;
            }

            if (Directory.Exists(path + PLUGINS_DIR))
            {
                if (new DirectoryInfo(path + PLUGINS_DIR).GetFiles(VKB_FILE, SearchOption.TopDirectoryOnly).Length > 0 ||
                    new DirectoryInfo(path + PLUGINS_DIR).GetFiles(SSQ_FILE, SearchOption.TopDirectoryOnly).Length > 0 ||
                    new DirectoryInfo(path + PLUGINS_DIR).GetFiles(CN_FILE, SearchOption.TopDirectoryOnly).Length > 0)
                {
                    folderpath = path + PLUGINS_DIR;
                    return true;
                }
            }

            MessageBox.Show(resman.GetString("fileMissedMsg"));
            return false;
        }
        
        /// <summary>
        /// Each line holds a number, a space and a name. Only the first word after the number is
        /// kept, and a repeated code keeps its last name. A blank line or a non-numeric first word
        /// makes Convert.ToInt32 throw.
        /// </summary>
        private void LoadLangDictionary()
        {
            string line;

            using (var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(GetType(), "Resources.LangEN.txt")))
            {
                codeToStrEn = new Dictionary<int, string>();
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    string[] arg = line.Split(' ');
                    int code = Convert.ToInt32(arg[0]);
                    codeToStrEn[code] = arg[1];
                }
            }
            using (var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(GetType(), "Resources.LangRU.txt")))
            {
                codeToStrRu = new Dictionary<int, string>();
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    string[] arg = line.Split(' ');
                    int code = Convert.ToInt32(arg[0]);
                    codeToStrRu[code] = arg[1];
                }
            }
        }

        /// <summary>
        /// LayersPosition stays in file order even after LayersSort reorders Layers; saving relies
        /// on each layer's Index to pair them again.
        /// </summary>
        private struct KeyboardLayout
        {
            public string Lang;
            public string LangCode;
            public string Filepath;
            public byte[] Data;
            public List<int> LayersPosition;
            public List<Layer> Layers;
        }

        /// <summary>
        /// CN files show a free list of layers instead of the fixed mode radios.
        /// </summary>
        private enum KeyboardFileType
        {
            VKB,
            SSQ,
            CN,
            Unknown
        }

        #endregion

        #region ProcessingKeyboardFile

        /// <summary>
        /// Reads the whole file, decodes every layer, and then builds the grid for the first layer.
        /// Loading counts as finished only at the end.
        /// </summary>
        private void PrepareKeyboardFile()
        {
            layout.Data = File.ReadAllBytes(layout.Filepath);

            layout.LangCode = layout.Data[31].ToString("D2");
            layout.Lang = Encoding.ASCII.GetString(new[] { layout.Data[35], layout.Data[36] });

            // A layer start is the offset after a byte 171 that follows 1 and 0. The byte before
            // those must be nonzero and must equal the product of the bytes 17 and 19 places back.
            // Those are the count, rows and columns read below, so count must equal columns ×
            // rows; e.g. 11 columns by 3 rows need 33.
            for (int i = 0; i < layout.Data.Length; i++)
            {
                if (layout.Data[i] == 171 && layout.Data[i - 1] == 1 && 
                    layout.Data[i - 2] == 0 && layout.Data[i - 3] != 0 && 
                    layout.Data[i - 3] == layout.Data[i - 17] * layout.Data[i - 19])
                    layout.LayersPosition.Add(i + 1);
            }

            int n = 0;
            foreach (int p in layout.LayersPosition)
            {
                int length = layout.Data[layout.LayersPosition[n] - 4]; //Symbols.Length;
                int width = layout.Data[layout.LayersPosition[n] - 20]; //ColCount
                int height = layout.Data[layout.LayersPosition[n] - 18]; //RowCount
                var id = (LayerID)layout.Data[layout.LayersPosition[n] - 81]; //LayerID

                // Walks from the layer start until it has length symbols or meets two bytes of 39
                // in a row. A symbol is taken at offset i when the byte before it is 1 or 171, and
                // bytes 4 and 6 after it hold the row and column of symbol j, each followed by 0.
                // E.g. width 11 and j = 12 need row 1 and column 1. Slots never matched keep a
                // null Char.
                Symbol[] symbols = new Symbol[length];
                for (int i = 0, j = 0; (layout.Data[p + i] != 39 || layout.Data[p + i + 1] != 39) && j < length; i++)
                {
                    if (layout.Data[p + i - 1] == 1 || layout.Data[p + i - 1] == 171)
                    {
                        if (layout.Data[p + i + 4] == j / width && layout.Data[p + i + 5] == 0
                            && layout.Data[p + i + 6] == j % width && layout.Data[p + i + 7] == 0)
                        {
                            // The two bytes form one little-endian UTF-16 character. i is kept as
                            // the offset from the layer start, where saving writes it back.
                            var bytes = new[] { layout.Data[p + i], layout.Data[p + i + 1] };
                            symbols[j++] = new Symbol(Encoding.Unicode.GetString(bytes), i);
                        }
                    }
                }

                var layer = new Layer(id, n, length, width, height, symbols);
                layout.Layers.Add(layer);
                n++;
            }

            // Runs while isLoad is still false, so any CheckedChanged it raises is ignored;
            // LoadLayer below builds the grid instead.
            generalRadio.Checked = true;
            currentLayer = 0;

            // CN files list every layer for free choice. Other types use the fixed mode radios,
            // after LayersSort puts the numeric layers at indices 2 and 3; the byte at offset 20
            // decides whether the extra modes are enabled.
            if (kbType == KeyboardFileType.CN)
            {
                modesPanel.Visible = false;
                layersSelectListBox.Visible = true;
                layersSelectListBox.Items.Clear();
                layersSelectListBox.Items.AddRange(layout.Layers.ToObjects<Layer>());
                layersSelectListBox.SelectedIndex = 0;
            }
            else
            {
                modesPanel.Visible = true;
                layersSelectListBox.Visible = false;
                LayersSort(layout.Data[20] == 0x0F);
            }

            // Passing -1 forces a rebuild when the first layer's length differs from the last
            // grid's. Passing 0 compares layer 0 with itself, so the existing buttons are only
            // relabelled.
            LoadLayer((prevKeyboardLength != layout.Layers[currentLayer].Length) ? -1 : 0);
            isLoad = true;
        }

        /// <summary>
        /// Layers are sorted by Index so that layers[i] lines up with LayersPosition[i] again,
        /// undoing LayersSort's swaps. Data is changed in place, so later saves also carry earlier
        /// edits.
        /// </summary>
        private void ApplyChangesToTheKeyboardFile(string filename)
        {
            int i = 0;
            var layers = layout.Layers.OrderBy(l => l).ToList();
            foreach (int p in layout.LayersPosition)
            {
                var symbols = layers[i].Symbols.Where(s => s.IsEdited);
                for (int j = 0; j < symbols.Count(); j++)
                {
                    var bytes = Encoding.Unicode.GetBytes(symbols.ElementAt(j).Char);

                    var pos = symbols.ElementAt(j).Position;

                    // Both comparisons read the old bytes before anything is overwritten. The pair
                    // 20 bytes ahead is replaced only if it held the same character. The pair 2
                    // bytes ahead is replaced when it repeated the old character; e.g. an "a"
                    // stored twice has both copies replaced.
                    if (layout.Data[p + pos] == layout.Data[p + pos + 20] &&
                        layout.Data[p + pos + 1] == layout.Data[p + pos + 21])
                    {
                        layout.Data[p + pos + 20] = bytes[0];
                        layout.Data[p + pos + 21] = bytes[1];
                    }

                    bool isSymbolNarrow = layout.Data[p + pos] == layout.Data[p + pos + 2] &&
                        layout.Data[p + pos + 1] == layout.Data[p + pos + 3];

                    layout.Data[p + pos] = bytes[0];
                    layout.Data[p + pos + 1] = bytes[1];

                    if (isSymbolNarrow)
                    {
                        layout.Data[p + pos + 2] = bytes[0];
                        layout.Data[p + pos + 3] = bytes[1];
                    }
                }
                i++;
            }
            File.WriteAllBytes(filename, layout.Data);
        }

        #endregion

        #region ProcessingKeyboardLayers

        /// <summary>
        /// Symbols are laid out row-major, Width by Height. Index is the layer's position in file
        /// order, and CompareTo orders by it. ToString gives the list-box text, e.g. "#2 Numeric
        /// (10x3)".
        /// </summary>
        private struct Layer : IComparable<Layer>
        {
            public LayerID ID;
            public int Length;
            public int Width;
            public int Height;
            public int Index;
            public Symbol[] Symbols;

            public Layer(LayerID id, int index, int length, int width, int height, Symbol[] symbols)
            {
                ID = id;
                Length = length;
                Width = width;
                Height = height;
                Symbols = symbols;
                Index = index;
            }

            /// <summary>
            /// Pairs each new string with the old symbol's offset, so the clone saves to the same
            /// place; newSyms needs at least as many entries as the old layer. Symbols is set to
            /// null first because a struct constructor must assign every field before calling an
            /// instance method.
            /// </summary>
            private Layer(Layer old, string[] symbols)
            {
                ID = old.ID;
                Length = old.Length;
                Width = old.Width;
                Height = old.Height;
                Index = old.Index;

                Symbols = null;
                Symbols = ApplyNewSymbols(old.Symbols, symbols);
            }

            public int CompareTo(Layer otherLayer)
            {
                return Index.CompareTo(otherLayer.Index);
            }

            public Layer CloneWithNewSymbols(string[] symbols)
            {
                return new Layer(this, symbols);
            }

            public override string ToString()
            {
                return string.Format("#{0} {1} ({2}x{3})", Index, ID, Width, Height);
            }

            private Symbol[] ApplyNewSymbols(Symbol[] oldSyms, string[] newSyms)
            {
                var syms = new Symbol[oldSyms.Length];

                for (int i = 0; i < syms.Length; i++)
                    syms[i] = new Symbol(newSyms[i], oldSyms[i].Position);

                return syms;
            }
        }

        /// <summary>
        /// The second constructor keeps the offset and sets IsEdited, which is what selects a
        /// symbol for saving.
        /// </summary>
        private struct Symbol
        {
            public string Char;
            public int Position;
            public bool IsEdited;

            public Symbol(string ch, int pos)
            {
                Char = ch;
                Position = pos;
                IsEdited = false;
            }

            public Symbol(Symbol s, string ch)
            {
                Char = ch;
                Position = s.Position;
                IsEdited = true;
            }

            public override string ToString()
            {
                return string.Format("{0} ({1})", Char, Position);
            }
        }

        /// <summary>
        /// Named values of the header's layer ID byte; any other byte still converts, and prints as
        /// a number.
        /// </summary>
        private enum LayerID : byte
        {
            CurrentLanguage = 0x01,
            CurrentLanguageShift = 0x02,

            English = 0x05,
            EnglishShift = 0x06,

            Numeric = 0x07,
            NumericShift = 0x08,

            IeroOne = 0x0B,
            IeroOneShift = 0x0C,

            IeroTwo = 0x0D,
            IeroTwoShift = 0x0E,

            IeroThree = 0x0F,
            IeroThreeShift = 0x10
        }

        /// <summary>
        /// Unless index 2, or failing that index 3, already holds all ten digits, it scans from
        /// index 4 and swaps up to two numeric layers into positions 2 and then 3. ++j + 1 yields 2
        /// on the first hit and 3 on the second.
        /// </summary>
        private void LayersSort(bool isLong)
        {
            var last = layout.Layers[2].Symbols.Select(s => s.Char).ToArray(); // #3

            if (!IsNumericLayer(last))
            {
                last = layout.Layers[3].Symbols.Select(s => s.Char).ToArray(); // #4

                if (!IsNumericLayer(last))
                {
                    for (int i = 4, j = 0; i < layout.Layers.Count && j < 2; i++)
                    {
                        if (IsNumericLayer(layout.Layers[i].Symbols.Select(s => s.Char).ToArray()))
                            layout.Layers.Swap(++j + 1, i);
                    }
                }
            }

            KeyboardAdaptation(isLong);
        }

        /// <summary>
        /// Only the IeroTwo and IeroThree radios, in both cases, depend on the layout being long;
        /// the others are left as they are.
        /// </summary>
        private void KeyboardAdaptation(bool isLong)
        {
            ieroTwoRadio.Enabled =
                ieroTwoBigRadio.Enabled =
                    ieroThreeRadio.Enabled =
                        ieroThreeBigRadio.Enabled =
                            isLong;
        }

        /// <summary>
        /// An empty text leaves the symbol unchanged. Any other text, even the original one, marks
        /// the symbol edited.
        /// </summary>
        private void GetChanges(int i)
        {
            if (!String.IsNullOrEmpty(buttons[i].Text))
                layout.Layers[currentLayer].Symbols[i] = new Symbol(layout.Layers[currentLayer].Symbols[i], buttons[i].Text);
        }

        /// <summary>
        /// Rebuilds the grid when prevLayer is negative or the size differs; otherwise it only
        /// refreshes the button texts. On a rebuild, each button takes 38 pixels per row and
        /// column: its size of 32 plus a margin of 3 on each side.
        /// </summary>
        private void LoadLayer(int prevLayer)
        {
            var symbols = layout.Layers[currentLayer].Symbols;

            if (prevLayer < 0 || layout.Layers[prevLayer].Width != layout.Layers[currentLayer].Width
                || layout.Layers[prevLayer].Height != layout.Layers[currentLayer].Height)
            {
                int btnCount = buttons.Count;
                int diff = layout.Layers[currentLayer].Length - btnCount;

                // The shortfall is added as new buttons with one-based names, or the surplus is
                // removed from the end. On each removal pass, Length is the index of the first
                // surplus button.
                for (int i = Math.Abs(diff), j = 0; j < i; j++)
                {
                    if (diff > 0)
                    {
                        Button b = new Button();
                        b.Size = new Size(32, 32);
                        b.Font = new Font("Arial Unicode MS", 13f);
                        b.Margin = new Padding(3, 3, 3, 3);
                        b.Name = String.Format("Button{0}", btnCount + 1 + j);
                        b.Click += OnButtonClick;
                        buttons.Add(b);
                        langSmallKeyboard.Controls.Add(b);
                    }
                    else
                    {
                        Button b = buttons[layout.Layers[currentLayer].Length];
                        buttons.RemoveAt(layout.Layers[currentLayer].Length);
                        langSmallKeyboard.Controls.RemoveAt(layout.Layers[currentLayer].Length + 1); // skip "keyboardPlaceholderLabel" control
                        b.Font.Dispose();
                        b.Dispose();
                    }
                }
                prevKeyboardLength = layout.Layers[currentLayer].Length;

                int width = layout.Layers[currentLayer].Width;
                int height = layout.Layers[currentLayer].Height;
                // Centers the grid. E.g. a panel 500 wide with 11 columns gives x = (500 − 418) /
                // 2 + 8 = 49.
                int x = (langSmallKeyboard.Width - (32 + 3 * 2) * width) / 2 + 8;
                int y = (langSmallKeyboard.Height - (32 + 3 * 2) * height) / 2 + 2;

                // Positions and labels Width*Height buttons, which matches Length because the
                // marker test in PrepareKeyboardFile requires count = columns × rows.
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        int k = i * width + j;
                        buttons[k].Location = new Point(x + j * (32 + 3 * 2), y + i * (32 + 3 * 2));
                        buttons[k].Text = symbols[k].Char;
                    }
                }
            }
            else
            {
                for (int i = 0; i < buttons.Count; i++)
                    buttons[i].Text = symbols[i].Char;
            }
        }

        /// <summary>
        /// Intersect yields distinct matches, so duplicate digits and other characters do not
        /// change the count.
        /// </summary>
        private bool IsNumericLayer(string[] data)
        {
            return data.Intersect(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" }).Count() == 10;
        }

        #endregion

        #region UIEvents

        /// <summary>
        /// Gets the index from the name, e.g. "Button5" gives 4. EditSymbol changes the button text
        /// through the callback, then GetChanges copies the text into the layer.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            if (isLoad)
            {
                Button b = sender as Button;
                int n = int.Parse(Regex.Match(b.Name, @"Button(\d+)").Groups[1].Value) - 1;

                using (var editSymbol = new EditSymbol(b.Text, s => b.Text = s))
                    editSymbol.ShowDialog();

                GetChanges(n);
            }
        }

        /// <summary>
        /// Each radio acts only when it becomes checked, so the uncheck event of the old radio does
        /// nothing. Indices: general 0/1, numbers 2/3, ieroOne 4/5, ieroTwo 6/7, ieroThree 8/9.
        /// </summary>
        private void numbersRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && numbersRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 2;
                LoadLayer(prevLayer);
            }
        }

        private void generalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && generalRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 0;
                LoadLayer(prevLayer);
            }
        }

        private void generalBigRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && generalBigRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 1;
                LoadLayer(prevLayer);
            }
        }

        private void numbersBigRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && numbersBigRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 3;
                LoadLayer(prevLayer);
            }
        }

        private void ieroOneRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && ieroOneRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 4;
                LoadLayer(prevLayer);
            }
        }

        private void ieroOneBigRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && ieroOneBigRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 5;
                LoadLayer(prevLayer);
            }
        }

        private void ieroTwoRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && ieroTwoRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 6;
                LoadLayer(prevLayer);
            }
        }

        private void ieroTwoBigRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && ieroTwoBigRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 7;
                LoadLayer(prevLayer);
            }
        }

        private void ieroThreeRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && ieroThreeRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 8;
                LoadLayer(prevLayer);
            }
        }

        private void ieroThreeBigRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad && ieroThreeBigRadio.Checked)
            {
                var prevLayer = currentLayer;
                currentLayer = 9;
                LoadLayer(prevLayer);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The selected path has no trailing separator; InitWithFolder adds one.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                InitWithFolder(folderBrowserDialog.SelectedPath);
        }

        /// <summary>
        /// Proposes the loaded file's name; nothing is written unless the dialog is confirmed.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveKeyboardFileDialog.FileName = Path.GetFileName(layout.Filepath);

            if (saveKeyboardFileDialog.ShowDialog() == DialogResult.OK)
                ApplyChangesToTheKeyboardFile(saveKeyboardFileDialog.FileName);
        }

        /// <summary>
        /// Rebuilds the list with English names. The handler is detached while the items are
        /// replaced and the old index restored, so the file is not reloaded and unsaved edits stay.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            LocalizeForm();

            if (codes != null)
            {
                int index = languageSelectorMenu.SelectedIndex;
                languageSelectorMenu.SelectedIndexChanged -= languageSelectorMenu_SelectedIndexChanged;
                languageSelectorMenu.Items.Clear();
                for (int i = 0; i < codes.Count; i++)
                    languageSelectorMenu.Items.Add(codeToStrEn[codes[i]] + tags[i]);
                languageSelectorMenu.SelectedIndex = index;
                languageSelectorMenu.SelectedIndexChanged += languageSelectorMenu_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Same steps as the English handler, using the Russian name table.
        /// </summary>
        private void russianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru");
            LocalizeForm();

            if (codes != null)
            {
                int index = languageSelectorMenu.SelectedIndex;
                languageSelectorMenu.SelectedIndexChanged -= languageSelectorMenu_SelectedIndexChanged;
                languageSelectorMenu.Items.Clear();
                for (int i = 0; i < codes.Count; i++)
                    languageSelectorMenu.Items.Add(codeToStrRu[codes[i]] + tags[i]);
                languageSelectorMenu.SelectedIndex = index;
                languageSelectorMenu.SelectedIndexChanged += languageSelectorMenu_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Hides the folder's language list when a single file is opened.
        /// </summary>
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openKeyboardFileDialog.ShowDialog() == DialogResult.OK)
            {
                languageSelectorMenu.Visible = false;
                InitWithFile(openKeyboardFileDialog.FileName);
            }
        }

        /// <summary>
        /// The Ukrainian UI reuses the Russian name table, as AddLanguageToMenu does.
        /// </summary>
        private void ukranianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("uk");
            LocalizeForm();

            if (codes != null)
            {
                int index = languageSelectorMenu.SelectedIndex;
                languageSelectorMenu.SelectedIndexChanged -= languageSelectorMenu_SelectedIndexChanged;
                languageSelectorMenu.Items.Clear();
                for (int i = 0; i < codes.Count; i++)
                    languageSelectorMenu.Items.Add(codeToStrRu[codes[i]] + tags[i]);
                languageSelectorMenu.SelectedIndex = index;
                languageSelectorMenu.SelectedIndexChanged += languageSelectorMenu_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Builds the path from codes at the selected index, formatted with at least two digits,
        /// and from the bracketed tag in the item text. E.g. 5 with "[CN]" gives folderpath +
        /// "peninputvkbcn.r05". An unknown tag leaves the path empty, which CheckFile then rejects.
        /// </summary>
        private void languageSelectorMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            string code = codes[languageSelectorMenu.SelectedIndex].ToString("D2");
            string mode = Regex.Match(languageSelectorMenu.SelectedItem.ToString(), @"\[(\w{2,3})\]").Groups[1].Value;
            string path = string.Empty;

            if (mode == "VKB")
                path = String.Format(VKB_FORMAT, folderpath, code);
            else if (mode == "SSQ")
                path = String.Format(SSQ_FORMAT, folderpath, code);
            else if (mode == "CN")
                path = String.Format(CN_FORMAT, folderpath, code);
            else
                MessageBox.Show(resman.GetString("wrongFileMsg"));

            InitWithFile(path);
        }

        /// <summary>
        /// The list holds the layers in layout order, so the selected index is the layer index. It
        /// is ignored while PrepareKeyboardFile sets the selection.
        /// </summary>
        private void layersSelectListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                int prevLayer = currentLayer;
                currentLayer = layersSelectListBox.SelectedIndex;
                LoadLayer(prevLayer);
            }
        }

        #endregion
    }
}
