using System.Collections.Generic;
using System.Data;
using GenericHid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaliMaster.Tests
{
    public class RulesDataTests
    {
        internal static DataSet Catalogue()
        {
            DaliDeviceData data = new DaliDeviceData();
            data.UpdateFromXML("DaliDevices.xml");
            return data.GetDataSet();
        }

        static RuleEntry Rule(string eventName, string actionName)
        {
            return new RuleEntry { ruleName = "r", pollInterval = 100, eventAddr = 1, eventName = eventName,
                actionName = actionName, addrType = AddrTypes.ShortAddr, actionAddr = 2 };
        }

        [Fact]
        public void RuleFromCatalogueIsExecutableWithItsBytesAndUnknownEventIsNot()
        {
            DaliRulesData rules = new DaliRulesData(Catalogue());
            rules.UpdateFromList(new List<RuleEntry> { Rule("Level above 100", "Recall max level"), Rule("No such event", "Off") });

            List<RuleEntry> list = rules.GetRulesList();
            Assert.True(list[0].executable);
            Assert.Equal(0xA0, list[0].eventCmd);
            Assert.True(list[0].eventConditional);
            Assert.Equal(CondTypes.IsGreater, list[0].condType);
            Assert.Equal(100, list[0].condValue);
            Assert.Equal(0x05, list[0].actionCmd);
            Assert.False(list[1].executable);
        }
    }
}
