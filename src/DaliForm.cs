namespace GenericHid
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Drawing.Drawing2D;
    using Microsoft.Win32.SafeHandles;
    using System.IO;

    public partial class DaliForm :Form
    {
        private Form DialogAbout;
        private Form DialogErrorMsg;

        private Label labelProductID;
        private Label labelVendorID;
        private TextBox txtProductID;
        private TextBox txtVendorID;
        private Button buttonFindDevice;
        private GroupBox groupBoxDaliMasterID;
        private GroupBox groupBoxlstResults;
        private ListBox lstResults;
        private TabControl tabControl1;
        private TabPage tabMonitor;
        private TabPage tabDali_ARC;
        private Label label6;
        private Label label5;
        private VScrollBar vScrollBar_ARC1;
        private NumericUpDown numericUpDown_Addr_ARC1;
        private TextBox textBoxValue_ARC1;
        private Label label3;
        private Label label2;
        private TabPage tabContact;
        private Label label4;
        private LinkLabel linkLabelOBSARIA;
        private PictureBox pictureBox1;
        private CheckBox checkBox_group_ARC1;
        private CheckBox checkBox_group_ARC3;
        private CheckBox checkBox_group_ARC2;
        private VScrollBar vScrollBar_ARC_BC;
        private VScrollBar vScrollBar_ARC3;
        private VScrollBar vScrollBar_ARC2;
        private NumericUpDown numericUpDown_Addr_ARC3;
        private NumericUpDown numericUpDown_Addr_ARC2;
        private TextBox textBoxValue_ARC_BC;
        private TextBox textBoxValue_ARC3;
        private TextBox textBoxValue_ARC2;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel toolStripStatusLabel_HID;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can update controls
        /// directly, but a slow handler also stalls the form.
        /// </summary>
        private System.Windows.Forms.Timer timer_query_level;
        private CheckBox checkBox_Enable_Query;
        private Button buttonQueryOnce;
        private TabPage tabDaliCmd;
        private ComboBox comboBoxDaliCmds;
        private GroupBox groupBoxDaliCommandsAddress;
        private RadioButton radioButtonDaliAddress;
        private RadioButton radioButtonDaliAddressGroup;
        private RadioButton radioButtonDaliAddressBroadcast;
        private GroupBox groupBoxDaliCommandsCmd;
        private GroupBox groupBoxDaliCommandsOutput;
        private TextBox textBoxDaliCommandsSendDec;
        private Button buttonDaliCommandsSend;
        private Label label10;
        private Label label9;
        private TextBox textBoxDaliCommandsValueHex;
        private TextBox textBoxDaliCommandsValueDec;
        private GroupBox groupBox1;
        private TextBox textBoxDaliCommandsResponse;
        private NumericUpDown numericUpDownDaliCommandAddress;
        private NumericUpDown numericUpDownDaliCommandGroup;
        private TabPage tabPageIntro;
        private PictureBox pictureBox2;
        private Button ColorDial;
        private ColorDialog colorDialog1;
        private PictureBox pictureBoxColor;
        private GroupBox groupBox6;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private Button buttonDemoColors;
        private System.Windows.Forms.Timer timerColorDemo;
        private GroupBox groupBox7;
        private VScrollBar vScrollBarDemoSat;
        private TextBox textBoxDemoVal;
        private TextBox textBoxDemoSat;
        private VScrollBar vScrollBarDemoVal;
        private TextBox textBoxDemoStep;
        private VScrollBar vScrollBarDemoStep;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuItemHelp;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TabPage tabDevDiscovery;
        private GroupBox groupBox10;
        private GroupBox groupBox9;
        private GroupBox groupBox8;
        private GroupBox groupBoxDaliCommandDataValue;
        private HScrollBar hScrollBarDaliCommandsValue;
        private Label label8;
        private Label label7;
        private TextBox textBoxDaliCommandsSendHex;
        private TextBox textBoxDaliCommandsResponseHex;
        private Label label11;
        private TextBox textBoxDaliCommandsResponseDec;
        private Label label1;
        private Button buttonClear;
        private Button buttonDiscover;
        private System.Windows.Forms.Timer timerDiscovery;
        private DataGridView dataGridView1;
        private TextBox textBoxDaliDevices;
        private Label label12;
        private GroupBox groupBoxARCcommand;
        private CheckBox checkBoxTimestamp;
        private CheckBox checkBoxNewInitialisation;
        private Button buttonClearInfo;
        private DataGridViewTextBoxColumn ColumnAssignedAddress;
        private DataGridViewTextBoxColumn ColumnRandomAddress;
        private DataGridViewTextBoxColumn ColumnDevType;
        private DataGridViewTextBoxColumn ColumnVersion;
        private DataGridViewTextBoxColumn ColumnConnected;
        private CheckBox checkBoxRemove;
        private CheckBox checkBoxDAPC;
    private DaliForm FrmMy;

    private bool myDeviceDetected;
    private FileStream fileStreamDeviceData;
    /// <summary>
    /// This is null until the device has been opened.
    /// </summary>
    private SafeFileHandle hidHandle;
    private Hid MyHid;
    private string myDevicePathName;
    /// <summary>
    /// This is IntPtr.Zero until a device notification has been registered.
    /// </summary>
    private IntPtr deviceNotificationHandle;
    private string hidUsage;
    /// <summary>
    /// A new Stopwatch is not running. Elapsed stays zero until Start is called.
    /// </summary>
    private Stopwatch stopWatch = new Stopwatch();

    // A DeviceManagement object to help manage USB devices.
    //----------------------------------------------------------
    private DeviceManagement MyDeviceManagement = new DeviceManagement();

    /// <summary>
    /// The slot levels are bytes, so each stays within 0 to 255.
    /// </summary>
    byte Value_ARC1 = 0;
    byte Value_ARC2 = 0;
    byte Value_ARC3 = 0;
    /// <summary>
    /// Unlike the other three slots, the broadcast slot does not start at zero.
    /// </summary>
    byte Value_ARC_BC = 127;
    /// <summary>
    /// The three slots start on different addresses (0, 1 and 2), so by default they target
    /// separate devices.
    /// </summary>
    byte Address_ARC1 = 0;
    byte Address_ARC2 = 1;
    byte Address_ARC3 = 2;
    byte Address_ARC_BC = 7;
    /// <summary>
    /// Each of these flags starts false. There is one flag per slot.
    /// </summary>
    bool arc1_changed;
    bool arc2_changed;
    bool arc3_changed;

    /// <summary>
    /// Each of these flags starts false. There is one flag per slot, kept apart from the changed
    /// flags above.
    /// </summary>
    bool first_arc1_change;
    bool first_arc2_change;
    bool first_arc3_change;

    #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, so the managed designer
            // container must not be touched then. components stays null on a form whose designer
            // adds no non-control components, so the null check is required.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the window handle and the child controls are always released,
            // even when components is null.
            base.Dispose(disposing);
        }
        #endregion
    }
}
