/*
 * Dialog for editing a single symbol string. It starts with the text it is given, and clicking OK
 * hands the edited text back through the caller's callback.
 */
using System;
using System.Windows.Forms;

namespace Nokia_QWERTY_Keyboard_Editor
{
    public partial class EditSymbol : Form
    {
        private Action<string> onSymbolChanged;

        public EditSymbol(string symbol, Action<string> onSymbolChanged)
        {
            InitializeComponent();
            symbolTextBox.Text = symbol;
            this.onSymbolChanged = onSymbolChanged;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The text is passed exactly as typed, so an empty box gives the callback an empty
            // string.
            onSymbolChanged(symbolTextBox.Text);
        }
    }
}
