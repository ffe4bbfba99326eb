/*
 * Drives the rule editor dialog against the device catalogue from DaliDevices.xml. Each test gives
 * the dialog its own rules list, which OK is expected to append to. Controls are reached by
 * private field name. Choose imitates a double-click by selecting an entry and invoking the list's
 * handler directly. AssembleRuleEntry is called by reflection so that its validation messages can
 * be read one by one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GenericHid;
using Xunit;

namespace DaliMaster.Tests
{
    public class RuleAddEditTests
    {
        /// <summary>
        /// A new list for each test instance, so every test starts with no rules.
        /// </summary>
        List<RuleEntry> rules = new List<RuleEntry>();

        RuleAddEdit Open()
        {
            RuleAddEdit dialog = new RuleAddEdit(RulesDataTests.Catalogue(), rules);
            dialog.Show();
            FormDriver.Pump(50);
            return dialog;
        }

        static void Choose(RuleAddEdit dialog, string list, int index)
        {
            FormDriver.Get<ListBox>(dialog, list).SelectedIndex = index;
            // The handler name is built from the list's field name, and sender and EventArgs are
            // passed as null.
            FormDriver.Call(dialog, list + "_DoubleClick", null, null);
        }

        [Fact]
        public void OkAddsTheChosenRuleWithTheCatalogueBytes()
        {
            RuleAddEdit dialog = Open();
            // The catalogue's events are listed in this order, so index 1 below is "Level above
            // 100".
            Assert.Equal(new object[] { "Actual level", "Level above 100" }, FormDriver.Get<ListBox>(dialog, "EventNames").Items.Cast());
            FormDriver.Get<TextBox>(dialog, "RuleNameTextBox").Text = "follow";
            FormDriver.Get<RadioButton>(dialog, "SRadioBtn").Checked = true;
            // Entered as 2 and expected to be stored as 2000 below.
            FormDriver.Get<NumericUpDown>(dialog, "PollIntervalNum").Value = 2;
            Choose(dialog, "EventNames", 1);
            Choose(dialog, "ActionNames", 2);
            FormDriver.Get<Button>(dialog, "RuleOk").PerformClick();

            // Fails unless OK added exactly one rule.
            RuleEntry rule = Assert.Single(rules);
            Assert.True(rule.executable);
            Assert.Equal(2000, rule.pollInterval);
            Assert.Equal("Level above 100", rule.eventName);
            // Command byte and condition come from the chosen catalogue event, not from the
            // dialog.
            Assert.Equal(0xA0, rule.eventCmd);
            Assert.Equal(CondTypes.IsGreater, rule.condType);
            Assert.Equal("Set level", rule.actionName);
            Assert.True(rule.directArcCtrl && rule.actionPassValue);
            Assert.Equal(AddrTypes.ShortAddr, rule.addrType);
            // The short address number is left as it is, and the rule is expected to carry address
            // 1.
            Assert.Equal(1, rule.actionAddr);
            // A valid OK is expected to close and dispose the dialog.
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void GroupListsOnlyItsActionsAndBroadcastListsAll()
        {
            RuleAddEdit dialog = Open();
            ListBox actions = FormDriver.Get<ListBox>(dialog, "ActionNames");
            FormDriver.Get<RadioButton>(dialog, "GroupRadioBtn").Checked = true;
            FormDriver.Get<NumericUpDown>(dialog, "ActionGroupNum").Value = 1;
            // With group 1 chosen, only the catalogue actions for that group are offered.
            Assert.Equal(new object[] { "Off grp: 1", "Recall max level grp: 1" }, actions.Items.Cast());
            Choose(dialog, "ActionNames", 0);
            FormDriver.Get<TextBox>(dialog, "RuleNameTextBox").Text = "group";
            Choose(dialog, "EventNames", 0);
            FormDriver.Get<Button>(dialog, "RuleOk").PerformClick();
            Assert.Equal("Off grp: 1", rules[0].actionName);
            Assert.Equal(AddrTypes.Group, rules[0].addrType);

            // The second dialog shares the same list, which already holds the group rule.
            dialog = Open();
            FormDriver.Get<RadioButton>(dialog, "BroadcastRadioBtn").Checked = true;
            // Broadcast lists all four actions.
            Assert.Equal(4, FormDriver.Get<ListBox>(dialog, "ActionNames").Items.Count);
            dialog.Close();
        }

        [Fact]
        public void OkShowsWhatIsMissingAndLeavesTheListUnchanged()
        {
            RuleAddEdit dialog = Open();
            FormDriver.Get<TextBox>(dialog, "RuleNameTextBox").Text = "";
            // Reflection writes the method's out parameter back into args[1], which is where each
            // message is read from.
            object[] args = { new RuleEntry(), null };
            // The OK click opens a message box. CloseDialogOf closes it and returns it, so its
            // caption can be checked.
            Form shown = FormDriver.CloseDialogOf(FormDriver.Get<Button>(dialog, "RuleOk").PerformClick);
            Assert.Equal("Error in user input", shown.Text);
            Assert.Empty(rules);

            // The checks below show the order of validation: name first, then event, then action.
            FormDriver.Call(dialog, "AssembleRuleEntry", args);
            Assert.Equal("Rule Name must not be empty", args[1]);
            FormDriver.Get<TextBox>(dialog, "RuleNameTextBox").Text = "r";
            FormDriver.Call(dialog, "AssembleRuleEntry", args);
            Assert.Equal("Select an Event first", args[1]);
            Choose(dialog, "EventNames", 0);
            FormDriver.Call(dialog, "AssembleRuleEntry", args);
            Assert.Equal("Select an Action first", args[1]);
            Choose(dialog, "ActionNames", 0);
            // Changing the address after choosing an action is expected to drop that choice, so
            // the same message comes back.
            FormDriver.Get<NumericUpDown>(dialog, "ActionAddrNum").Value = 2;
            FormDriver.Call(dialog, "AssembleRuleEntry", args);
            Assert.Equal("Select an Action first", args[1]);
            dialog.Close();
        }
    }
}
