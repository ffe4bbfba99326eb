/*
 * Checks the main window when no adapter is present. Each test points HID_DEVICE_DIR at a fresh
 * empty temp folder, opens the form through FormDriver, then reads and sets private controls by
 * field name and asserts what they show. xUnit makes a new instance for each test and calls
 * Dispose afterwards, which deletes the folder again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GenericHid;
using Xunit;

namespace DaliMaster.Tests
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix gives every test instance its own folder. Each test here calls
        /// OpenWithoutAdapter, which creates the folder that Dispose removes.
        /// </summary>
        string folder = Path.Combine(Path.GetTempPath(), "hid-none-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Recursive delete, so anything written into the folder goes too.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Opens the main window with an empty device folder, so no adapter is found.
        /// </summary>
        DaliForm OpenWithoutAdapter()
        {
            Directory.CreateDirectory(folder);
            // The variable is process-wide and must be set before FormDriver.Open, because Open's
            // Show and pump run the Load handler.
            Environment.SetEnvironmentVariable("HID_DEVICE_DIR", folder);
            return FormDriver.Open();
        }

        [Fact]
        public void OpensWithNoAdapterAndSaysSo()
        {
            DaliForm form = OpenWithoutAdapter();
            // Items.Cast is FormDriver's extension, which copies the collection into an array that
            // Assert.Contains can search.
            Assert.Contains("Device not found.", FormDriver.Get<ListBox>(form, "lstResults").Items.Cast());
            Assert.Equal("DALI Master: not found", FormDriver.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_HID").Text);
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void DaliCommandsTabEnablesAndKeepsTheValueInStep()
        {
            DaliForm form = OpenWithoutAdapter();
            FormDriver.Get<TabControl>(form, "tabControl1").SelectedTab = FormDriver.Get<TabPage>(form, "tabDaliCmd");
            ComboBox commands = FormDriver.Get<ComboBox>(form, "comboBoxDaliCmds");
            GroupBox address = FormDriver.Get<GroupBox>(form, "groupBoxDaliCommandsAddress");
            GroupBox value = FormDriver.Get<GroupBox>(form, "groupBoxDaliCommandDataValue");

            // Picks the entry by its text. IndexOf gives -1 for missing text, which would clear
            // the selection instead.
            commands.SelectedIndex = commands.Items.IndexOf("DATA TRANSFER REGISTER (DTR)");
            Assert.False(address.Enabled);
            Assert.True(value.Enabled);
            FormDriver.Get<TextBox>(form, "textBoxDaliCommandsValueDec").Text = "200";
            // Typing 200 in the decimal box is expected to update the hex box (0xC8) and the
            // scroll bar as well.
            Assert.Equal("C8", FormDriver.Get<TextBox>(form, "textBoxDaliCommandsValueHex").Text);
            Assert.Equal(200, FormDriver.Get<HScrollBar>(form, "hScrollBarDaliCommandsValue").Value);

            commands.SelectedIndex = commands.Items.IndexOf("QUERY CONTROL GEAR");
            Assert.True(address.Enabled);
            Assert.False(value.Enabled);
            // Choosing group addressing should enable only the group number and disable the short
            // address.
            FormDriver.Get<RadioButton>(form, "radioButtonDaliAddressGroup").Checked = true;
            Assert.True(FormDriver.Get<NumericUpDown>(form, "numericUpDownDaliCommandGroup").Enabled);
            Assert.False(FormDriver.Get<NumericUpDown>(form, "numericUpDownDaliCommandAddress").Enabled);
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void ClearEmptiesTheLogAndDisablesItself()
        {
            DaliForm form = OpenWithoutAdapter();
            FormDriver.Get<TabControl>(form, "tabControl1").SelectedTab = FormDriver.Get<TabPage>(form, "tabMonitor");
            // Lets the tab change be processed before the button's state is read. The button
            // starts enabled because the log already holds the not-found message.
            FormDriver.Pump(50);
            Button clear = FormDriver.Get<Button>(form, "buttonClearInfo");
            Assert.True(clear.Enabled);
            // PerformClick runs the Click handler at once, so the checks below see its result.
            clear.PerformClick();
            Assert.Empty(FormDriver.Get<ListBox>(form, "lstResults").Items);
            Assert.False(clear.Enabled);
            form.Close();
            form.Dispose();
        }
    }
}
