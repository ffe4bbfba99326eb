/*
 * Runs each rule on its own thread in an endless poll loop. Each pass queries the event device,
 * tests the reply against the rule's condition, sends the action command to a short, group or
 * broadcast address on a match, and then sleeps for the poll interval. Scheduler owns the rule
 * list and the threads: rules can be added or cleared only while stopped, Run starts one thread
 * per rule, and Stop aborts them all. Each shown bus exchange goes through Program.Comm while
 * holding the shared commMutex.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GenericHid
{
    static class RulesExecuting
    {
        /// <summary>
        /// Never returns on its own; the loop ends only when Scheduler.Stop aborts the thread or an
        /// exception escapes.
        /// </summary>
        public static void ExecuteRule(RuleEntry rule)
        {
            while (true)
            {
                // Declared inside the loop, so each poll starts from status 0 and answer 0.
                byte STATUS = 0;

                bool condition = false;
                byte answer = 0;

                //eventAddr jako SHORT ADDR -> smernik jen na prv polovinu
                byte address = (byte)(0x01 | ((0b1111111 & (rule.eventAddr * 2)) & 0xFE));

                Scheduler.commMutex.WaitOne();
                try
                {
                    Program.Comm.WriteToDali(address, rule.eventCmd, true, true, out answer, out STATUS);
                }
                finally
                {
                    // Releasing in finally keeps the mutex from staying owned if WriteToDali
                    // throws.
                    Scheduler.commMutex.ReleaseMutex();
                }

                // A conditional event whose condType is NoCondition matches none of the cases, so
                // condition stays false and no action is sent.
                if (rule.eventConditional)
                {
                    switch (rule.condType)
                    {
                        case CondTypes.Equals:
                            if (answer == rule.condValue)
                                condition = true;
                            break;
                        case CondTypes.IsGreater:
                            if (answer > rule.condValue)
                                condition = true;
                            break;
                        case CondTypes.IsLess:
                            if (answer < rule.condValue)
                                condition = true;
                            break;
                    }
                }
                else
                {
                    condition = true;
                }

                // Only status 2 is a valid answer; without one, answer holds no value of the event, so
                // nothing is sent.
                if (condition && STATUS == 2)
                {
                    byte commandSent = rule.actionCmd;

                    switch (rule.addrType)
                    {
                        case AddrTypes.Broadcast:
                            address = 0xFF;
                            break;
                        case AddrTypes.Group:
                            // Only bits 1 to 4 of the doubled value survive: group 3 gives 6 &
                            // 0x1E = 6, then | 0x80 = 0x86, then | 0x01 = 0x87; group 16 gives the
                            // same address as group 0.
                            address = (byte)(0x01 | ((0b11110 & (rule.actionAddr * 2)) | 0x80));
                            break;
                        case AddrTypes.ShortAddr:
                            // The same formula builds the event query address: address 5 gives 5*2
                            // = 10, unchanged by both masks, and setting the low bit gives 0x0B.
                            address = (byte)(0x01 | ((0b1111111 & (rule.actionAddr * 2)) & 0xFE));
                            break;
                    }

                    if (rule.directArcCtrl)
                    {
                        // Every branch above sets the low bit, so subtracting 1 clears it, for
                        // example 0x0B to 0x0A and 0xFF to 0xFE.
                        address -= 1;
                    }

                    if (rule.actionPassValue)
                    {
                        // answer holds the reply from the event query, so that value becomes the
                        // sent byte.
                        commandSent = answer;
                    }

                    Scheduler.commMutex.WaitOne();
                    try
                    {
                        Program.Comm.WriteToDali(address, commandSent, false, false, out answer, out STATUS);
                    }
                    finally
                    {
                        Scheduler.commMutex.ReleaseMutex();
                    }
                }

                // Thread.Sleep takes milliseconds, so a Poll_Interval of 500 waits half a second
                // between polls, on top of the bus time.
                Thread.Sleep(rule.pollInterval);
            }
        }

        public static class Scheduler
        {
            /// <summary>
            /// Run reads this list once; changing it afterwards does not affect threads already
            /// started.
            /// </summary>
            public static List<RuleEntry> actualRules = new List<RuleEntry>();
            private static List<Thread> threads = new List<Thread>();
            /// <summary>
            /// Set only after every thread has started; AddRule, ClearRules and Run all check it.
            /// </summary>
            public static bool isRunning = false;
            /// <summary>
            /// Shared by every rule thread and by Stop; each holder releases it on the same thread
            /// that took it, as a Mutex requires.
            /// </summary>
            public static Mutex commMutex = new Mutex();

            /// <summary>
            /// Thrown by AddRule, ClearRules and Run while isRunning is true; because it is
            /// private, callers can only catch it as Exception.
            /// </summary>
            private class SchedulerInvalidState : Exception
            {
            }

            public static void AddRule(RuleEntry rule)
            {
                if (!isRunning)
                {
                    actualRules.Add(rule);
                }
                else
                {
                    throw new SchedulerInvalidState();
                }
            }

            public static void ClearRules()
            {
                if (!isRunning)
                {
                    actualRules.Clear();
                }
                else
                {
                    throw new SchedulerInvalidState();
                }
            }

            public static void Run()
            {
                if (!isRunning)
                {
                    foreach (RuleEntry entry in actualRules)
                    {
                        // Since C# 5 the foreach variable is new on each pass, so each delegate
                        // captures its own rule.
                        threads.Add(new Thread(delegate() { ExecuteRule(entry); }));
                        threads[threads.Count - 1].Name = entry.ruleName;
                        threads[threads.Count - 1].Start();
                    }
                    isRunning = true;
                }
                else
                {
                    throw new SchedulerInvalidState();
                }
            }

            public static void Stop()
            {
                // Holding commMutex keeps the aborts out of a frame, so no answer is left unread
                // for the next query.
                commMutex.WaitOne();
                foreach (Thread th in threads)
                {
                    // A thread blocked waiting for commMutex is aborted while it waits; Join then
                    // waits until the thread has ended.
                    th.Abort();
                    th.Join();
                }
                commMutex.ReleaseMutex();
                // Only the threads are dropped; actualRules keeps its rules, so a later Run starts
                // the same set again.
                threads.Clear();
                isRunning = false;
            }
        }
    }
}
