using System;
using System.Drawing;
using System.Windows.Forms;
using GenericHid;
using Xunit;

namespace DaliMaster.Tests
{
    /// <summary>
    /// What the main window does on the bus, run on the adapter stand-in.
    /// </summary>
    public class AdapterTests : IDisposable
    {
        StandIn standIn;
        DaliForm form;

        /// <summary>
        /// Starts the stand-in with the gear and opens the window on the tab, where its buttons can
        /// be clicked.
        /// </summary>
        void Open(string gear, string tab)
        {
            standIn = new StandIn(gear);
            form = FormDriver.Open();
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(tab);
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            standIn.Dispose();
        }

        T Get<T>(string name)
        {
            return FormDriver.Get<T>(form, name);
        }

        object[] Log()
        {
            return Get<ListBox>("lstResults").Items.Cast();
        }

        /// <summary>
        /// Calls FormDriver.Pump(100) at most 600 times while done is false. It returns quietly on
        /// timeout, so the assertion that follows is what fails.
        /// </summary>
        void PumpUntil(Func<bool> done)
        {
            for (int wait = 0; !done() && wait < 600; wait++)
            {
                FormDriver.Pump(100);
            }
        }

        /// <summary>
        /// Moves a level bar to the level, as a drag does.
        /// </summary>
        void Slide(string bar, int level)
        {
            VScrollBar scrollBar = Get<VScrollBar>(bar);
            scrollBar.Value = scrollBar.Maximum - level;
            FormDriver.Call(form, bar + "_Scroll", null, null);
        }

        [Fact]
        public void StartFindsTheAdapterAndAWrongProductIdDoesNot()
        {
            Open("", "tabMonitor");
            Assert.Equal(new object[] { "Device detected:", "  Vendor ID= 4cc", "  Product ID = 802" }, Log());
            Assert.Equal("DALI Master: detected", Get<ToolStripStatusLabel>("toolStripStatusLabel_HID").Text);

            // The found adapter's product ID is 802, so 0803 makes the search fail.
            Get<TextBox>("txtProductID").Text = "0803";
            Get<Button>("buttonFindDevice").PerformClick();
            Assert.Equal("Device not found.", Log()[Log().Length - 1]);
            Assert.Equal("DALI Master: not found", Get<ToolStripStatusLabel>("toolStripStatusLabel_HID").Text);
        }

        [Fact]
        public void CommandsTabSendsAndShowsTheAnswer()
        {
            Open("6@0 2@1", "tabDaliCmd");
            ComboBox commands = Get<ComboBox>("comboBoxDaliCmds");
            NumericUpDown address = Get<NumericUpDown>("numericUpDownDaliCommandAddress");
            Button send = Get<Button>("buttonDaliCommandsSend");
            // In DALI, short address 1 becomes address byte 2*1+1 = 0x03 and QUERY DEVICE TYPE is
            // command 153 = 0x99, which gives the expected "03 99".
            commands.SelectedIndex = commands.Items.IndexOf("QUERY DEVICE TYPE");
            address.Value = 1;
            send.PerformClick();
            Assert.Equal("03 99", Get<TextBox>("textBoxDaliCommandsSendHex").Text);
            Assert.Equal("OK", Get<TextBox>("textBoxDaliCommandsResponse").Text);
            Assert.Equal("2", Get<TextBox>("textBoxDaliCommandsResponseDec").Text);
            object[] log = Log();
            Assert.Equal(new object[] { " Output Report Data : 03 99 ", " Input  Report Data : 02 02 " }, new[] { log[log.Length - 2], log[log.Length - 1] });

            // A broadcast query gets answers from both gear at once, which the window reports as
            // an invalid answer.
            Get<RadioButton>("radioButtonDaliAddressBroadcast").Checked = true;
            send.PerformClick();
            Assert.Equal("Invalid Answer", Get<TextBox>("textBoxDaliCommandsResponse").Text);

            Get<RadioButton>("radioButtonDaliAddress").Checked = true;
            // No gear has address 5 in this gear string, so nothing replies.
            address.Value = 5;
            send.PerformClick();
            Assert.Equal("No Answer", Get<TextBox>("textBoxDaliCommandsResponse").Text);

            // TERMINATE waits for no reply. The timestamp box puts a time before the log line
            // checked by the pattern.
            commands.SelectedIndex = commands.Items.IndexOf("TERMINATE");
            Get<CheckBox>("checkBoxTimestamp").Checked = true;
            send.PerformClick();
            Assert.Matches(@"^\d\dh\d\dm\d\ds\d{3}ms : Output report \d+ has been written:$", (string)Log()[Log().Length - 2]);
            Assert.Equal("No Answer Expected", Get<TextBox>("textBoxDaliCommandsResponse").Text);
        }

        [Fact]
        public void ArcPowerLevelsReachTheGearAndQueryReadsThemBack()
        {
            Open("6@0 6@1 6@2", "tabDali_ARC");
            byte answer, status;
            // ADD TO GROUP 1 for the gear at short address 1.
            form.WriteToDali(0x03, 0x61, false, true, out answer, out status);
            Slide("vScrollBar_ARC_BC", 50);
            Slide("vScrollBar_ARC1", 100);
            Get<CheckBox>("checkBox_group_ARC2").Checked = true;
            // With the group box checked, level 200 goes to group 1, so it reaches only gear 1,
            // the one added above.
            Slide("vScrollBar_ARC2", 200);

            // Unchecked, the ARC2 query goes to a single address. The read-back shows gear 1 at
            // 200, gear 0 at 100 and gear 2 still at the broadcast level 50.
            Get<CheckBox>("checkBox_group_ARC2").Checked = false;
            Get<NumericUpDown>("numericUpDown_Addr_ARC3").Value = 0;
            Get<Button>("buttonQueryOnce").PerformClick();
            Assert.Equal("200", Get<TextBox>("textBoxValue_ARC2").Text);
            Assert.Equal("100", Get<TextBox>("textBoxValue_ARC3").Text);
            Get<NumericUpDown>("numericUpDown_Addr_ARC1").Value = 2;
            Get<Button>("buttonQueryOnce").PerformClick();
            Assert.Equal("50", Get<TextBox>("textBoxValue_ARC1").Text);
        }

        [Fact]
        public void ColourDemoLevelsAreReadBackFromTheGear()
        {
            Open("6@0 6@1 6@2", "tabDali_ARC");
            Button demo = Get<Button>("buttonDemoColors");
            demo.PerformClick();
            // The timer handler is called directly five times instead of waiting for the timer to
            // tick.
            for (int tick = 0; tick < 5; tick++)
            {
                FormDriver.Call(form, "timerColorDemo_Tick", null, null);
            }
            demo.PerformClick();
            Color shown = Get<PictureBox>("pictureBoxColor").BackColor;
            Assert.NotEqual(Color.FromArgb(254, 0, 0), shown);

            // Query reads the levels back from the gear, so the same colour shows only if the gear
            // holds the levels the demo last sent.
            Get<Button>("buttonQueryOnce").PerformClick();
            Assert.Equal(shown, Get<PictureBox>("pictureBoxColor").BackColor);
        }

        [Fact]
        public void DiscoveryAddressesNewGearAndMarksMissingGear()
        {
            Open("", "tabDevDiscovery");
            DataGridView grid = Get<DataGridView>("dataGridView1");
            Button discover = Get<Button>("buttonDiscover");
            // New initialisation gives every gear a fresh short address, so the three rows get
            // addresses 0 to 2.
            Get<CheckBox>("checkBoxNewInitialisation").Checked = true;
            discover.PerformClick();
            PumpUntil(() => discover.Enabled);
            Assert.Equal(3, grid.RowCount);
            for (int row = 0; row < 3; row++)
            {
                Assert.Equal(new object[] { row.ToString(), "LED module", "8", "yes" },
                    new[] { grid[0, row].Value, grid[2, row].Value, grid[3, row].Value, grid[4, row].Value });
                Assert.NotEqual("unknown", grid[1, row].Value);
            }

            standIn.Stop();
            PumpUntil(() => Array.IndexOf(Log(), "My device removed.") >= 0);
            // The new gear set drops address 1 and adds one gear with no address. Without new
            // initialisation, the old rows stay, row 1 is marked "no" and the new gear gets free
            // address 3.
            standIn.Start("6@0 6@2 8");
            Get<CheckBox>("checkBoxNewInitialisation").Checked = false;
            discover.PerformClick();
            PumpUntil(() => discover.Enabled);
            Assert.Equal(new object[] { "0", "1", "2", "3" }, new[] { grid[0, 0].Value, grid[0, 1].Value, grid[0, 2].Value, grid[0, 3].Value });
            Assert.Equal(new object[] { "yes", "no", "yes", "yes" }, new[] { grid[4, 0].Value, grid[4, 1].Value, grid[4, 2].Value, grid[4, 3].Value });
            Assert.Equal("Colour control", grid[2, 3].Value);

            // With removal checked, the row marked "no" is dropped, leaving addresses 0, 2 and 3.
            Get<CheckBox>("checkBoxRemove").Checked = true;
            discover.PerformClick();
            PumpUntil(() => discover.Enabled);
            Assert.Equal(new object[] { "0", "2", "3" }, new[] { grid[0, 0].Value, grid[0, 1].Value, grid[0, 2].Value });
        }

        [Fact]
        public void DiscoveryStopsWithTheErrorDialogWhenTheBusIsFull()
        {
            Open("6", "tabDevDiscovery");
            // DALI has 64 short addresses, 0 to 63. Filling all 64 places leaves none for the gear
            // found, which ends discovery with the error dialog.
            for (uint address = 0; address < 64; address++)
            {
                FormDriver.Call(form, "createNewPlaceInDeviceList", address);
            }
            Button discover = Get<Button>("buttonDiscover");
            // The dialog is closed by CloseDialogOf and returned, so the click does not block on
            // it and its label can be read.
            Form shown = FormDriver.CloseDialogOf(() =>
            {
                discover.PerformClick();
                PumpUntil(() => discover.Enabled);
            });
            Assert.Equal("Too many DALI devices on the bus. Discovery terminated.", FormDriver.Get<Label>(shown, "labelProduct").Text);
            Assert.Equal(64, Get<DataGridView>("dataGridView1").RowCount);
        }

        [Fact]
        public void RemovalAndArrivalOfTheAdapterAreLogged()
        {
            Open("", "tabMonitor");
            standIn.Stop();
            PumpUntil(() => Array.IndexOf(Log(), "My device removed.") >= 0);
            Assert.Equal("DALI Master: removed", Get<ToolStripStatusLabel>("toolStripStatusLabel_HID").Text);
            standIn.Start("");
            PumpUntil(() => Array.IndexOf(Log(), "My device attached.") >= 0);
            Assert.Equal("DALI Master: attached", Get<ToolStripStatusLabel>("toolStripStatusLabel_HID").Text);
        }
    }
}
