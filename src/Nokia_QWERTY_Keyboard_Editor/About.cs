/*
 * Shows the product name and version of the running assembly in the about dialog. Both are read
 * from assembly metadata after the designer has created the labels.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Nokia_QWERTY_Keyboard_Editor
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();

            var assembly = Assembly.GetExecutingAssembly();
            nameLabel.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            // The label's designer text serves as a format string, so its placeholder receives the
            // assembly version.
            versionLabel.Text = String.Format(versionLabel.Text, assembly.GetName().Version);
        }
    }
}
