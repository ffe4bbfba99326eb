namespace GenericHid
{
    partial class DaliForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_HID = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageIntro = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabMonitor = new System.Windows.Forms.TabPage();
            this.groupBoxDaliMasterID = new System.Windows.Forms.GroupBox();
            this.labelVendorID = new System.Windows.Forms.Label();
            this.txtVendorID = new System.Windows.Forms.TextBox();
            this.labelProductID = new System.Windows.Forms.Label();
            this.txtProductID = new System.Windows.Forms.TextBox();
            this.buttonFindDevice = new System.Windows.Forms.Button();
            this.groupBoxlstResults = new System.Windows.Forms.GroupBox();
            this.lstResults = new System.Windows.Forms.ListBox();
            this.buttonClearInfo = new System.Windows.Forms.Button();
            this.checkBoxTimestamp = new System.Windows.Forms.CheckBox();
            this.tabDali_ARC = new System.Windows.Forms.TabPage();
            this.groupBoxARCcommand = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.vScrollBar_ARC1 = new System.Windows.Forms.VScrollBar();
            this.textBoxValue_ARC1 = new System.Windows.Forms.TextBox();
            this.numericUpDown_Addr_ARC1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_group_ARC1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.vScrollBar_ARC2 = new System.Windows.Forms.VScrollBar();
            this.textBoxValue_ARC2 = new System.Windows.Forms.TextBox();
            this.numericUpDown_Addr_ARC2 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_group_ARC2 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.vScrollBar_ARC3 = new System.Windows.Forms.VScrollBar();
            this.textBoxValue_ARC3 = new System.Windows.Forms.TextBox();
            this.numericUpDown_Addr_ARC3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_group_ARC3 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.vScrollBar_ARC_BC = new System.Windows.Forms.VScrollBar();
            this.textBoxValue_ARC_BC = new System.Windows.Forms.TextBox();
            this.pictureBoxColor = new System.Windows.Forms.PictureBox();
            this.ColorDial = new System.Windows.Forms.Button();
            this.checkBoxDAPC = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable_Query = new System.Windows.Forms.CheckBox();
            this.buttonQueryOnce = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonDemoColors = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.vScrollBarDemoSat = new System.Windows.Forms.VScrollBar();
            this.vScrollBarDemoVal = new System.Windows.Forms.VScrollBar();
            this.vScrollBarDemoStep = new System.Windows.Forms.VScrollBar();
            this.textBoxDemoSat = new System.Windows.Forms.TextBox();
            this.textBoxDemoVal = new System.Windows.Forms.TextBox();
            this.textBoxDemoStep = new System.Windows.Forms.TextBox();
            this.tabDaliCmd = new System.Windows.Forms.TabPage();
            this.groupBoxDaliCommandsCmd = new System.Windows.Forms.GroupBox();
            this.comboBoxDaliCmds = new System.Windows.Forms.ComboBox();
            this.groupBoxDaliCommandsAddress = new System.Windows.Forms.GroupBox();
            this.radioButtonDaliAddress = new System.Windows.Forms.RadioButton();
            this.numericUpDownDaliCommandAddress = new System.Windows.Forms.NumericUpDown();
            this.radioButtonDaliAddressGroup = new System.Windows.Forms.RadioButton();
            this.numericUpDownDaliCommandGroup = new System.Windows.Forms.NumericUpDown();
            this.radioButtonDaliAddressBroadcast = new System.Windows.Forms.RadioButton();
            this.groupBoxDaliCommandDataValue = new System.Windows.Forms.GroupBox();
            this.hScrollBarDaliCommandsValue = new System.Windows.Forms.HScrollBar();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxDaliCommandsValueDec = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxDaliCommandsValueHex = new System.Windows.Forms.TextBox();
            this.buttonDaliCommandsSend = new System.Windows.Forms.Button();
            this.groupBoxDaliCommandsOutput = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxDaliCommandsSendDec = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxDaliCommandsSendHex = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxDaliCommandsResponse = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDaliCommandsResponseDec = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxDaliCommandsResponseHex = new System.Windows.Forms.TextBox();
            this.tabDevDiscovery = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttonDiscover = new System.Windows.Forms.Button();
            this.checkBoxNewInitialisation = new System.Windows.Forms.CheckBox();
            this.checkBoxRemove = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnAssignedAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRandomAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnConnected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxDaliDevices = new System.Windows.Forms.TextBox();
            this.tabContact = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelOBSARIA = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer_query_level = new System.Windows.Forms.Timer(this.components);
            this.timerColorDemo = new System.Windows.Forms.Timer(this.components);
            this.timerDiscovery = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageIntro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabMonitor.SuspendLayout();
            this.groupBoxDaliMasterID.SuspendLayout();
            this.groupBoxlstResults.SuspendLayout();
            this.tabDali_ARC.SuspendLayout();
            this.groupBoxARCcommand.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Addr_ARC1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Addr_ARC2)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Addr_ARC3)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabDaliCmd.SuspendLayout();
            this.groupBoxDaliCommandsCmd.SuspendLayout();
            this.groupBoxDaliCommandsAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaliCommandAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaliCommandGroup)).BeginInit();
            this.groupBoxDaliCommandDataValue.SuspendLayout();
            this.groupBoxDaliCommandsOutput.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabDevDiscovery.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.tabContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemHelp});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_HID});
            this.statusStrip2.Name = "statusStrip2";
            // 
            // toolStripStatusLabel_HID
            // 
            this.toolStripStatusLabel_HID.Name = "toolStripStatusLabel_HID";
            this.toolStripStatusLabel_HID.Text = "DALI Master";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageIntro);
            this.tabControl1.Controls.Add(this.tabMonitor);
            this.tabControl1.Controls.Add(this.tabDali_ARC);
            this.tabControl1.Controls.Add(this.tabDaliCmd);
            this.tabControl1.Controls.Add(this.tabDevDiscovery);
            this.tabControl1.Controls.Add(this.tabContact);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(616, 466);
            // 
            // tabPageIntro
            // 
            this.tabPageIntro.Controls.Add(this.pictureBox2);
            this.tabPageIntro.Name = "tabPageIntro";
            this.tabPageIntro.Text = "Intro";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(596, 428);
            // 
            // tabMonitor
            // 
            this.tabMonitor.Controls.Add(this.groupBoxDaliMasterID);
            this.tabMonitor.Controls.Add(this.groupBoxlstResults);
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.Text = "Monitor";
            // 
            // groupBoxDaliMasterID
            // 
            this.groupBoxDaliMasterID.Controls.Add(this.labelVendorID);
            this.groupBoxDaliMasterID.Controls.Add(this.txtVendorID);
            this.groupBoxDaliMasterID.Controls.Add(this.labelProductID);
            this.groupBoxDaliMasterID.Controls.Add(this.txtProductID);
            this.groupBoxDaliMasterID.Controls.Add(this.buttonFindDevice);
            this.groupBoxDaliMasterID.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDaliMasterID.Name = "groupBoxDaliMasterID";
            this.groupBoxDaliMasterID.Size = new System.Drawing.Size(596, 55);
            this.groupBoxDaliMasterID.Text = "DALI Master ID";
            // 
            // labelVendorID
            // 
            this.labelVendorID.AutoSize = true;
            this.labelVendorID.Location = new System.Drawing.Point(10, 24);
            this.labelVendorID.Name = "labelVendorID";
            this.labelVendorID.Text = "Vendor ID:";
            // 
            // txtVendorID
            // 
            this.txtVendorID.Location = new System.Drawing.Point(80, 21);
            this.txtVendorID.MaxLength = 4;
            this.txtVendorID.Name = "txtVendorID";
            this.txtVendorID.Size = new System.Drawing.Size(50, 20);
            this.txtVendorID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOnlyAcceptHexadecimalInput_KeyPress);
            // 
            // labelProductID
            // 
            this.labelProductID.AutoSize = true;
            this.labelProductID.Location = new System.Drawing.Point(150, 24);
            this.labelProductID.Name = "labelProductID";
            this.labelProductID.Text = "Product ID:";
            // 
            // txtProductID
            // 
            this.txtProductID.Location = new System.Drawing.Point(225, 21);
            this.txtProductID.MaxLength = 4;
            this.txtProductID.Name = "txtProductID";
            this.txtProductID.Size = new System.Drawing.Size(50, 20);
            this.txtProductID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOnlyAcceptHexadecimalInput_KeyPress);
            // 
            // buttonFindDevice
            // 
            this.buttonFindDevice.Location = new System.Drawing.Point(300, 19);
            this.buttonFindDevice.Name = "buttonFindDevice";
            this.buttonFindDevice.Size = new System.Drawing.Size(100, 23);
            this.buttonFindDevice.Text = "Find Device";
            this.buttonFindDevice.Click += new System.EventHandler(this.buttonFindDevice_Click);
            // 
            // groupBoxlstResults
            // 
            this.groupBoxlstResults.Controls.Add(this.lstResults);
            this.groupBoxlstResults.Controls.Add(this.buttonClearInfo);
            this.groupBoxlstResults.Controls.Add(this.checkBoxTimestamp);
            this.groupBoxlstResults.Location = new System.Drawing.Point(6, 67);
            this.groupBoxlstResults.Name = "groupBoxlstResults";
            this.groupBoxlstResults.Size = new System.Drawing.Size(596, 367);
            this.groupBoxlstResults.Text = "Log";
            // 
            // lstResults
            // 
            this.lstResults.Location = new System.Drawing.Point(10, 20);
            this.lstResults.Name = "lstResults";
            this.lstResults.Size = new System.Drawing.Size(576, 303);
            // 
            // buttonClearInfo
            // 
            this.buttonClearInfo.Enabled = false;
            this.buttonClearInfo.Location = new System.Drawing.Point(10, 332);
            this.buttonClearInfo.Name = "buttonClearInfo";
            this.buttonClearInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonClearInfo.Text = "Clear";
            this.buttonClearInfo.Click += new System.EventHandler(this.buttonClearInfo_Click);
            // 
            // checkBoxTimestamp
            // 
            this.checkBoxTimestamp.AutoSize = true;
            this.checkBoxTimestamp.Location = new System.Drawing.Point(100, 336);
            this.checkBoxTimestamp.Name = "checkBoxTimestamp";
            this.checkBoxTimestamp.Text = "Timestamp";
            // 
            // tabDali_ARC
            // 
            this.tabDali_ARC.Controls.Add(this.groupBoxARCcommand);
            this.tabDali_ARC.Name = "tabDali_ARC";
            this.tabDali_ARC.Text = "Arc Power";
            // 
            // groupBoxARCcommand
            // 
            this.groupBoxARCcommand.Controls.Add(this.label2);
            this.groupBoxARCcommand.Controls.Add(this.groupBox2);
            this.groupBoxARCcommand.Controls.Add(this.groupBox3);
            this.groupBoxARCcommand.Controls.Add(this.groupBox4);
            this.groupBoxARCcommand.Controls.Add(this.groupBox6);
            this.groupBoxARCcommand.Controls.Add(this.pictureBoxColor);
            this.groupBoxARCcommand.Controls.Add(this.ColorDial);
            this.groupBoxARCcommand.Controls.Add(this.checkBoxDAPC);
            this.groupBoxARCcommand.Controls.Add(this.checkBox_Enable_Query);
            this.groupBoxARCcommand.Controls.Add(this.buttonQueryOnce);
            this.groupBoxARCcommand.Controls.Add(this.groupBox7);
            this.groupBoxARCcommand.Location = new System.Drawing.Point(6, 6);
            this.groupBoxARCcommand.Name = "groupBoxARCcommand";
            this.groupBoxARCcommand.Size = new System.Drawing.Size(596, 428);
            this.groupBoxARCcommand.Text = "Arc power level";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 357);
            this.label2.Name = "label2";
            this.label2.Text = "Address";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.vScrollBar_ARC1);
            this.groupBox2.Controls.Add(this.textBoxValue_ARC1);
            this.groupBox2.Controls.Add(this.numericUpDown_Addr_ARC1);
            this.groupBox2.Controls.Add(this.checkBox_group_ARC1);
            this.groupBox2.Location = new System.Drawing.Point(65, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(80, 395);
            this.groupBox2.Text = "Channel 1";
            // 
            // vScrollBar_ARC1
            // 
            this.vScrollBar_ARC1.LargeChange = 1;
            this.vScrollBar_ARC1.Location = new System.Drawing.Point(30, 20);
            this.vScrollBar_ARC1.Maximum = 255;
            this.vScrollBar_ARC1.Name = "vScrollBar_ARC1";
            this.vScrollBar_ARC1.Size = new System.Drawing.Size(20, 280);
            this.vScrollBar_ARC1.Value = 255;
            this.vScrollBar_ARC1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_ARC1_Scroll);
            // 
            // textBoxValue_ARC1
            // 
            this.textBoxValue_ARC1.Location = new System.Drawing.Point(15, 306);
            this.textBoxValue_ARC1.Name = "textBoxValue_ARC1";
            this.textBoxValue_ARC1.Size = new System.Drawing.Size(50, 20);
            this.textBoxValue_ARC1.Text = "0";
            // 
            // numericUpDown_Addr_ARC1
            // 
            this.numericUpDown_Addr_ARC1.Location = new System.Drawing.Point(15, 334);
            this.numericUpDown_Addr_ARC1.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Addr_ARC1.Name = "numericUpDown_Addr_ARC1";
            this.numericUpDown_Addr_ARC1.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_Addr_ARC1.ValueChanged += new System.EventHandler(this.numericUpDown_Addr_ARC_ValueChanged);
            // 
            // checkBox_group_ARC1
            // 
            this.checkBox_group_ARC1.AutoSize = true;
            this.checkBox_group_ARC1.Location = new System.Drawing.Point(15, 362);
            this.checkBox_group_ARC1.Name = "checkBox_group_ARC1";
            this.checkBox_group_ARC1.Text = "Group";
            this.checkBox_group_ARC1.CheckedChanged += new System.EventHandler(this.checkBox_group_ARC_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.vScrollBar_ARC2);
            this.groupBox3.Controls.Add(this.textBoxValue_ARC2);
            this.groupBox3.Controls.Add(this.numericUpDown_Addr_ARC2);
            this.groupBox3.Controls.Add(this.checkBox_group_ARC2);
            this.groupBox3.Location = new System.Drawing.Point(151, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(80, 395);
            this.groupBox3.Text = "Channel 2";
            // 
            // vScrollBar_ARC2
            // 
            this.vScrollBar_ARC2.LargeChange = 1;
            this.vScrollBar_ARC2.Location = new System.Drawing.Point(30, 20);
            this.vScrollBar_ARC2.Maximum = 255;
            this.vScrollBar_ARC2.Name = "vScrollBar_ARC2";
            this.vScrollBar_ARC2.Size = new System.Drawing.Size(20, 280);
            this.vScrollBar_ARC2.Value = 255;
            this.vScrollBar_ARC2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_ARC2_Scroll);
            // 
            // textBoxValue_ARC2
            // 
            this.textBoxValue_ARC2.Location = new System.Drawing.Point(15, 306);
            this.textBoxValue_ARC2.Name = "textBoxValue_ARC2";
            this.textBoxValue_ARC2.Size = new System.Drawing.Size(50, 20);
            this.textBoxValue_ARC2.Text = "0";
            // 
            // numericUpDown_Addr_ARC2
            // 
            this.numericUpDown_Addr_ARC2.Location = new System.Drawing.Point(15, 334);
            this.numericUpDown_Addr_ARC2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Addr_ARC2.Name = "numericUpDown_Addr_ARC2";
            this.numericUpDown_Addr_ARC2.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_Addr_ARC2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Addr_ARC2.ValueChanged += new System.EventHandler(this.numericUpDown_Addr_ARC_ValueChanged);
            // 
            // checkBox_group_ARC2
            // 
            this.checkBox_group_ARC2.AutoSize = true;
            this.checkBox_group_ARC2.Location = new System.Drawing.Point(15, 362);
            this.checkBox_group_ARC2.Name = "checkBox_group_ARC2";
            this.checkBox_group_ARC2.Text = "Group";
            this.checkBox_group_ARC2.CheckedChanged += new System.EventHandler(this.checkBox_group_ARC_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.vScrollBar_ARC3);
            this.groupBox4.Controls.Add(this.textBoxValue_ARC3);
            this.groupBox4.Controls.Add(this.numericUpDown_Addr_ARC3);
            this.groupBox4.Controls.Add(this.checkBox_group_ARC3);
            this.groupBox4.Location = new System.Drawing.Point(237, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(80, 395);
            this.groupBox4.Text = "Channel 3";
            // 
            // vScrollBar_ARC3
            // 
            this.vScrollBar_ARC3.LargeChange = 1;
            this.vScrollBar_ARC3.Location = new System.Drawing.Point(30, 20);
            this.vScrollBar_ARC3.Maximum = 255;
            this.vScrollBar_ARC3.Name = "vScrollBar_ARC3";
            this.vScrollBar_ARC3.Size = new System.Drawing.Size(20, 280);
            this.vScrollBar_ARC3.Value = 255;
            this.vScrollBar_ARC3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_ARC3_Scroll);
            // 
            // textBoxValue_ARC3
            // 
            this.textBoxValue_ARC3.Location = new System.Drawing.Point(15, 306);
            this.textBoxValue_ARC3.Name = "textBoxValue_ARC3";
            this.textBoxValue_ARC3.Size = new System.Drawing.Size(50, 20);
            this.textBoxValue_ARC3.Text = "0";
            // 
            // numericUpDown_Addr_ARC3
            // 
            this.numericUpDown_Addr_ARC3.Location = new System.Drawing.Point(15, 334);
            this.numericUpDown_Addr_ARC3.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Addr_ARC3.Name = "numericUpDown_Addr_ARC3";
            this.numericUpDown_Addr_ARC3.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_Addr_ARC3.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_Addr_ARC3.ValueChanged += new System.EventHandler(this.numericUpDown_Addr_ARC_ValueChanged);
            // 
            // checkBox_group_ARC3
            // 
            this.checkBox_group_ARC3.AutoSize = true;
            this.checkBox_group_ARC3.Location = new System.Drawing.Point(15, 362);
            this.checkBox_group_ARC3.Name = "checkBox_group_ARC3";
            this.checkBox_group_ARC3.Text = "Group";
            this.checkBox_group_ARC3.CheckedChanged += new System.EventHandler(this.checkBox_group_ARC_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.vScrollBar_ARC_BC);
            this.groupBox6.Controls.Add(this.textBoxValue_ARC_BC);
            this.groupBox6.Location = new System.Drawing.Point(323, 20);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(80, 395);
            this.groupBox6.Text = "Broadcast";
            // 
            // vScrollBar_ARC_BC
            // 
            this.vScrollBar_ARC_BC.LargeChange = 1;
            this.vScrollBar_ARC_BC.Location = new System.Drawing.Point(30, 20);
            this.vScrollBar_ARC_BC.Maximum = 254;
            this.vScrollBar_ARC_BC.Name = "vScrollBar_ARC_BC";
            this.vScrollBar_ARC_BC.Size = new System.Drawing.Size(20, 280);
            this.vScrollBar_ARC_BC.Value = 127;
            this.vScrollBar_ARC_BC.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_ARC_BC_Scroll);
            // 
            // textBoxValue_ARC_BC
            // 
            this.textBoxValue_ARC_BC.Location = new System.Drawing.Point(15, 306);
            this.textBoxValue_ARC_BC.Name = "textBoxValue_ARC_BC";
            this.textBoxValue_ARC_BC.Size = new System.Drawing.Size(50, 20);
            this.textBoxValue_ARC_BC.Text = "127";
            // 
            // pictureBoxColor
            // 
            this.pictureBoxColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor.Location = new System.Drawing.Point(415, 26);
            this.pictureBoxColor.Name = "pictureBoxColor";
            this.pictureBoxColor.Size = new System.Drawing.Size(171, 80);
            // 
            // ColorDial
            // 
            this.ColorDial.Location = new System.Drawing.Point(415, 112);
            this.ColorDial.Name = "ColorDial";
            this.ColorDial.Size = new System.Drawing.Size(171, 23);
            this.ColorDial.Text = "Colour...";
            this.ColorDial.Click += new System.EventHandler(this.ColorDial_Click);
            // 
            // checkBoxDAPC
            // 
            this.checkBoxDAPC.AutoSize = true;
            this.checkBoxDAPC.Location = new System.Drawing.Point(415, 143);
            this.checkBoxDAPC.Name = "checkBoxDAPC";
            this.checkBoxDAPC.Text = "DAPC";
            // 
            // checkBox_Enable_Query
            // 
            this.checkBox_Enable_Query.AutoSize = true;
            this.checkBox_Enable_Query.Location = new System.Drawing.Point(415, 166);
            this.checkBox_Enable_Query.Name = "checkBox_Enable_Query";
            this.checkBox_Enable_Query.Text = "Query periodically";
            this.checkBox_Enable_Query.CheckedChanged += new System.EventHandler(this.checkBox_Enable_Query_CheckedChanged);
            // 
            // buttonQueryOnce
            // 
            this.buttonQueryOnce.Location = new System.Drawing.Point(415, 189);
            this.buttonQueryOnce.Name = "buttonQueryOnce";
            this.buttonQueryOnce.Size = new System.Drawing.Size(171, 23);
            this.buttonQueryOnce.Text = "Query once";
            this.buttonQueryOnce.Click += new System.EventHandler(this.buttonQueryOnce_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.buttonDemoColors);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.vScrollBarDemoSat);
            this.groupBox7.Controls.Add(this.vScrollBarDemoVal);
            this.groupBox7.Controls.Add(this.vScrollBarDemoStep);
            this.groupBox7.Controls.Add(this.textBoxDemoSat);
            this.groupBox7.Controls.Add(this.textBoxDemoVal);
            this.groupBox7.Controls.Add(this.textBoxDemoStep);
            this.groupBox7.Location = new System.Drawing.Point(415, 222);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(171, 193);
            this.groupBox7.Text = "Colour demo";
            // 
            // buttonDemoColors
            // 
            this.buttonDemoColors.Location = new System.Drawing.Point(10, 19);
            this.buttonDemoColors.Name = "buttonDemoColors";
            this.buttonDemoColors.Size = new System.Drawing.Size(151, 23);
            this.buttonDemoColors.Text = "Start";
            this.buttonDemoColors.Click += new System.EventHandler(this.buttonDemoColors_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 50);
            this.label3.Name = "label3";
            this.label3.Text = "Sat.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 50);
            this.label5.Name = "label5";
            this.label5.Text = "Val.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(114, 50);
            this.label6.Name = "label6";
            this.label6.Text = "Step";
            // 
            // vScrollBarDemoSat
            // 
            this.vScrollBarDemoSat.LargeChange = 1;
            this.vScrollBarDemoSat.Location = new System.Drawing.Point(22, 68);
            this.vScrollBarDemoSat.Name = "vScrollBarDemoSat";
            this.vScrollBarDemoSat.Size = new System.Drawing.Size(20, 88);
            this.vScrollBarDemoSat.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarDemoSat_Scroll);
            // 
            // vScrollBarDemoVal
            // 
            this.vScrollBarDemoVal.LargeChange = 1;
            this.vScrollBarDemoVal.Location = new System.Drawing.Point(74, 68);
            this.vScrollBarDemoVal.Name = "vScrollBarDemoVal";
            this.vScrollBarDemoVal.Size = new System.Drawing.Size(20, 88);
            this.vScrollBarDemoVal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarDemoVal_Scroll);
            // 
            // vScrollBarDemoStep
            // 
            this.vScrollBarDemoStep.LargeChange = 1;
            this.vScrollBarDemoStep.Location = new System.Drawing.Point(126, 68);
            this.vScrollBarDemoStep.Maximum = 59;
            this.vScrollBarDemoStep.Name = "vScrollBarDemoStep";
            this.vScrollBarDemoStep.Size = new System.Drawing.Size(20, 88);
            this.vScrollBarDemoStep.Value = 55;
            this.vScrollBarDemoStep.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarDemoStep_Scroll);
            // 
            // textBoxDemoSat
            // 
            this.textBoxDemoSat.Location = new System.Drawing.Point(10, 162);
            this.textBoxDemoSat.Name = "textBoxDemoSat";
            this.textBoxDemoSat.Size = new System.Drawing.Size(45, 20);
            this.textBoxDemoSat.Text = "100 %";
            // 
            // textBoxDemoVal
            // 
            this.textBoxDemoVal.Location = new System.Drawing.Point(62, 162);
            this.textBoxDemoVal.Name = "textBoxDemoVal";
            this.textBoxDemoVal.Size = new System.Drawing.Size(45, 20);
            this.textBoxDemoVal.Text = "100 %";
            // 
            // textBoxDemoStep
            // 
            this.textBoxDemoStep.Location = new System.Drawing.Point(114, 162);
            this.textBoxDemoStep.Name = "textBoxDemoStep";
            this.textBoxDemoStep.Size = new System.Drawing.Size(45, 20);
            this.textBoxDemoStep.Text = "5";
            // 
            // tabDaliCmd
            // 
            this.tabDaliCmd.Controls.Add(this.groupBoxDaliCommandsCmd);
            this.tabDaliCmd.Name = "tabDaliCmd";
            this.tabDaliCmd.Text = "DALI Commands";
            // 
            // groupBoxDaliCommandsCmd
            // 
            this.groupBoxDaliCommandsCmd.Controls.Add(this.comboBoxDaliCmds);
            this.groupBoxDaliCommandsCmd.Controls.Add(this.groupBoxDaliCommandsAddress);
            this.groupBoxDaliCommandsCmd.Controls.Add(this.groupBoxDaliCommandDataValue);
            this.groupBoxDaliCommandsCmd.Controls.Add(this.buttonDaliCommandsSend);
            this.groupBoxDaliCommandsCmd.Controls.Add(this.groupBoxDaliCommandsOutput);
            this.groupBoxDaliCommandsCmd.Controls.Add(this.groupBox1);
            this.groupBoxDaliCommandsCmd.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDaliCommandsCmd.Name = "groupBoxDaliCommandsCmd";
            this.groupBoxDaliCommandsCmd.Size = new System.Drawing.Size(596, 300);
            this.groupBoxDaliCommandsCmd.Text = "DALI command";
            // 
            // comboBoxDaliCmds
            // 
            this.comboBoxDaliCmds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDaliCmds.Location = new System.Drawing.Point(10, 22);
            this.comboBoxDaliCmds.Name = "comboBoxDaliCmds";
            this.comboBoxDaliCmds.Size = new System.Drawing.Size(276, 21);
            this.comboBoxDaliCmds.SelectedIndexChanged += new System.EventHandler(this.comboBoxDaliCmds_SelectedIndexChanged);
            // 
            // groupBoxDaliCommandsAddress
            // 
            this.groupBoxDaliCommandsAddress.Controls.Add(this.radioButtonDaliAddress);
            this.groupBoxDaliCommandsAddress.Controls.Add(this.numericUpDownDaliCommandAddress);
            this.groupBoxDaliCommandsAddress.Controls.Add(this.radioButtonDaliAddressGroup);
            this.groupBoxDaliCommandsAddress.Controls.Add(this.numericUpDownDaliCommandGroup);
            this.groupBoxDaliCommandsAddress.Controls.Add(this.radioButtonDaliAddressBroadcast);
            this.groupBoxDaliCommandsAddress.Location = new System.Drawing.Point(10, 55);
            this.groupBoxDaliCommandsAddress.Name = "groupBoxDaliCommandsAddress";
            this.groupBoxDaliCommandsAddress.Size = new System.Drawing.Size(276, 105);
            this.groupBoxDaliCommandsAddress.Text = "Address";
            // 
            // radioButtonDaliAddress
            // 
            this.radioButtonDaliAddress.AutoSize = true;
            this.radioButtonDaliAddress.Checked = true;
            this.radioButtonDaliAddress.Location = new System.Drawing.Point(10, 20);
            this.radioButtonDaliAddress.Name = "radioButtonDaliAddress";
            this.radioButtonDaliAddress.Text = "Short address";
            this.radioButtonDaliAddress.CheckedChanged += new System.EventHandler(this.radioButtonDaliAddress_CheckedChanged);
            // 
            // numericUpDownDaliCommandAddress
            // 
            this.numericUpDownDaliCommandAddress.Location = new System.Drawing.Point(130, 19);
            this.numericUpDownDaliCommandAddress.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDownDaliCommandAddress.Name = "numericUpDownDaliCommandAddress";
            this.numericUpDownDaliCommandAddress.Size = new System.Drawing.Size(60, 20);
            // 
            // radioButtonDaliAddressGroup
            // 
            this.radioButtonDaliAddressGroup.AutoSize = true;
            this.radioButtonDaliAddressGroup.Location = new System.Drawing.Point(10, 48);
            this.radioButtonDaliAddressGroup.Name = "radioButtonDaliAddressGroup";
            this.radioButtonDaliAddressGroup.Text = "Group";
            this.radioButtonDaliAddressGroup.CheckedChanged += new System.EventHandler(this.radioButtonDaliAddress_CheckedChanged);
            // 
            // numericUpDownDaliCommandGroup
            // 
            this.numericUpDownDaliCommandGroup.Enabled = false;
            this.numericUpDownDaliCommandGroup.Location = new System.Drawing.Point(130, 47);
            this.numericUpDownDaliCommandGroup.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownDaliCommandGroup.Name = "numericUpDownDaliCommandGroup";
            this.numericUpDownDaliCommandGroup.Size = new System.Drawing.Size(60, 20);
            // 
            // radioButtonDaliAddressBroadcast
            // 
            this.radioButtonDaliAddressBroadcast.AutoSize = true;
            this.radioButtonDaliAddressBroadcast.Location = new System.Drawing.Point(10, 76);
            this.radioButtonDaliAddressBroadcast.Name = "radioButtonDaliAddressBroadcast";
            this.radioButtonDaliAddressBroadcast.Text = "Broadcast";
            this.radioButtonDaliAddressBroadcast.CheckedChanged += new System.EventHandler(this.radioButtonDaliAddress_CheckedChanged);
            // 
            // groupBoxDaliCommandDataValue
            // 
            this.groupBoxDaliCommandDataValue.Controls.Add(this.hScrollBarDaliCommandsValue);
            this.groupBoxDaliCommandDataValue.Controls.Add(this.label7);
            this.groupBoxDaliCommandDataValue.Controls.Add(this.textBoxDaliCommandsValueDec);
            this.groupBoxDaliCommandDataValue.Controls.Add(this.label8);
            this.groupBoxDaliCommandDataValue.Controls.Add(this.textBoxDaliCommandsValueHex);
            this.groupBoxDaliCommandDataValue.Location = new System.Drawing.Point(300, 55);
            this.groupBoxDaliCommandDataValue.Name = "groupBoxDaliCommandDataValue";
            this.groupBoxDaliCommandDataValue.Size = new System.Drawing.Size(286, 105);
            this.groupBoxDaliCommandDataValue.Text = "Value";
            // 
            // hScrollBarDaliCommandsValue
            // 
            this.hScrollBarDaliCommandsValue.LargeChange = 1;
            this.hScrollBarDaliCommandsValue.Location = new System.Drawing.Point(10, 25);
            this.hScrollBarDaliCommandsValue.Maximum = 255;
            this.hScrollBarDaliCommandsValue.Name = "hScrollBarDaliCommandsValue";
            this.hScrollBarDaliCommandsValue.Size = new System.Drawing.Size(266, 17);
            this.hScrollBarDaliCommandsValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarDaliCommandsValue_Scroll);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 63);
            this.label7.Name = "label7";
            this.label7.Text = "Dec";
            // 
            // textBoxDaliCommandsValueDec
            // 
            this.textBoxDaliCommandsValueDec.Location = new System.Drawing.Point(45, 60);
            this.textBoxDaliCommandsValueDec.MaxLength = 3;
            this.textBoxDaliCommandsValueDec.Name = "textBoxDaliCommandsValueDec";
            this.textBoxDaliCommandsValueDec.Size = new System.Drawing.Size(60, 20);
            this.textBoxDaliCommandsValueDec.Text = "0";
            this.textBoxDaliCommandsValueDec.TextChanged += new System.EventHandler(this.textBoxDaliCommandsValueDec_TextChanged);
            this.textBoxDaliCommandsValueDec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOnlyAcceptDecimalInput_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(130, 63);
            this.label8.Name = "label8";
            this.label8.Text = "Hex";
            // 
            // textBoxDaliCommandsValueHex
            // 
            this.textBoxDaliCommandsValueHex.Location = new System.Drawing.Point(165, 60);
            this.textBoxDaliCommandsValueHex.MaxLength = 2;
            this.textBoxDaliCommandsValueHex.Name = "textBoxDaliCommandsValueHex";
            this.textBoxDaliCommandsValueHex.Size = new System.Drawing.Size(60, 20);
            this.textBoxDaliCommandsValueHex.Text = "0";
            this.textBoxDaliCommandsValueHex.TextChanged += new System.EventHandler(this.textBoxDaliCommandsValueHex_TextChanged);
            this.textBoxDaliCommandsValueHex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOnlyAcceptHexadecimalInput_KeyPress);
            // 
            // buttonDaliCommandsSend
            // 
            this.buttonDaliCommandsSend.Location = new System.Drawing.Point(10, 172);
            this.buttonDaliCommandsSend.Name = "buttonDaliCommandsSend";
            this.buttonDaliCommandsSend.Size = new System.Drawing.Size(100, 23);
            this.buttonDaliCommandsSend.Text = "Send";
            this.buttonDaliCommandsSend.Click += new System.EventHandler(this.buttonDaliCommandsSend_Click);
            // 
            // groupBoxDaliCommandsOutput
            // 
            this.groupBoxDaliCommandsOutput.Controls.Add(this.label9);
            this.groupBoxDaliCommandsOutput.Controls.Add(this.textBoxDaliCommandsSendDec);
            this.groupBoxDaliCommandsOutput.Controls.Add(this.label10);
            this.groupBoxDaliCommandsOutput.Controls.Add(this.textBoxDaliCommandsSendHex);
            this.groupBoxDaliCommandsOutput.Location = new System.Drawing.Point(10, 207);
            this.groupBoxDaliCommandsOutput.Name = "groupBoxDaliCommandsOutput";
            this.groupBoxDaliCommandsOutput.Size = new System.Drawing.Size(276, 80);
            this.groupBoxDaliCommandsOutput.Text = "Sent";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 33);
            this.label9.Name = "label9";
            this.label9.Text = "Dec";
            // 
            // textBoxDaliCommandsSendDec
            // 
            this.textBoxDaliCommandsSendDec.Location = new System.Drawing.Point(45, 30);
            this.textBoxDaliCommandsSendDec.Name = "textBoxDaliCommandsSendDec";
            this.textBoxDaliCommandsSendDec.Size = new System.Drawing.Size(80, 20);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(140, 33);
            this.label10.Name = "label10";
            this.label10.Text = "Hex";
            // 
            // textBoxDaliCommandsSendHex
            // 
            this.textBoxDaliCommandsSendHex.Location = new System.Drawing.Point(175, 30);
            this.textBoxDaliCommandsSendHex.Name = "textBoxDaliCommandsSendHex";
            this.textBoxDaliCommandsSendHex.Size = new System.Drawing.Size(80, 20);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxDaliCommandsResponse);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxDaliCommandsResponseDec);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBoxDaliCommandsResponseHex);
            this.groupBox1.Location = new System.Drawing.Point(300, 207);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 80);
            this.groupBox1.Text = "Response";
            // 
            // textBoxDaliCommandsResponse
            // 
            this.textBoxDaliCommandsResponse.Location = new System.Drawing.Point(10, 20);
            this.textBoxDaliCommandsResponse.Name = "textBoxDaliCommandsResponse";
            this.textBoxDaliCommandsResponse.Size = new System.Drawing.Size(266, 20);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 53);
            this.label1.Name = "label1";
            this.label1.Text = "Dec";
            // 
            // textBoxDaliCommandsResponseDec
            // 
            this.textBoxDaliCommandsResponseDec.Location = new System.Drawing.Point(45, 50);
            this.textBoxDaliCommandsResponseDec.Name = "textBoxDaliCommandsResponseDec";
            this.textBoxDaliCommandsResponseDec.Size = new System.Drawing.Size(60, 20);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(130, 53);
            this.label11.Name = "label11";
            this.label11.Text = "Hex";
            // 
            // textBoxDaliCommandsResponseHex
            // 
            this.textBoxDaliCommandsResponseHex.Location = new System.Drawing.Point(165, 50);
            this.textBoxDaliCommandsResponseHex.Name = "textBoxDaliCommandsResponseHex";
            this.textBoxDaliCommandsResponseHex.Size = new System.Drawing.Size(60, 20);
            // 
            // tabDevDiscovery
            // 
            this.tabDevDiscovery.Controls.Add(this.groupBox8);
            this.tabDevDiscovery.Controls.Add(this.groupBox9);
            this.tabDevDiscovery.Controls.Add(this.groupBox10);
            this.tabDevDiscovery.Name = "tabDevDiscovery";
            this.tabDevDiscovery.Text = "Device Discovery";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.buttonDiscover);
            this.groupBox8.Controls.Add(this.checkBoxNewInitialisation);
            this.groupBox8.Controls.Add(this.checkBoxRemove);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(596, 55);
            this.groupBox8.Text = "Discovery";
            // 
            // buttonDiscover
            // 
            this.buttonDiscover.Location = new System.Drawing.Point(10, 19);
            this.buttonDiscover.Name = "buttonDiscover";
            this.buttonDiscover.Size = new System.Drawing.Size(90, 23);
            this.buttonDiscover.Text = "Discover";
            this.buttonDiscover.Click += new System.EventHandler(this.buttonDiscover_Click);
            // 
            // checkBoxNewInitialisation
            // 
            this.checkBoxNewInitialisation.AutoSize = true;
            this.checkBoxNewInitialisation.Location = new System.Drawing.Point(115, 23);
            this.checkBoxNewInitialisation.Name = "checkBoxNewInitialisation";
            this.checkBoxNewInitialisation.Text = "New initialisation";
            // 
            // checkBoxRemove
            // 
            this.checkBoxRemove.AutoSize = true;
            this.checkBoxRemove.Location = new System.Drawing.Point(260, 23);
            this.checkBoxRemove.Name = "checkBoxRemove";
            this.checkBoxRemove.Text = "Remove gear not connected";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.dataGridView1);
            this.groupBox9.Location = new System.Drawing.Point(6, 67);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(596, 300);
            this.groupBox9.Text = "DALI devices";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAssignedAddress,
            this.ColumnRandomAddress,
            this.ColumnDevType,
            this.ColumnVersion,
            this.ColumnConnected});
            this.dataGridView1.Location = new System.Drawing.Point(10, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(576, 270);
            // 
            // ColumnAssignedAddress
            // 
            this.ColumnAssignedAddress.HeaderText = "Short address";
            this.ColumnAssignedAddress.Name = "ColumnAssignedAddress";
            this.ColumnAssignedAddress.Width = 90;
            // 
            // ColumnRandomAddress
            // 
            this.ColumnRandomAddress.HeaderText = "Random address";
            this.ColumnRandomAddress.Name = "ColumnRandomAddress";
            // 
            // ColumnDevType
            // 
            this.ColumnDevType.HeaderText = "Device type";
            this.ColumnDevType.Name = "ColumnDevType";
            this.ColumnDevType.Width = 180;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.HeaderText = "Version";
            this.ColumnVersion.Name = "ColumnVersion";
            this.ColumnVersion.Width = 70;
            // 
            // ColumnConnected
            // 
            this.ColumnConnected.HeaderText = "Connected";
            this.ColumnConnected.Name = "ColumnConnected";
            this.ColumnConnected.Width = 80;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.buttonClear);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.textBoxDaliDevices);
            this.groupBox10.Location = new System.Drawing.Point(6, 373);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(596, 58);
            this.groupBox10.Text = "Device list";
            // 
            // buttonClear
            // 
            this.buttonClear.Enabled = false;
            this.buttonClear.Location = new System.Drawing.Point(10, 21);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(100, 26);
            this.label12.Name = "label12";
            this.label12.Text = "Devices:";
            // 
            // textBoxDaliDevices
            // 
            this.textBoxDaliDevices.Location = new System.Drawing.Point(155, 23);
            this.textBoxDaliDevices.Name = "textBoxDaliDevices";
            this.textBoxDaliDevices.Size = new System.Drawing.Size(50, 20);
            this.textBoxDaliDevices.Text = "0";
            // 
            // tabContact
            // 
            this.tabContact.Controls.Add(this.label4);
            this.tabContact.Controls.Add(this.linkLabelOBSARIA);
            this.tabContact.Controls.Add(this.pictureBox1);
            this.tabContact.Name = "tabContact";
            this.tabContact.Text = "Contact";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 20);
            this.label4.Name = "label4";
            this.label4.Text = "DALI Master: USB HID adapter for DALI lighting control";
            // 
            // linkLabelOBSARIA
            // 
            this.linkLabelOBSARIA.AutoSize = true;
            this.linkLabelOBSARIA.Location = new System.Drawing.Point(20, 45);
            this.linkLabelOBSARIA.Name = "linkLabelOBSARIA";
            this.linkLabelOBSARIA.Text = "Web site";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(20, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 200);
            // 
            // timer_query_level
            // 
            this.timer_query_level.Interval = 1000;
            this.timer_query_level.Tick += new System.EventHandler(this.timer_query_level_Tick);
            // 
            // timerColorDemo
            // 
            this.timerColorDemo.Interval = 200;
            this.timerColorDemo.Tick += new System.EventHandler(this.timerColorDemo_Tick);
            // 
            // timerDiscovery
            // 
            this.timerDiscovery.Tick += new System.EventHandler(this.timerDiscovery_Tick);
            // 
            // DaliForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DaliForm";
            this.Text = "DALI Master";
            this.Load += new System.EventHandler(this.DaliForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageIntro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabMonitor.ResumeLayout(false);
            this.groupBoxDaliMasterID.ResumeLayout(false);
            this.groupBoxDaliMasterID.PerformLayout();
            this.groupBoxlstResults.ResumeLayout(false);
            this.groupBoxlstResults.PerformLayout();
            this.tabDali_ARC.ResumeLayout(false);
            this.groupBoxARCcommand.ResumeLayout(false);
            this.groupBoxARCcommand.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Addr_ARC1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Addr_ARC2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Addr_ARC3)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabDaliCmd.ResumeLayout(false);
            this.groupBoxDaliCommandsCmd.ResumeLayout(false);
            this.groupBoxDaliCommandsAddress.ResumeLayout(false);
            this.groupBoxDaliCommandsAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaliCommandAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaliCommandGroup)).EndInit();
            this.groupBoxDaliCommandDataValue.ResumeLayout(false);
            this.groupBoxDaliCommandDataValue.PerformLayout();
            this.groupBoxDaliCommandsOutput.ResumeLayout(false);
            this.groupBoxDaliCommandsOutput.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabDevDiscovery.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabContact.ResumeLayout(false);
            this.tabContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
