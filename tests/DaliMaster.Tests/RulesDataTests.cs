/*
 * Checks DaliRulesData against the device catalogue: which rules resolve to command bytes and
 * become executable, how its Rules table and rule list stay in step through add, remove, delete
 * and an XML round trip, and how the rules and devices views bind DataGridViews. Test
 * parallelization is turned off for the whole assembly, because the tests share process-wide
 * state: the HID_DEVICE_DIR variable, Program.Comm and the static scheduler.
 */
using System.Collections.Generic;
using System.Data;
using GenericHid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaliMaster.Tests
{
    public class RulesDataTests
    {
        /// <summary>
        /// A new DaliDeviceData for each call, so every caller gets its own DataSet. The relative
        /// file name is resolved against the current directory.
        /// </summary>
        internal static DataSet Catalogue()
        {
            DaliDeviceData data = new DaliDeviceData();
            data.UpdateFromXML("DaliDevices.xml");
            return data.GetDataSet();
        }

        static RuleEntry Rule(string eventName, string actionName)
        {
            // Only names and addresses are set here. Bytes and the executable flag are left for
            // DaliRulesData to fill in from the catalogue.
            return new RuleEntry { ruleName = "r", pollInterval = 100, eventAddr = 1, eventName = eventName,
                actionName = actionName, addrType = AddrTypes.ShortAddr, actionAddr = 2 };
        }

        [Fact]
        public void RulesFromCatalogueAreExecutableWithTheirBytesAndUnresolvedOnesAreNot()
        {
            DaliRulesData rules = new DaliRulesData(Catalogue());
            RuleEntry group = Rule("Actual level", "Recall max level grp: 1");
            group.addrType = AddrTypes.Group;
            // "No such event" has no catalogue entry, so that rule cannot resolve.
            rules.UpdateFromList(new List<RuleEntry> { Rule("Level above 100", "Recall max level"), Rule("No such event", "Off"), group });
            DataTable table = rules.GetDataSet().Tables["Rules"];
            // An empty row added straight to the table becomes list[3] once updateInternalList
            // rebuilds the list from the table.
            table.Rows.Add(table.NewRow());
            rules.updateInternalList();

            List<RuleEntry> list = rules.GetRulesList();
            Assert.True(list[0].executable);
            Assert.Equal(0xA0, list[0].eventCmd);
            Assert.True(list[0].eventConditional);
            Assert.Equal(CondTypes.IsGreater, list[0].condType);
            // Condition type and value come from the catalogue event, for example IsGreater 100
            // for "Level above 100".
            Assert.Equal(100, list[0].condValue);
            Assert.Equal(0x05, list[0].actionCmd);
            Assert.False(list[1].executable);
            // The group action resolves like a short-address one, to the same command byte 0x05.
            Assert.True(list[2].executable);
            Assert.Equal(0x05, list[2].actionCmd);
            Assert.False(list[3].executable);
        }

        [Fact]
        public void TableAndRuleListStayInStep()
        {
            DaliRulesData rules = new DaliRulesData(Catalogue());
            rules.UpdateFromList(new List<RuleEntry> { Rule("Actual level", "Set level") });
            // UpdateFromList replaces the rules and AppendFromList adds after them, so the order
            // is Set level, then Off.
            rules.AppendFromList(new List<RuleEntry> { Rule("Actual level", "Off") });
            Assert.Equal(new[] { "Set level", "Off" }, rules.GetRulesList().ConvertAll(r => r.actionName));
            rules.RemoveRule(0);
            Assert.Equal("Off", Assert.Single(rules.GetRulesList()).actionName);

            string path = System.IO.Path.GetTempFileName();
            // Writing the schema keeps column types, so the reload rebuilds the same rule.
            rules.GetDataSet().WriteXml(path, XmlWriteMode.WriteSchema);
            DaliRulesData loaded = new DaliRulesData(Catalogue());
            loaded.UpdateFromXML(path);
            RuleEntry rule = Assert.Single(loaded.GetRulesList());
            Assert.True(rule.executable);
            Assert.Equal(AddrTypes.ShortAddr, rule.addrType);

            System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView();
            new DaliRulesView(grid).UpdateWithDataSet(loaded.GetDataSet());
            // The grid is bound to the Rules table itself, not to a copy.
            Assert.Same(loaded.GetDataSet().Tables["Rules"], grid.DataSource);

            // Rows a caller has accepted, removed by RemoveRule or deleted in the grid.
            loaded.AppendFromList(new List<RuleEntry> { Rule("Actual level", "Set level") });
            // AcceptChanges turns the rows from Added to Unchanged. Deleting such rows only marks
            // them Deleted, and the list must still leave them out.
            loaded.GetDataSet().AcceptChanges();
            loaded.RemoveRule(0);
            loaded.RemoveRule(0);
            Assert.Empty(loaded.GetRulesList());
            loaded.UpdateFromXML(path);
            loaded.GetDataSet().AcceptChanges();
            // Deleting through DefaultView is what a row delete in the grid does.
            loaded.GetDataSet().Tables["Rules"].DefaultView.Delete(0);
            loaded.updateInternalList();
            Assert.Empty(loaded.GetRulesList());
        }

        [Fact]
        public void DevicesViewFiltersEventsAndActionsToOneDevice()
        {
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            System.Windows.Forms.DataGridView[] grids = { new System.Windows.Forms.DataGridView(), new System.Windows.Forms.DataGridView(), new System.Windows.Forms.DataGridView() };
            // The grids sit on a shown form so that they have a binding context and build their
            // rows.
            form.Controls.AddRange(grids);
            form.Show();
            DaliDevicesView view = new DaliDevicesView(grids[0], grids[1], grids[2]);
            view.UpdateWithDataSet(Catalogue());
            view.SetViewToDevice(3);
            // The -1 leaves out the empty new-row line that a DataGridView shows by default.
            Assert.Equal(4, grids[0].Rows.Count - 1);
            Assert.Equal(4, grids[1].Rows.Count - 1);
            Assert.Equal("Off grp: 0", grids[1].Rows[0].Cells["Name"].Value);
            // Device 3 has no rows in the third grid.
            Assert.Equal(0, grids[2].Rows.Count - 1);
            form.Close();
        }
    }
}
