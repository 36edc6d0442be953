namespace CodeRetrieverDataflow
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rBWFileBoxNumbersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.individualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiduciaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preparerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equifaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveJSCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveRubyCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertRubyToJSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCurrentModeAsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataFlowCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.profileLabel = new System.Windows.Forms.Label();
            this.tagLabel = new System.Windows.Forms.Label();
            this.tagList = new System.Windows.Forms.ListBox();
            this.subTagLabel = new System.Windows.Forms.Label();
            this.subTagList = new System.Windows.Forms.ListBox();
            this.subTagCombLabel = new System.Windows.Forms.Label();
            this.subTagCombList = new System.Windows.Forms.ListBox();
            this.manipLabel = new System.Windows.Forms.Label();
            this.manipList = new System.Windows.Forms.ListBox();
            this.boxOffsetPanel = new System.Windows.Forms.Panel();
            this.boxOffsetLabel = new System.Windows.Forms.Label();
            this.boxOffsetEntry = new System.Windows.Forms.TextBox();
            this.form_box_list_label = new System.Windows.Forms.Label();
            this.formBoxListBox = new System.Windows.Forms.ListBox();
            this.shortBoxNumCheckBox = new System.Windows.Forms.CheckBox();
            this.condLabel = new System.Windows.Forms.Label();
            this.condList = new System.Windows.Forms.ListBox();
            this.condButton = new System.Windows.Forms.Button();
            this.condResetButton = new System.Windows.Forms.Button();
            this.renumBoxButton = new System.Windows.Forms.Button();
            this.mnemonicListLabel = new System.Windows.Forms.Label();
            this.mnemonicListBox = new System.Windows.Forms.ListBox();
            this.insertMnemonicButton = new System.Windows.Forms.Button();
            this.insertAboveMnemonicButton = new System.Windows.Forms.Button();
            this.insertOverMnemonicButton = new System.Windows.Forms.Button();
            this.insertBelowMnemonicButton = new System.Windows.Forms.Button();
            this.selectAllMnemonicButton = new System.Windows.Forms.Button();
            this.deleteMnemonicButton = new System.Windows.Forms.Button();
            this.resetMnemonicButton = new System.Windows.Forms.Button();
            this.globalRenumButton = new System.Windows.Forms.Button();
            this.renumTruncPanel = new System.Windows.Forms.Panel();
            this.renumLabel = new System.Windows.Forms.Label();
            this.renumList = new System.Windows.Forms.ListBox();
            this.renumModifyButton = new System.Windows.Forms.Button();
            this.renumClearButton = new System.Windows.Forms.Button();
            this.truncLabel = new System.Windows.Forms.Label();
            this.manTruncEntry = new System.Windows.Forms.TextBox();
            this.truncAddButton = new System.Windows.Forms.Button();
            this.truncDelButton = new System.Windows.Forms.Button();
            this.retrieveLabel = new System.Windows.Forms.Label();
            this.retrieveText = new System.Windows.Forms.RichTextBox();
            this.retrieveButton = new System.Windows.Forms.Button();
            this.generateProfileButton = new System.Windows.Forms.Button();
            this.generateGlobalsButton = new System.Windows.Forms.Button();
            this.deleteDataflowButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.boxOffsetPanel.SuspendLayout();
            this.renumTruncPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.profileToolStripMenuItem,
            this.modeToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem,
            this.rBWFileBoxNumbersToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem
            // 
            this.xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem.Name = "xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem";
            this.xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem.Text = "&XML File (doc.xml or .zip): Box Numbers and Box Widths...";
            this.xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem.Click += new System.EventHandler(this.xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem_Click);
            // 
            // rBWFileBoxNumbersToolStripMenuItem
            // 
            this.rBWFileBoxNumbersToolStripMenuItem.Name = "rBWFileBoxNumbersToolStripMenuItem";
            this.rBWFileBoxNumbersToolStripMenuItem.Text = "&RBW File: Box Numbers...";
            this.rBWFileBoxNumbersToolStripMenuItem.Click += new System.EventHandler(this.rBWFileBoxNumbersToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // profileToolStripMenuItem
            // 
            this.profileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.individualToolStripMenuItem,
            this.entityToolStripMenuItem,
            this.fiduciaryToolStripMenuItem,
            this.preparerToolStripMenuItem,
            this.equifaxToolStripMenuItem});
            this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
            this.profileToolStripMenuItem.Text = "&Profile";
            // 
            // individualToolStripMenuItem
            // 
            this.individualToolStripMenuItem.Name = "individualToolStripMenuItem";
            this.individualToolStripMenuItem.Text = "&Individual";
            this.individualToolStripMenuItem.Click += new System.EventHandler(this.individualToolStripMenuItem_Click);
            // 
            // entityToolStripMenuItem
            // 
            this.entityToolStripMenuItem.Name = "entityToolStripMenuItem";
            this.entityToolStripMenuItem.Text = "&Entity";
            this.entityToolStripMenuItem.Click += new System.EventHandler(this.entityToolStripMenuItem_Click);
            // 
            // fiduciaryToolStripMenuItem
            // 
            this.fiduciaryToolStripMenuItem.Name = "fiduciaryToolStripMenuItem";
            this.fiduciaryToolStripMenuItem.Text = "&Fiduciary";
            this.fiduciaryToolStripMenuItem.Click += new System.EventHandler(this.fiduciaryToolStripMenuItem_Click);
            // 
            // preparerToolStripMenuItem
            // 
            this.preparerToolStripMenuItem.Name = "preparerToolStripMenuItem";
            this.preparerToolStripMenuItem.Text = "&Preparer";
            this.preparerToolStripMenuItem.Click += new System.EventHandler(this.preparerToolStripMenuItem_Click);
            // 
            // equifaxToolStripMenuItem
            // 
            this.equifaxToolStripMenuItem.Name = "equifaxToolStripMenuItem";
            this.equifaxToolStripMenuItem.Text = "E&quifax";
            this.equifaxToolStripMenuItem.Click += new System.EventHandler(this.equifaxToolStripMenuItem_Click);
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retrieveJSCodeToolStripMenuItem,
            this.retrieveRubyCodeToolStripMenuItem,
            this.convertRubyToJSToolStripMenuItem,
            this.setCurrentModeAsDefaultToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Text = "&Mode";
            // 
            // retrieveJSCodeToolStripMenuItem
            // 
            this.retrieveJSCodeToolStripMenuItem.Name = "retrieveJSCodeToolStripMenuItem";
            this.retrieveJSCodeToolStripMenuItem.Text = "Retrieve &JS Code";
            this.retrieveJSCodeToolStripMenuItem.Click += new System.EventHandler(this.retrieveJSCodeToolStripMenuItem_Click);
            // 
            // retrieveRubyCodeToolStripMenuItem
            // 
            this.retrieveRubyCodeToolStripMenuItem.Name = "retrieveRubyCodeToolStripMenuItem";
            this.retrieveRubyCodeToolStripMenuItem.Text = "Retrieve &Ruby Code";
            this.retrieveRubyCodeToolStripMenuItem.Checked = true;
            this.retrieveRubyCodeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.retrieveRubyCodeToolStripMenuItem.Click += new System.EventHandler(this.retrieveRubyCodeToolStripMenuItem_Click);
            // 
            // convertRubyToJSToolStripMenuItem
            // 
            this.convertRubyToJSToolStripMenuItem.Name = "convertRubyToJSToolStripMenuItem";
            this.convertRubyToJSToolStripMenuItem.Text = "&Convert Ruby to JS";
            this.convertRubyToJSToolStripMenuItem.Click += new System.EventHandler(this.convertRubyToJSToolStripMenuItem_Click);
            // 
            // setCurrentModeAsDefaultToolStripMenuItem
            // 
            this.setCurrentModeAsDefaultToolStripMenuItem.Name = "setCurrentModeAsDefaultToolStripMenuItem";
            this.setCurrentModeAsDefaultToolStripMenuItem.Text = "&Set Current Mode as Default";
            this.setCurrentModeAsDefaultToolStripMenuItem.Click += new System.EventHandler(this.setCurrentModeAsDefaultToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataFlowCodeToolStripMenuItem});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "&Copy";
            // 
            // dataFlowCodeToolStripMenuItem
            // 
            this.dataFlowCodeToolStripMenuItem.Name = "dataFlowCodeToolStripMenuItem";
            this.dataFlowCodeToolStripMenuItem.Text = "&Dataflow Code";
            this.dataFlowCodeToolStripMenuItem.Click += new System.EventHandler(this.dataFlowCodeToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabelStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 728);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // tssLabelStatus
            // 
            this.tssLabelStatus.Name = "tssLabelStatus";
            this.tssLabelStatus.Size = new System.Drawing.Size(118, 17);
            this.tssLabelStatus.Text = "No Profile Selected";
            // 
            // profileLabel
            // 
            this.profileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.profileLabel.Location = new System.Drawing.Point(12, 32);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(250, 18);
            this.profileLabel.TabIndex = 2;
            this.profileLabel.Text = "No Profile Selected";
            // 
            // tagLabel
            // 
            this.tagLabel.Location = new System.Drawing.Point(12, 55);
            this.tagLabel.Name = "tagLabel";
            this.tagLabel.Size = new System.Drawing.Size(250, 15);
            this.tagLabel.TabIndex = 3;
            this.tagLabel.Text = "Tags";
            // 
            // tagList
            // 
            this.tagList.FormattingEnabled = true;
            this.tagList.IntegralHeight = false;
            this.tagList.Location = new System.Drawing.Point(12, 72);
            this.tagList.Name = "tagList";
            this.tagList.Size = new System.Drawing.Size(250, 150);
            this.tagList.TabIndex = 4;
            this.tagList.SelectedIndexChanged += new System.EventHandler(this.tagList_SelectedIndexChanged);
            // 
            // subTagLabel
            // 
            this.subTagLabel.Location = new System.Drawing.Point(12, 228);
            this.subTagLabel.Name = "subTagLabel";
            this.subTagLabel.Size = new System.Drawing.Size(250, 15);
            this.subTagLabel.TabIndex = 5;
            this.subTagLabel.Text = "Sub-Tags";
            // 
            // subTagList
            // 
            this.subTagList.FormattingEnabled = true;
            this.subTagList.IntegralHeight = false;
            this.subTagList.Location = new System.Drawing.Point(12, 245);
            this.subTagList.Name = "subTagList";
            this.subTagList.Size = new System.Drawing.Size(250, 150);
            this.subTagList.TabIndex = 6;
            this.subTagList.SelectedIndexChanged += new System.EventHandler(this.subTagList_SelectedIndexChanged);
            // 
            // subTagCombLabel
            // 
            this.subTagCombLabel.Location = new System.Drawing.Point(12, 401);
            this.subTagCombLabel.Name = "subTagCombLabel";
            this.subTagCombLabel.Size = new System.Drawing.Size(250, 15);
            this.subTagCombLabel.TabIndex = 7;
            this.subTagCombLabel.Text = "Combinations";
            // 
            // subTagCombList
            // 
            this.subTagCombList.HorizontalScrollbar = true;
            this.subTagCombList.FormattingEnabled = true;
            this.subTagCombList.IntegralHeight = false;
            this.subTagCombList.Location = new System.Drawing.Point(12, 418);
            this.subTagCombList.Name = "subTagCombList";
            this.subTagCombList.Size = new System.Drawing.Size(250, 130);
            this.subTagCombList.TabIndex = 8;
            this.subTagCombList.SelectedIndexChanged += new System.EventHandler(this.subTagCombList_SelectedIndexChanged);
            // 
            // manipLabel
            // 
            this.manipLabel.Location = new System.Drawing.Point(12, 554);
            this.manipLabel.Name = "manipLabel";
            this.manipLabel.Size = new System.Drawing.Size(250, 15);
            this.manipLabel.TabIndex = 9;
            this.manipLabel.Text = "Manipulations";
            // 
            // manipList
            // 
            this.manipList.FormattingEnabled = true;
            this.manipList.IntegralHeight = false;
            this.manipList.Location = new System.Drawing.Point(12, 571);
            this.manipList.Name = "manipList";
            this.manipList.Size = new System.Drawing.Size(250, 110);
            this.manipList.TabIndex = 10;
            this.manipList.SelectedIndexChanged += new System.EventHandler(this.manipList_SelectedIndexChanged);
            // 
            // boxOffsetPanel
            // 
            this.boxOffsetPanel.Controls.Add(this.boxOffsetLabel);
            this.boxOffsetPanel.Controls.Add(this.boxOffsetEntry);
            this.boxOffsetPanel.Enabled = false;
            this.boxOffsetPanel.Location = new System.Drawing.Point(12, 688);
            this.boxOffsetPanel.Name = "boxOffsetPanel";
            this.boxOffsetPanel.Size = new System.Drawing.Size(250, 32);
            this.boxOffsetPanel.TabIndex = 11;
            // 
            // boxOffsetLabel
            // 
            this.boxOffsetLabel.AutoSize = true;
            this.boxOffsetLabel.Location = new System.Drawing.Point(3, 8);
            this.boxOffsetLabel.Name = "boxOffsetLabel";
            this.boxOffsetLabel.Size = new System.Drawing.Size(130, 15);
            this.boxOffsetLabel.TabIndex = 12;
            this.boxOffsetLabel.Text = "Box Offset (Dependents / Officers)";
            // 
            // boxOffsetEntry
            // 
            this.boxOffsetEntry.Location = new System.Drawing.Point(190, 5);
            this.boxOffsetEntry.Name = "boxOffsetEntry";
            this.boxOffsetEntry.Size = new System.Drawing.Size(50, 20);
            this.boxOffsetEntry.TabIndex = 13;
            // 
            // form_box_list_label
            // 
            this.form_box_list_label.Location = new System.Drawing.Point(275, 55);
            this.form_box_list_label.Name = "form_box_list_label";
            this.form_box_list_label.Size = new System.Drawing.Size(200, 15);
            this.form_box_list_label.TabIndex = 14;
            this.form_box_list_label.Text = "Box List";
            // 
            // formBoxListBox
            // 
            this.formBoxListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.formBoxListBox.FormattingEnabled = true;
            this.formBoxListBox.IntegralHeight = false;
            this.formBoxListBox.Location = new System.Drawing.Point(275, 72);
            this.formBoxListBox.Name = "formBoxListBox";
            this.formBoxListBox.Size = new System.Drawing.Size(200, 330);
            this.formBoxListBox.TabIndex = 15;
            // 
            // shortBoxNumCheckBox
            // 
            this.shortBoxNumCheckBox.Location = new System.Drawing.Point(275, 406);
            this.shortBoxNumCheckBox.Name = "shortBoxNumCheckBox";
            this.shortBoxNumCheckBox.Size = new System.Drawing.Size(200, 20);
            this.shortBoxNumCheckBox.TabIndex = 16;
            this.shortBoxNumCheckBox.Text = "Short box numbers (boxN)";
            this.shortBoxNumCheckBox.UseVisualStyleBackColor = true;
            // 
            // condLabel
            // 
            this.condLabel.Location = new System.Drawing.Point(275, 433);
            this.condLabel.Name = "condLabel";
            this.condLabel.Size = new System.Drawing.Size(200, 15);
            this.condLabel.TabIndex = 17;
            this.condLabel.Text = "Conditions";
            // 
            // condList
            // 
            this.condList.FormattingEnabled = true;
            this.condList.IntegralHeight = false;
            this.condList.Location = new System.Drawing.Point(275, 450);
            this.condList.Name = "condList";
            this.condList.Size = new System.Drawing.Size(200, 95);
            this.condList.TabIndex = 18;
            // 
            // condButton
            // 
            this.condButton.Location = new System.Drawing.Point(275, 550);
            this.condButton.Name = "condButton";
            this.condButton.Size = new System.Drawing.Size(95, 25);
            this.condButton.TabIndex = 19;
            this.condButton.Text = "Cond";
            this.condButton.UseVisualStyleBackColor = false;
            this.condButton.Click += new System.EventHandler(this.condButton_Click);
            // 
            // condResetButton
            // 
            this.condResetButton.Location = new System.Drawing.Point(380, 550);
            this.condResetButton.Name = "condResetButton";
            this.condResetButton.Size = new System.Drawing.Size(95, 25);
            this.condResetButton.TabIndex = 20;
            this.condResetButton.Text = "Cond Reset";
            this.condResetButton.UseVisualStyleBackColor = false;
            this.condResetButton.Click += new System.EventHandler(this.condResetButton_Click);
            // 
            // renumBoxButton
            // 
            this.renumBoxButton.Location = new System.Drawing.Point(275, 585);
            this.renumBoxButton.Name = "renumBoxButton";
            this.renumBoxButton.Size = new System.Drawing.Size(200, 25);
            this.renumBoxButton.TabIndex = 21;
            this.renumBoxButton.Text = "Renumber Box";
            this.renumBoxButton.UseVisualStyleBackColor = false;
            this.renumBoxButton.Click += new System.EventHandler(this.renumBoxButton_Click);
            // 
            // mnemonicListLabel
            // 
            this.mnemonicListLabel.Location = new System.Drawing.Point(490, 55);
            this.mnemonicListLabel.Name = "mnemonicListLabel";
            this.mnemonicListLabel.Size = new System.Drawing.Size(330, 15);
            this.mnemonicListLabel.TabIndex = 22;
            this.mnemonicListLabel.Text = "Selection List";
            // 
            // mnemonicListBox
            // 
            this.mnemonicListBox.HorizontalScrollbar = true;
            this.mnemonicListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.mnemonicListBox.FormattingEnabled = true;
            this.mnemonicListBox.IntegralHeight = false;
            this.mnemonicListBox.Location = new System.Drawing.Point(490, 72);
            this.mnemonicListBox.Name = "mnemonicListBox";
            this.mnemonicListBox.Size = new System.Drawing.Size(330, 250);
            this.mnemonicListBox.TabIndex = 23;
            // 
            // insertMnemonicButton
            // 
            this.insertMnemonicButton.Location = new System.Drawing.Point(490, 328);
            this.insertMnemonicButton.Name = "insertMnemonicButton";
            this.insertMnemonicButton.Size = new System.Drawing.Size(90, 25);
            this.insertMnemonicButton.TabIndex = 24;
            this.insertMnemonicButton.Text = "Insert";
            this.insertMnemonicButton.UseVisualStyleBackColor = false;
            this.insertMnemonicButton.Click += new System.EventHandler(this.insertMnemonicButton_Click);
            // 
            // insertAboveMnemonicButton
            // 
            this.insertAboveMnemonicButton.BackColor = System.Drawing.Color.LightGray;
            this.insertAboveMnemonicButton.Location = new System.Drawing.Point(585, 328);
            this.insertAboveMnemonicButton.Name = "insertAboveMnemonicButton";
            this.insertAboveMnemonicButton.Size = new System.Drawing.Size(75, 25);
            this.insertAboveMnemonicButton.TabIndex = 25;
            this.insertAboveMnemonicButton.Text = "Above";
            this.insertAboveMnemonicButton.UseVisualStyleBackColor = false;
            this.insertAboveMnemonicButton.Click += new System.EventHandler(this.insertAboveMnemonicButton_Click);
            // 
            // insertOverMnemonicButton
            // 
            this.insertOverMnemonicButton.BackColor = System.Drawing.Color.LightGray;
            this.insertOverMnemonicButton.Location = new System.Drawing.Point(665, 328);
            this.insertOverMnemonicButton.Name = "insertOverMnemonicButton";
            this.insertOverMnemonicButton.Size = new System.Drawing.Size(75, 25);
            this.insertOverMnemonicButton.TabIndex = 26;
            this.insertOverMnemonicButton.Text = "Over";
            this.insertOverMnemonicButton.UseVisualStyleBackColor = false;
            this.insertOverMnemonicButton.Click += new System.EventHandler(this.insertOverMnemonicButton_Click);
            // 
            // insertBelowMnemonicButton
            // 
            this.insertBelowMnemonicButton.BackColor = System.Drawing.SystemColors.Info;
            this.insertBelowMnemonicButton.Location = new System.Drawing.Point(745, 328);
            this.insertBelowMnemonicButton.Name = "insertBelowMnemonicButton";
            this.insertBelowMnemonicButton.Size = new System.Drawing.Size(75, 25);
            this.insertBelowMnemonicButton.TabIndex = 27;
            this.insertBelowMnemonicButton.Text = "Below";
            this.insertBelowMnemonicButton.UseVisualStyleBackColor = false;
            this.insertBelowMnemonicButton.Click += new System.EventHandler(this.insertBelowMnemonicButton_Click);
            // 
            // selectAllMnemonicButton
            // 
            this.selectAllMnemonicButton.Location = new System.Drawing.Point(490, 360);
            this.selectAllMnemonicButton.Name = "selectAllMnemonicButton";
            this.selectAllMnemonicButton.Size = new System.Drawing.Size(105, 25);
            this.selectAllMnemonicButton.TabIndex = 28;
            this.selectAllMnemonicButton.Text = "Select All";
            this.selectAllMnemonicButton.UseVisualStyleBackColor = false;
            this.selectAllMnemonicButton.Click += new System.EventHandler(this.selectAllMnemonicButton_Click);
            // 
            // deleteMnemonicButton
            // 
            this.deleteMnemonicButton.Location = new System.Drawing.Point(602, 360);
            this.deleteMnemonicButton.Name = "deleteMnemonicButton";
            this.deleteMnemonicButton.Size = new System.Drawing.Size(105, 25);
            this.deleteMnemonicButton.TabIndex = 29;
            this.deleteMnemonicButton.Text = "Delete";
            this.deleteMnemonicButton.UseVisualStyleBackColor = false;
            this.deleteMnemonicButton.Click += new System.EventHandler(this.deleteMnemonicButton_Click);
            // 
            // resetMnemonicButton
            // 
            this.resetMnemonicButton.Location = new System.Drawing.Point(715, 360);
            this.resetMnemonicButton.Name = "resetMnemonicButton";
            this.resetMnemonicButton.Size = new System.Drawing.Size(105, 25);
            this.resetMnemonicButton.TabIndex = 30;
            this.resetMnemonicButton.Text = "Reset";
            this.resetMnemonicButton.UseVisualStyleBackColor = false;
            this.resetMnemonicButton.Click += new System.EventHandler(this.resetMnemonicButton_Click);
            // 
            // globalRenumButton
            // 
            this.globalRenumButton.Location = new System.Drawing.Point(490, 395);
            this.globalRenumButton.Name = "globalRenumButton";
            this.globalRenumButton.Size = new System.Drawing.Size(330, 25);
            this.globalRenumButton.TabIndex = 31;
            this.globalRenumButton.Text = "Renumber / Truncate Boxes";
            this.globalRenumButton.UseVisualStyleBackColor = false;
            this.globalRenumButton.Click += new System.EventHandler(this.globalRenumButton_Click);
            // 
            // renumTruncPanel
            // 
            this.renumTruncPanel.Controls.Add(this.renumLabel);
            this.renumTruncPanel.Controls.Add(this.renumList);
            this.renumTruncPanel.Controls.Add(this.renumModifyButton);
            this.renumTruncPanel.Controls.Add(this.renumClearButton);
            this.renumTruncPanel.Controls.Add(this.truncLabel);
            this.renumTruncPanel.Controls.Add(this.manTruncEntry);
            this.renumTruncPanel.Controls.Add(this.truncAddButton);
            this.renumTruncPanel.Controls.Add(this.truncDelButton);
            this.renumTruncPanel.Enabled = false;
            this.renumTruncPanel.Location = new System.Drawing.Point(490, 425);
            this.renumTruncPanel.Name = "renumTruncPanel";
            this.renumTruncPanel.Size = new System.Drawing.Size(330, 295);
            this.renumTruncPanel.TabIndex = 32;
            // 
            // renumLabel
            // 
            this.renumLabel.Location = new System.Drawing.Point(3, 3);
            this.renumLabel.Name = "renumLabel";
            this.renumLabel.Size = new System.Drawing.Size(320, 15);
            this.renumLabel.TabIndex = 33;
            this.renumLabel.Text = "Box       Width      Description";
            // 
            // renumList
            // 
            this.renumList.HorizontalScrollbar = true;
            this.renumList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.renumList.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.renumList.FormattingEnabled = true;
            this.renumList.IntegralHeight = false;
            this.renumList.Location = new System.Drawing.Point(3, 20);
            this.renumList.Name = "renumList";
            this.renumList.Size = new System.Drawing.Size(324, 190);
            this.renumList.TabIndex = 34;
            // 
            // renumModifyButton
            // 
            this.renumModifyButton.Location = new System.Drawing.Point(3, 215);
            this.renumModifyButton.Name = "renumModifyButton";
            this.renumModifyButton.Size = new System.Drawing.Size(160, 25);
            this.renumModifyButton.TabIndex = 35;
            this.renumModifyButton.Text = "Modify (Renumber)";
            this.renumModifyButton.UseVisualStyleBackColor = false;
            this.renumModifyButton.Click += new System.EventHandler(this.renumModifyButton_Click);
            // 
            // renumClearButton
            // 
            this.renumClearButton.Location = new System.Drawing.Point(167, 215);
            this.renumClearButton.Name = "renumClearButton";
            this.renumClearButton.Size = new System.Drawing.Size(160, 25);
            this.renumClearButton.TabIndex = 36;
            this.renumClearButton.Text = "Clear";
            this.renumClearButton.UseVisualStyleBackColor = false;
            this.renumClearButton.Click += new System.EventHandler(this.renumClearButton_Click);
            // 
            // truncLabel
            // 
            this.truncLabel.Location = new System.Drawing.Point(3, 253);
            this.truncLabel.Name = "truncLabel";
            this.truncLabel.Size = new System.Drawing.Size(90, 15);
            this.truncLabel.TabIndex = 37;
            this.truncLabel.Text = "Truncate Width";
            // 
            // manTruncEntry
            // 
            this.manTruncEntry.Location = new System.Drawing.Point(95, 250);
            this.manTruncEntry.Name = "manTruncEntry";
            this.manTruncEntry.Size = new System.Drawing.Size(50, 20);
            this.manTruncEntry.TabIndex = 38;
            // 
            // truncAddButton
            // 
            this.truncAddButton.Location = new System.Drawing.Point(150, 248);
            this.truncAddButton.Name = "truncAddButton";
            this.truncAddButton.Size = new System.Drawing.Size(85, 25);
            this.truncAddButton.TabIndex = 39;
            this.truncAddButton.Text = "Truncate Add";
            this.truncAddButton.UseVisualStyleBackColor = false;
            this.truncAddButton.Click += new System.EventHandler(this.truncAddButton_Click);
            // 
            // truncDelButton
            // 
            this.truncDelButton.Location = new System.Drawing.Point(240, 248);
            this.truncDelButton.Name = "truncDelButton";
            this.truncDelButton.Size = new System.Drawing.Size(87, 25);
            this.truncDelButton.TabIndex = 40;
            this.truncDelButton.Text = "Truncate Delete";
            this.truncDelButton.UseVisualStyleBackColor = false;
            this.truncDelButton.Click += new System.EventHandler(this.truncDelButton_Click);
            // 
            // retrieveLabel
            // 
            this.retrieveLabel.Location = new System.Drawing.Point(835, 32);
            this.retrieveLabel.Name = "retrieveLabel";
            this.retrieveLabel.Size = new System.Drawing.Size(430, 15);
            this.retrieveLabel.TabIndex = 41;
            this.retrieveLabel.Text = "Dataflow Code";
            // 
            // retrieveText
            // 
            this.retrieveText.DetectUrls = false;
            this.retrieveText.WordWrap = false;
            this.retrieveText.AcceptsTab = true;
            this.retrieveText.Font = new System.Drawing.Font("Courier New", 9F);
            this.retrieveText.Multiline = true;
            this.retrieveText.Location = new System.Drawing.Point(835, 50);
            this.retrieveText.Name = "retrieveText";
            this.retrieveText.Size = new System.Drawing.Size(430, 630);
            this.retrieveText.TabIndex = 42;
            // 
            // retrieveButton
            // 
            this.retrieveButton.Location = new System.Drawing.Point(835, 688);
            this.retrieveButton.Name = "retrieveButton";
            this.retrieveButton.Size = new System.Drawing.Size(100, 30);
            this.retrieveButton.TabIndex = 43;
            this.retrieveButton.Text = "Retrieve";
            this.retrieveButton.UseVisualStyleBackColor = false;
            this.retrieveButton.Click += new System.EventHandler(this.retrieveButton_Click);
            // 
            // generateProfileButton
            // 
            this.generateProfileButton.Location = new System.Drawing.Point(940, 688);
            this.generateProfileButton.Name = "generateProfileButton";
            this.generateProfileButton.Size = new System.Drawing.Size(100, 30);
            this.generateProfileButton.TabIndex = 44;
            this.generateProfileButton.Text = "Profile";
            this.generateProfileButton.UseVisualStyleBackColor = false;
            this.generateProfileButton.Click += new System.EventHandler(this.generateProfileButton_Click);
            // 
            // generateGlobalsButton
            // 
            this.generateGlobalsButton.Location = new System.Drawing.Point(1045, 688);
            this.generateGlobalsButton.Name = "generateGlobalsButton";
            this.generateGlobalsButton.Size = new System.Drawing.Size(130, 30);
            this.generateGlobalsButton.TabIndex = 45;
            this.generateGlobalsButton.Text = "Generate Globals";
            this.generateGlobalsButton.UseVisualStyleBackColor = false;
            this.generateGlobalsButton.Click += new System.EventHandler(this.generateGlobalsButton_Click);
            // 
            // deleteDataflowButton
            // 
            this.deleteDataflowButton.Location = new System.Drawing.Point(1180, 688);
            this.deleteDataflowButton.Name = "deleteDataflowButton";
            this.deleteDataflowButton.Size = new System.Drawing.Size(85, 30);
            this.deleteDataflowButton.TabIndex = 46;
            this.deleteDataflowButton.Text = "Delete";
            this.deleteDataflowButton.UseVisualStyleBackColor = false;
            this.deleteDataflowButton.Click += new System.EventHandler(this.deleteDataflowButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 750);
            this.Controls.Add(this.profileLabel);
            this.Controls.Add(this.tagLabel);
            this.Controls.Add(this.tagList);
            this.Controls.Add(this.subTagLabel);
            this.Controls.Add(this.subTagList);
            this.Controls.Add(this.subTagCombLabel);
            this.Controls.Add(this.subTagCombList);
            this.Controls.Add(this.manipLabel);
            this.Controls.Add(this.manipList);
            this.Controls.Add(this.boxOffsetPanel);
            this.Controls.Add(this.form_box_list_label);
            this.Controls.Add(this.formBoxListBox);
            this.Controls.Add(this.shortBoxNumCheckBox);
            this.Controls.Add(this.condLabel);
            this.Controls.Add(this.condList);
            this.Controls.Add(this.condButton);
            this.Controls.Add(this.condResetButton);
            this.Controls.Add(this.renumBoxButton);
            this.Controls.Add(this.mnemonicListLabel);
            this.Controls.Add(this.mnemonicListBox);
            this.Controls.Add(this.insertMnemonicButton);
            this.Controls.Add(this.insertAboveMnemonicButton);
            this.Controls.Add(this.insertOverMnemonicButton);
            this.Controls.Add(this.insertBelowMnemonicButton);
            this.Controls.Add(this.selectAllMnemonicButton);
            this.Controls.Add(this.deleteMnemonicButton);
            this.Controls.Add(this.resetMnemonicButton);
            this.Controls.Add(this.globalRenumButton);
            this.Controls.Add(this.renumTruncPanel);
            this.Controls.Add(this.retrieveLabel);
            this.Controls.Add(this.retrieveText);
            this.Controls.Add(this.retrieveButton);
            this.Controls.Add(this.generateProfileButton);
            this.Controls.Add(this.generateGlobalsButton);
            this.Controls.Add(this.deleteDataflowButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "CodeRetrieverDataflow";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.boxOffsetPanel.ResumeLayout(false);
            this.boxOffsetPanel.PerformLayout();
            this.renumTruncPanel.ResumeLayout(false);
            this.renumTruncPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rBWFileBoxNumbersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem profileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem individualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fiduciaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preparerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem equifaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrieveJSCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrieveRubyCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertRubyToJSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setCurrentModeAsDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataFlowCodeToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssLabelStatus;
        private System.Windows.Forms.Label profileLabel;
        private System.Windows.Forms.Label tagLabel;
        private System.Windows.Forms.ListBox tagList;
        private System.Windows.Forms.Label subTagLabel;
        private System.Windows.Forms.ListBox subTagList;
        private System.Windows.Forms.Label subTagCombLabel;
        private System.Windows.Forms.ListBox subTagCombList;
        private System.Windows.Forms.Label manipLabel;
        private System.Windows.Forms.ListBox manipList;
        private System.Windows.Forms.Panel boxOffsetPanel;
        private System.Windows.Forms.Label boxOffsetLabel;
        private System.Windows.Forms.TextBox boxOffsetEntry;
        private System.Windows.Forms.Label form_box_list_label;
        private System.Windows.Forms.ListBox formBoxListBox;
        private System.Windows.Forms.CheckBox shortBoxNumCheckBox;
        private System.Windows.Forms.Label condLabel;
        private System.Windows.Forms.ListBox condList;
        private System.Windows.Forms.Button condButton;
        private System.Windows.Forms.Button condResetButton;
        private System.Windows.Forms.Button renumBoxButton;
        private System.Windows.Forms.Label mnemonicListLabel;
        private System.Windows.Forms.ListBox mnemonicListBox;
        private System.Windows.Forms.Button insertMnemonicButton;
        private System.Windows.Forms.Button insertAboveMnemonicButton;
        private System.Windows.Forms.Button insertOverMnemonicButton;
        private System.Windows.Forms.Button insertBelowMnemonicButton;
        private System.Windows.Forms.Button selectAllMnemonicButton;
        private System.Windows.Forms.Button deleteMnemonicButton;
        private System.Windows.Forms.Button resetMnemonicButton;
        private System.Windows.Forms.Button globalRenumButton;
        private System.Windows.Forms.Panel renumTruncPanel;
        private System.Windows.Forms.Label renumLabel;
        private System.Windows.Forms.ListBox renumList;
        private System.Windows.Forms.Button renumModifyButton;
        private System.Windows.Forms.Button renumClearButton;
        private System.Windows.Forms.Label truncLabel;
        private System.Windows.Forms.TextBox manTruncEntry;
        private System.Windows.Forms.Button truncAddButton;
        private System.Windows.Forms.Button truncDelButton;
        private System.Windows.Forms.Label retrieveLabel;
        private System.Windows.Forms.RichTextBox retrieveText;
        private System.Windows.Forms.Button retrieveButton;
        private System.Windows.Forms.Button generateProfileButton;
        private System.Windows.Forms.Button generateGlobalsButton;
        private System.Windows.Forms.Button deleteDataflowButton;
    }
}
