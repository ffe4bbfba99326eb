using System;
using System.Collections.Generic;
using GenericHid;
using Xunit;

namespace DaliMaster.Tests
{
    public class SchedulerTests : IDisposable
    {
        /// <summary>
        /// Must come before the form, since it sets HID_DEVICE_DIR and waits for the device file.
        /// </summary>
        StandIn standIn = new StandIn("6@0 6@1");
        DaliForm form = FormDriver.Open();

        public void Dispose()
        {
            RulesExecuting.Scheduler.Stop();
            RulesExecuting.Scheduler.ClearRules();
            form.Close();
            form.Dispose();
            standIn.Dispose();
        }

        /// <summary>
        /// Sets the level of the gear at the short address and returns what it reads back.
        /// </summary>
        byte Level(int shortAddress, int level = -1)
        {
            byte answer, status;
            // A DALI address byte with the low bit clear carries a direct level. Short address 1
            // gives 0x02.
            if (level >= 0) form.WriteToDali((byte)(shortAddress << 1), (byte)level, false, true, out answer, out status);
            // With the low bit set, 0xA0 is the query for the actual level. Short address 1 gives
            // 0x03.
            form.WriteToDali((byte)(shortAddress << 1 | 1), 0xA0, true, true, out answer, out status);
            return answer;
        }

        /// <summary>
        /// Runs one rule from the catalogue, event at gear 0 unless given and action to gear 1, for a while.
        /// </summary>
        void RunRule(string eventName, string actionName, Action whileRunning = null, byte eventAddr = 0)
        {
            DaliRulesData rules = new DaliRulesData(RulesDataTests.Catalogue());
            rules.UpdateFromList(new List<RuleEntry> { new RuleEntry { ruleName = "r", pollInterval = 50, eventAddr = eventAddr,
                eventName = eventName, actionName = actionName, addrType = AddrTypes.ShortAddr, actionAddr = 1 } });
            // The rule comes from GetRulesList, so its bytes are already resolved from the
            // catalogue.
            RulesExecuting.Scheduler.AddRule(rules.GetRulesList()[0]);
            RulesExecuting.Scheduler.Run();
            if (whileRunning != null) whileRunning();
            // With a 50 ms poll interval, 600 ms allows about a dozen polls.
            FormDriver.Pump(600);
            RulesExecuting.Scheduler.Stop();
            RulesExecuting.Scheduler.ClearRules();
        }

        [Fact]
        public void RuleMakesGearOneFollowGearZeroUntilStopped()
        {
            Level(0, 120);
            RunRule("Actual level", "Set level", () =>
            {
                // While the scheduler runs, adding or clearing rules is expected to throw.
                Assert.ThrowsAny<Exception>(() => RulesExecuting.Scheduler.AddRule(new RuleEntry()));
                Assert.ThrowsAny<Exception>(() => RulesExecuting.Scheduler.ClearRules());
            });
            Assert.Equal(120, Level(1));
            // After Stop, a change to gear 0 must no longer reach gear 1.
            Level(0, 30);
            FormDriver.Pump(300);
            Assert.Equal(120, Level(1));
        }

        [Fact]
        public void RuleActsOnlyOnAnAnswerThatMeetsItsCondition()
        {
            Level(0, 100);
            Level(1, 10);
            RunRule("Level above 100", "Recall max level");
            // 100 is not above 100, so the action must not run.
            Assert.Equal(10, Level(1));
            Level(0, 101);
            RunRule("Level above 100", "Recall max level");
            // 101 meets the condition, so gear 1 recalls its maximum level, 254.
            Assert.Equal(254, Level(1));
            // No gear answers at short address 2.
            RunRule("Actual level", "Set level", null, 2);
            // With no answer from address 2, gear 1 stays at 254.
            Assert.Equal(254, Level(1));
        }
    }
}
