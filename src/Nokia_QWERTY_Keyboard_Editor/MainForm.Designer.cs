namespace Nokia_QWERTY_Keyboard_Editor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.keyboradContainer = new System.Windows.Forms.SplitContainer();
            this.layersSelectListBox = new System.Windows.Forms.ListBox();
            this.modesPanel = new System.Windows.Forms.Panel();
            this.ieroThreeBigRadio = new System.Windows.Forms.RadioButton();
            this.ieroThreeRadio = new System.Windows.Forms.RadioButton();
            this.ieroTwoBigRadio = new System.Windows.Forms.RadioButton();
            this.ieroTwoRadio = new System.Windows.Forms.RadioButton();
            this.ieroOneBigRadio = new System.Windows.Forms.RadioButton();
            this.ieroOneRadio = new System.Windows.Forms.RadioButton();
            this.numbersBigRadio = new System.Windows.Forms.RadioButton();
            this.numbersRadio = new System.Windows.Forms.RadioButton();
            this.generalBigRadio = new System.Windows.Forms.RadioButton();
            this.generalRadio = new System.Windows.Forms.RadioButton();
            this.langSmallKeyboard = new System.Windows.Forms.Panel();
            this.keyboardPlaceholderLabel = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukranianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageSelectorMenu = new System.Windows.Forms.ToolStripComboBox();
            this.openKeyboardFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveKeyboardFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.keyboradContainer.Panel1.SuspendLayout();
            this.keyboradContainer.Panel2.SuspendLayout();
            this.keyboradContainer.SuspendLayout();
            this.modesPanel.SuspendLayout();
            this.langSmallKeyboard.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyboradContainer
            // 
            resources.ApplyResources(this.keyboradContainer, "keyboradContainer");
            this.keyboradContainer.Name = "keyboradContainer";
            // 
            // keyboradContainer.Panel1
            // 
            this.keyboradContainer.Panel1.Controls.Add(this.layersSelectListBox);
            this.keyboradContainer.Panel1.Controls.Add(this.modesPanel);
            // 
            // keyboradContainer.Panel2
            // 
            this.keyboradContainer.Panel2.Controls.Add(this.langSmallKeyboard);
            // 
            // layersSelectListBox
            // 
            this.layersSelectListBox.FormattingEnabled = true;
            resources.ApplyResources(this.layersSelectListBox, "layersSelectListBox");
            this.layersSelectListBox.Name = "layersSelectListBox";
            this.layersSelectListBox.SelectedIndexChanged += new System.EventHandler(this.layersSelectListBox_SelectedIndexChanged);
            // 
            // modesPanel
            // 
            resources.ApplyResources(this.modesPanel, "modesPanel");
            this.modesPanel.Controls.Add(this.ieroThreeBigRadio);
            this.modesPanel.Controls.Add(this.ieroThreeRadio);
            this.modesPanel.Controls.Add(this.ieroTwoBigRadio);
            this.modesPanel.Controls.Add(this.ieroTwoRadio);
            this.modesPanel.Controls.Add(this.ieroOneBigRadio);
            this.modesPanel.Controls.Add(this.ieroOneRadio);
            this.modesPanel.Controls.Add(this.numbersBigRadio);
            this.modesPanel.Controls.Add(this.numbersRadio);
            this.modesPanel.Controls.Add(this.generalBigRadio);
            this.modesPanel.Controls.Add(this.generalRadio);
            this.modesPanel.Name = "modesPanel";
            // 
            // ieroThreeBigRadio
            // 
            resources.ApplyResources(this.ieroThreeBigRadio, "ieroThreeBigRadio");
            this.ieroThreeBigRadio.Name = "ieroThreeBigRadio";
            this.ieroThreeBigRadio.UseVisualStyleBackColor = true;
            this.ieroThreeBigRadio.CheckedChanged += new System.EventHandler(this.ieroThreeBigRadio_CheckedChanged);
            // 
            // ieroThreeRadio
            // 
            resources.ApplyResources(this.ieroThreeRadio, "ieroThreeRadio");
            this.ieroThreeRadio.Name = "ieroThreeRadio";
            this.ieroThreeRadio.UseVisualStyleBackColor = true;
            this.ieroThreeRadio.CheckedChanged += new System.EventHandler(this.ieroThreeRadio_CheckedChanged);
            // 
            // ieroTwoBigRadio
            // 
            resources.ApplyResources(this.ieroTwoBigRadio, "ieroTwoBigRadio");
            this.ieroTwoBigRadio.Name = "ieroTwoBigRadio";
            this.ieroTwoBigRadio.UseVisualStyleBackColor = true;
            this.ieroTwoBigRadio.CheckedChanged += new System.EventHandler(this.ieroTwoBigRadio_CheckedChanged);
            // 
            // ieroTwoRadio
            // 
            resources.ApplyResources(this.ieroTwoRadio, "ieroTwoRadio");
            this.ieroTwoRadio.Name = "ieroTwoRadio";
            this.ieroTwoRadio.UseVisualStyleBackColor = true;
            this.ieroTwoRadio.CheckedChanged += new System.EventHandler(this.ieroTwoRadio_CheckedChanged);
            // 
            // ieroOneBigRadio
            // 
            resources.ApplyResources(this.ieroOneBigRadio, "ieroOneBigRadio");
            this.ieroOneBigRadio.Name = "ieroOneBigRadio";
            this.ieroOneBigRadio.UseVisualStyleBackColor = true;
            this.ieroOneBigRadio.CheckedChanged += new System.EventHandler(this.ieroOneBigRadio_CheckedChanged);
            // 
            // ieroOneRadio
            // 
            resources.ApplyResources(this.ieroOneRadio, "ieroOneRadio");
            this.ieroOneRadio.Name = "ieroOneRadio";
            this.ieroOneRadio.UseVisualStyleBackColor = true;
            this.ieroOneRadio.CheckedChanged += new System.EventHandler(this.ieroOneRadio_CheckedChanged);
            // 
            // numbersBigRadio
            // 
            resources.ApplyResources(this.numbersBigRadio, "numbersBigRadio");
            this.numbersBigRadio.Name = "numbersBigRadio";
            this.numbersBigRadio.UseVisualStyleBackColor = true;
            this.numbersBigRadio.CheckedChanged += new System.EventHandler(this.numbersBigRadio_CheckedChanged);
            // 
            // numbersRadio
            // 
            resources.ApplyResources(this.numbersRadio, "numbersRadio");
            this.numbersRadio.Name = "numbersRadio";
            this.numbersRadio.UseVisualStyleBackColor = true;
            this.numbersRadio.CheckedChanged += new System.EventHandler(this.numbersRadio_CheckedChanged);
            // 
            // generalBigRadio
            // 
            resources.ApplyResources(this.generalBigRadio, "generalBigRadio");
            this.generalBigRadio.Name = "generalBigRadio";
            this.generalBigRadio.UseVisualStyleBackColor = true;
            this.generalBigRadio.CheckedChanged += new System.EventHandler(this.generalBigRadio_CheckedChanged);
            // 
            // generalRadio
            // 
            resources.ApplyResources(this.generalRadio, "generalRadio");
            this.generalRadio.Checked = true;
            this.generalRadio.Name = "generalRadio";
            this.generalRadio.TabStop = true;
            this.generalRadio.UseVisualStyleBackColor = true;
            this.generalRadio.CheckedChanged += new System.EventHandler(this.generalRadio_CheckedChanged);
            // 
            // langSmallKeyboard
            // 
            this.langSmallKeyboard.Controls.Add(this.keyboardPlaceholderLabel);
            resources.ApplyResources(this.langSmallKeyboard, "langSmallKeyboard");
            this.langSmallKeyboard.Name = "langSmallKeyboard";
            // 
            // keyboardPlaceholderLabel
            // 
            resources.ApplyResources(this.keyboardPlaceholderLabel, "keyboardPlaceholderLabel");
            this.keyboardPlaceholderLabel.Name = "keyboardPlaceholderLabel";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.openFileToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.languageSelectorMenu});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            resources.ApplyResources(this.openFolderToolStripMenuItem, "openFolderToolStripMenuItem");
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            resources.ApplyResources(this.openFileToolStripMenuItem, "openFileToolStripMenuItem");
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.russianToolStripMenuItem,
            this.ukranianToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // russianToolStripMenuItem
            // 
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            resources.ApplyResources(this.russianToolStripMenuItem, "russianToolStripMenuItem");
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.russianToolStripMenuItem_Click);
            // 
            // ukranianToolStripMenuItem
            // 
            this.ukranianToolStripMenuItem.Name = "ukranianToolStripMenuItem";
            resources.ApplyResources(this.ukranianToolStripMenuItem, "ukranianToolStripMenuItem");
            this.ukranianToolStripMenuItem.Click += new System.EventHandler(this.ukranianToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // languageSelectorMenu
            // 
            this.languageSelectorMenu.Name = "languageSelectorMenu";
            resources.ApplyResources(this.languageSelectorMenu, "languageSelectorMenu");
            this.languageSelectorMenu.SelectedIndexChanged += new System.EventHandler(this.languageSelectorMenu_SelectedIndexChanged);
            // 
            // openKeyboardFileDialog
            // 
            resources.ApplyResources(this.openKeyboardFileDialog, "openKeyboardFileDialog");
            // 
            // saveKeyboardFileDialog
            // 
            resources.ApplyResources(this.saveKeyboardFileDialog, "saveKeyboardFileDialog");
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.keyboradContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.keyboradContainer.Panel1.ResumeLayout(false);
            this.keyboradContainer.Panel1.PerformLayout();
            this.keyboradContainer.Panel2.ResumeLayout(false);
            this.keyboradContainer.ResumeLayout(false);
            this.modesPanel.ResumeLayout(false);
            this.modesPanel.PerformLayout();
            this.langSmallKeyboard.ResumeLayout(false);
            this.langSmallKeyboard.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel langSmallKeyboard;
        private System.Windows.Forms.OpenFileDialog openKeyboardFileDialog;
        private System.Windows.Forms.SplitContainer keyboradContainer;
        private System.Windows.Forms.RadioButton ieroTwoBigRadio;
        private System.Windows.Forms.RadioButton ieroOneBigRadio;
        private System.Windows.Forms.RadioButton numbersBigRadio;
        private System.Windows.Forms.RadioButton generalBigRadio;
        private System.Windows.Forms.RadioButton ieroTwoRadio;
        private System.Windows.Forms.RadioButton ieroOneRadio;
        private System.Windows.Forms.RadioButton numbersRadio;
        private System.Windows.Forms.RadioButton generalRadio;
        private System.Windows.Forms.RadioButton ieroThreeBigRadio;
        private System.Windows.Forms.RadioButton ieroThreeRadio;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveKeyboardFileDialog;
        private System.Windows.Forms.ToolStripComboBox languageSelectorMenu;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukranianToolStripMenuItem;
        private System.Windows.Forms.Label keyboardPlaceholderLabel;
        private System.Windows.Forms.Panel modesPanel;
        private System.Windows.Forms.ListBox layersSelectListBox;
    }
}
