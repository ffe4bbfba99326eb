/*
 * Holds the main DALI window's state: its Windows Forms controls, the USB HID connection to a DALI
 * master, three ARC channels plus a broadcast channel, the fields of a discovery state machine,
 * and a static table describing every DALI command the window can send. Each command has one entry
 * in the table, which records the address byte, command code and flags that decide how a frame is
 * built and whether a reply is awaited. The constructor only builds the controls, and Dispose
 * releases the component container before handing off to the base form.
 */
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
        /// <summary>
        /// Controls for the first ARC channel; the second, third and broadcast channels follow the
        /// same scroll bar, address selector, value box and group check box pattern, declared
        /// further down.
        /// </summary>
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
        /// Three timers are declared: this one, timerColorDemo and timerDiscovery. Each one sits
        /// idle until something enables it.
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

    /// <summary>
    /// Starts false; it marks whether a matching HID device has been found.
    /// </summary>
    private bool myDeviceDetected;
    /// <summary>
    /// The stream and the SafeFileHandle refer to the open device. The SafeFileHandle releases its
    /// operating-system handle when it is disposed or finalized.
    /// </summary>
    private FileStream fileStreamDeviceData;
    private SafeFileHandle hidHandle;
    private Hid MyHid;
    private string myDevicePathName;
    /// <summary>
    /// A raw IntPtr, unlike hidHandle. The garbage collector never releases what it points to.
    /// </summary>
    private IntPtr deviceNotificationHandle;
    private string hidUsage;
    /// <summary>
    /// Created at construction but not running, because a new Stopwatch stays stopped until Start
    /// is called.
    /// </summary>
    private Stopwatch stopWatch = new Stopwatch();

    // A DeviceManagement object to help manage USB devices.
    //----------------------------------------------------------
    private DeviceManagement MyDeviceManagement = new DeviceManagement();

    /// <summary>
    /// Starting values: the three channels begin at level 0 on short addresses 0, 1 and 2, and the
    /// broadcast channel begins at level 127 with address byte 7. Every one is a byte, so any value
    /// is limited to 0 through 255.
    /// </summary>
    byte Value_ARC1 = 0;
    byte Value_ARC2 = 0;
    byte Value_ARC3 = 0;
    byte Value_ARC_BC = 127;
    byte Address_ARC1 = 0;
    byte Address_ARC2 = 1;
    byte Address_ARC3 = 2;
    byte Address_ARC_BC = 7;
    /// <summary>
    /// These change flags and the first-change flags below all start false.
    /// </summary>
    bool arc1_changed;
    bool arc2_changed;
    bool arc3_changed;

    bool first_arc1_change;
    bool first_arc2_change;
    bool first_arc3_change;

    /// <summary>
    /// Stays null unless something assigns it. Dispose checks for null before using it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The report buffers start as null. They must be allocated before any read or write uses them.
    /// </summary>
    private byte[] inputReportBuffer;
    private byte[] outputReportBuffer;
    private int dali_msg_count;
    private int hue360;

    /// <summary>
    /// The discovery state machine begins in DISCOVERY_IDLE.
    /// </summary>
    private discovery_state discoveryState = discovery_state.DISCOVERY_IDLE;
    private int discoveryGroupAddress;
    /// <summary>
    /// Search addresses are 24-bit; Upper may hold 0x1000000, one past the largest.
    /// </summary>
    private uint discoverySearchAddrCurrent;
    /// <summary>
    /// The new, upper and lower bounds use uint, as the current address does. Upper can reach
    /// 0x1000000, which is 16,777,216 and one more than the largest 24-bit value 0xFFFFFF, so a
    /// 24-bit type could not hold it.
    /// </summary>
    private uint discoverySearchAddrNew;
    private uint discoverySearchAddrUpper;
    private uint discoverySearchAddrLower;
    /// <summary>
    /// A single byte, so any address stored here is limited to 0 through 255.
    /// </summary>
    private byte dev_addr;

    /// <summary>
    /// Eleven states, numbered 0 through 10 in declaration order. Reordering them changes the
    /// number behind each state.
    /// </summary>
    private enum discovery_state
    {
        DISCOVERY_IDLE,
        DISCOVERY_START,
        DISCOVERY_TERMINATE,
        DISCOVERY_INITIALISE,
        DISCOVERY_RESET_DTR,
        DISCOVERY_STORE_DTR_AS_SHORT_ADDRESS,
        DISCOVERY_REMOVE_FROM_GROUP,
        DISCOVERY_SEARCH_ADDR,
        DISCOVERY_PROGRAM_SHORT_ADDRESS,
        DISCOVERY_GET_INFO,
        DISCOVERY_STOP
    }

    /// <summary>
    /// Thirty-one members, numbered 0 through 30. The daliCmd table lists its entries in exactly
    /// this order, so for every n, daliCmd[(int)n].daliCommandNumber equals n. Adding, removing or
    /// reordering a member without changing the table the same way breaks that match.
    /// </summary>
    private enum dali_cmd_number
    {
        DALI_CMD_TERMINATE,
        DALI_CMD_DATA_TRANSFER_REGISTER_DTR,
        DALI_CMD_INITIALISE,
        DALI_CMD_RANDOMISE,
        DALI_CMD_SEARCH_ADDR_H,
        DALI_CMD_SEARCH_ADDR_M,
        DALI_CMD_SEARCH_ADDR_L,
        DALI_CMD_COMPARE,
        DALI_CMD_WITHDRAW,
        DALI_CMD_PROGRAM_SHORT_ADDRESS,
        DALI_CMD_QUERY_SHORT_ADDRESS,
        DALI_CMD_QUERY_CONTROL_GEAR,
        DALI_CMD_QUERY_DEVICE_TYPE,
        DALI_CMD_QUERY_VERSION_NUMBER,
        DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS,
        /// <summary>
        /// REMOVE_FROM_GROUP_0 has the value 15, and group k has 15 + k. In the table, group k's
        /// command code is 0x70 + k, so group 10 maps to 0x7A.
        /// </summary>
        DALI_CMD_REMOVE_FROM_GROUP_0,
        DALI_CMD_REMOVE_FROM_GROUP_1,
        DALI_CMD_REMOVE_FROM_GROUP_2,
        DALI_CMD_REMOVE_FROM_GROUP_3,
        DALI_CMD_REMOVE_FROM_GROUP_4,
        DALI_CMD_REMOVE_FROM_GROUP_5,
        DALI_CMD_REMOVE_FROM_GROUP_6,
        DALI_CMD_REMOVE_FROM_GROUP_7,
        DALI_CMD_REMOVE_FROM_GROUP_8,
        DALI_CMD_REMOVE_FROM_GROUP_9,
        DALI_CMD_REMOVE_FROM_GROUP_10,
        DALI_CMD_REMOVE_FROM_GROUP_11,
        DALI_CMD_REMOVE_FROM_GROUP_12,
        DALI_CMD_REMOVE_FROM_GROUP_13,
        DALI_CMD_REMOVE_FROM_GROUP_14,
        DALI_CMD_REMOVE_FROM_GROUP_15
    }

    /// <summary>
    /// A value type. Reading an entry out of daliCmd copies all seven fields, so changing the copy
    /// leaves the table unchanged.
    /// </summary>
    private struct dali_cmd
    {
        public string daliCommandName;
        public dali_cmd_number daliCommandNumber;
        /// <summary>
        /// For the special commands, this is the command's own address byte, from 0xA1 through
        /// 0xBB. Every entry with daliNeedsAddressing set has 0x01 here instead.
        /// </summary>
        public byte daliCommandAddr;
        public byte daliCommandCode;
        /// <summary>
        /// True in five table entries: COMPARE, QUERY SHORT ADDRESS, and the three QUERY commands
        /// that need addressing.
        /// </summary>
        public bool daliExpectedResponse;
        /// <summary>
        /// True in twenty entries: the three addressed QUERY commands, STORE DTR AS SHORT ADDRESS
        /// and the sixteen REMOVE FROM GROUP commands. Every one of them has address byte 0x01.
        /// </summary>
        public bool daliNeedsAddressing;
        /// <summary>
        /// True in six entries: DTR, INITIALISE, the three SEARCHADDR commands and PROGRAM SHORT
        /// ADDRESS. None of these needs addressing.
        /// </summary>
        public bool daliNeedsValue;

        /// <summary>
        /// The parameters are positional and three of them are bool, in the order expectedResponse,
        /// needsAddressing, needsValue. Swapping two of them in a table entry still compiles but
        /// silently changes how that command is handled.
        /// </summary>
        public dali_cmd(string name, dali_cmd_number number, byte addr, byte code, bool expectedResponse, bool needsAddressing, bool needsValue)
        {
            daliCommandName = name;
            daliCommandNumber = number;
            daliCommandAddr = addr;
            daliCommandCode = code;
            daliExpectedResponse = expectedResponse;
            daliNeedsAddressing = needsAddressing;
            daliNeedsValue = needsValue;
        }
    }

    /// <summary>
    /// Special commands carry their own address byte and take the value as data; addressed
    /// commands have 0x01 there, and the short address, group or broadcast is ORed in.
    /// </summary>
    private static readonly dali_cmd[] daliCmd =
    {
        new dali_cmd("TERMINATE", dali_cmd_number.DALI_CMD_TERMINATE, 0xA1, 0x00, false, false, false),
        new dali_cmd("DATA TRANSFER REGISTER (DTR)", dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, 0xA3, 0x00, false, false, true),
        new dali_cmd("INITIALISE", dali_cmd_number.DALI_CMD_INITIALISE, 0xA5, 0x00, false, false, true),
        new dali_cmd("RANDOMISE", dali_cmd_number.DALI_CMD_RANDOMISE, 0xA7, 0x00, false, false, false),
        new dali_cmd("SEARCHADDRH", dali_cmd_number.DALI_CMD_SEARCH_ADDR_H, 0xB1, 0x00, false, false, true),
        new dali_cmd("SEARCHADDRM", dali_cmd_number.DALI_CMD_SEARCH_ADDR_M, 0xB3, 0x00, false, false, true),
        new dali_cmd("SEARCHADDRL", dali_cmd_number.DALI_CMD_SEARCH_ADDR_L, 0xB5, 0x00, false, false, true),
        new dali_cmd("COMPARE", dali_cmd_number.DALI_CMD_COMPARE, 0xA9, 0x00, true, false, false),
        new dali_cmd("WITHDRAW", dali_cmd_number.DALI_CMD_WITHDRAW, 0xAB, 0x00, false, false, false),
        new dali_cmd("PROGRAM SHORT ADDRESS", dali_cmd_number.DALI_CMD_PROGRAM_SHORT_ADDRESS, 0xB7, 0x00, false, false, true),
        new dali_cmd("QUERY SHORT ADDRESS", dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS, 0xBB, 0x00, true, false, false),
        new dali_cmd("QUERY CONTROL GEAR", dali_cmd_number.DALI_CMD_QUERY_CONTROL_GEAR, 0x01, 0x91, true, true, false),
        new dali_cmd("QUERY DEVICE TYPE", dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, 0x01, 0x99, true, true, false),
        new dali_cmd("QUERY VERSION NUMBER", dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER, 0x01, 0x97, true, true, false),
        new dali_cmd("STORE DTR AS SHORT ADDRESS", dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS, 0x01, 0x80, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 0", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_0, 0x01, 0x70, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 1", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_1, 0x01, 0x71, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 2", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_2, 0x01, 0x72, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 3", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_3, 0x01, 0x73, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 4", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_4, 0x01, 0x74, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 5", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_5, 0x01, 0x75, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 6", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_6, 0x01, 0x76, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 7", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_7, 0x01, 0x77, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 8", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_8, 0x01, 0x78, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 9", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_9, 0x01, 0x79, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 10", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_10, 0x01, 0x7A, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 11", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_11, 0x01, 0x7B, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 12", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_12, 0x01, 0x7C, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 13", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_13, 0x01, 0x7D, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 14", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_14, 0x01, 0x7E, false, true, false),
        new dali_cmd("REMOVE FROM GROUP 15", dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_15, 0x01, 0x7F, false, true, false)
    };

        /// <summary>
        /// Field initializers such as stopWatch and MyDeviceManagement have already run before this
        /// body starts. Every other field keeps its default value or the value it was given at its
        /// declaration.
        /// </summary>
        public DaliForm()
        {
            // Creates and lays out the controls. No control field should be used before this call.
            InitializeComponent();
        }

    #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization, and
            // only if it was ever created.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            // Runs last so that the base form releases its own resources after the container.
            base.Dispose(disposing);
        }
        #endregion
    }
}
