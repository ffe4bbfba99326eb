/*
 * Keeps the rule set in two forms: a Rules DataTable that is loaded from XML or from lists, edited
 * through a bound grid and handed out by GetDataSet, and a list of RuleEntry built from that
 * table. Each method that loads or removes rules changes the table first and then calls
 * updateInternalList, which rebuilds the list row by row. For each rule it finds the event and
 * action by name, through EventActionParser, in the devices set's event and action tables, and
 * copies their command bytes and flags into the entry. An entry is marked executable only when
 * both are found and every read succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GenericHid
{
    class DaliRulesData
    {
        /// <summary>
        /// Holds the single Rules table whose columns the constructor fixes; every other method
        /// looks that table up by name.
        /// </summary>
        private DataSet RulesSet;
        /// <summary>
        /// Device dictionary from the caller; updateInternalList reads its event and action tables
        /// and passes it to EventActionParser.
        /// </summary>
        private DataSet DevicesSet;
        /// <summary>
        /// Rebuilt in place by updateInternalList; after UpdateFromList or AppendFromList it is the
        /// caller's own list object.
        /// </summary>
        private List<RuleEntry> RulesList = new List<RuleEntry>();

        /// <summary>
        /// The column types set here decide what updateInternalList can cast each cell to; a DBNull
        /// cell makes those casts throw.
        /// </summary>
        public DaliRulesData(DataSet devicesSet)
        {
            DevicesSet = devicesSet;
            RulesSet = new DataSet();
            DataTable table;
            table = new DataTable("Rules");
            table.Columns.Add("Rule_Name", typeof(System.String));
            table.Columns.Add("Poll_Interval", typeof(System.Int32));
            table.Columns.Add("Event_Addr", typeof(System.Byte));
            table.Columns.Add("Event_Name", typeof(System.String));
            table.Columns.Add("Action_Name", typeof(System.String));
            table.Columns.Add("Action_Addr_Type", typeof(AddrTypes));
            table.Columns.Add("Action_Addr", typeof(System.Byte));
            RulesSet.Tables.Add(table);
        }
        public void UpdateFromXML(string path)
        {
            // ReadXml adds the file's rows to the Rules table; rows already there are not cleared
            // first.
            RulesSet.ReadXml(path);
            updateInternalList();
        }

        public void UpdateFromList(List<RuleEntry> rulesList)
        {
            // From here RulesList is the caller's list, so the rebuild below clears and refills
            // that same object: the caller ends up with entries built from the table, not the ones
            // it passed in.
            RulesList = rulesList;

            // Clearing first leaves the table holding exactly the given rules; the loop copies
            // only the seven stored fields of each.
            RulesSet.Tables["Rules"].Rows.Clear();
            foreach (RuleEntry entry in RulesList)
            {
                AddRowFromRuleEntry(entry, RulesSet.Tables["Rules"]);
            }
            updateInternalList();
        }
        public void AppendFromList(List<RuleEntry> rulesList)
        {
            // Unlike UpdateFromList, existing rows stay, so after the rebuild the caller's list
            // holds every rule in the table, old ones first, not only the appended ones.
            RulesList = rulesList;
            foreach (RuleEntry entry in RulesList)
            {
                AddRowFromRuleEntry(entry, RulesSet.Tables["Rules"]);
            }
            updateInternalList();
        }
        public void RemoveRule(int RowNumber)
        {
            // RowNumber indexes Rows directly; a value outside 0 to Count-1 throws before anything
            // changes.
            DataRow row = RulesSet.Tables["Rules"].Rows[RowNumber];
            // Remove takes the row out of Rows even after AcceptChanges, where Delete would only
            // mark it; so row numbers stay those of RulesList.
            RulesSet.Tables["Rules"].Rows.Remove(row);
            updateInternalList();
        }
        /// <summary>
        /// Returns the live set, so a grid bound to it edits this same table; updateInternalList
        /// must run afterwards to bring the list in line.
        /// </summary>
        public DataSet GetDataSet()
        {
            return RulesSet;
        }
        /// <summary>
        /// This is the live list that later rebuilds clear and refill.
        /// </summary>
        public List<RuleEntry> GetRulesList()
        {
            return RulesList;
        }

        /// <summary>
        /// Each row that is not deleted yields one entry, executable or not, so a bad row still
        /// appears in the list. Callers that edit the table through the grid can call this to
        /// resync.
        /// </summary>
        public void updateInternalList()
        {
            DataTable table = RulesSet.Tables["Rules"];
            int RowNumber;
            bool warning = false;

            EventActionParser eap = new EventActionParser(DevicesSet);

            DataTable eventTable = DevicesSet.Tables["event"];
            DataTable actionTable = DevicesSet.Tables["action"];

            RulesList.Clear();
            for (RowNumber = 0; RowNumber < table.Rows.Count; RowNumber++)
            {
                // A row deleted in the bound grid stays in Rows as Deleted and holds no rule.
                if (table.Rows[RowNumber].RowState == DataRowState.Deleted) continue;

                // Each row starts without a warning, so a failed row marks only itself.
                warning = false;
                RuleEntry entry = new RuleEntry();
                // If a cast fails partway, fields already read keep their values and the rest keep
                // defaults (null strings, zero numbers), and the lookups below still run on them.
                try
                {
                    entry.ruleName = (string)table.Rows[RowNumber]["Rule_Name"];
                    entry.pollInterval = (int)table.Rows[RowNumber]["Poll_Interval"];
                    entry.eventName = (string)table.Rows[RowNumber]["Event_Name"];
                    entry.eventAddr = (byte)table.Rows[RowNumber]["Event_Addr"];
                    entry.actionName = (string)table.Rows[RowNumber]["Action_Name"];
                    entry.addrType = (AddrTypes)table.Rows[RowNumber]["Action_Addr_Type"];
                    entry.actionAddr = (byte)table.Rows[RowNumber]["Action_Addr"];
                }
                catch (Exception)
                {
                    // An empty cell, from the grid or an element missing in the XML, is DBNull.
                    warning = true;
                }

                // Event names are matched only among the events of the device found at the event
                // address, so the same name under another device does not match.
                int deviceId = eap.getDeviceIDbyAddr(entry.eventAddr);
                int eventId = eap.getEventIDbyDeviceID(deviceId);

                List<EventsEntry> eventsList = eap.getEventsListByEvents_Id(eventId);
                
                //Hledani v tabulce slownik event v seznamu eventsList knihovny EventActionParser
                int eventRowNumberSelected = -1;
                bool eventExist = false;
                // The first entry with an equal name wins; when none matches,
                // eventRowNumberSelected stays -1, so Rows[-1] below throws and the catch marks
                // the warning.
                foreach (EventsEntry itemEvent in eventsList)
                {
                    if (itemEvent.eventName == entry.eventName)
                    {
                        eventRowNumberSelected = itemEvent.rowNumber;
                        eventExist = true;
                        break;
                    }
                }


                //Nakopirovani parametru nec potrebneho pro moznost vykonat pravidlo do entry
                try
                {
                    // rowNumber from the parser is used as an index into the event table's Rows,
                    // so the two must agree on row order.
                    entry.eventCmd = (byte)eventTable.Rows[eventRowNumberSelected]["CMD"];
                    entry.eventConditional = (Boolean)eventTable.Rows[eventRowNumberSelected]["Conditional"];
                    // An unlisted CondType string leaves condType at its default, Equals, the
                    // enum's first member.
                    switch ((string)eventTable.Rows[eventRowNumberSelected]["CondType"])
                    {
                        case "Equals":
                            entry.condType = CondTypes.Equals;
                            break;
                        case "IsGreater":
                            entry.condType = CondTypes.IsGreater;
                            break;
                        case "IsLess":
                            entry.condType = CondTypes.IsLess;
                            break;
                        case "-":
                            entry.condType = CondTypes.NoCondition;
                            break;
                        default:
                            break;
                    }
                    entry.condValue = (byte)eventTable.Rows[eventRowNumberSelected]["CondValue"];
                    entry.eventPassValue = (Boolean)eventTable.Rows[eventRowNumberSelected]["PassValue"];
                }
                catch (Exception)
                {
                    warning = true;
                }

                // Actions are searched under the device at the action address; group and broadcast
                // actions among the broadcast ones, as RuleAddEdit lists them.
                bool actionExist = false;
                int actionRowNumberSelected = -1;

                //Hledani v tabulce akci v seznamu eventsList knihovny EventActionParser
                int actionId = eap.getActionIDbyDeviceID(eap.getDeviceIDbyAddr(entry.actionAddr));
                List<EventsEntry> actionsList = (entry.addrType == AddrTypes.ShortAddr) ? eap.getActionsListByActions_Id(actionId) : eap.getActionsListByBroadcast();

                // Same first-match rule as for events; a missing action keeps -1 and fails in the
                // try below.
                foreach (EventsEntry itemAction in actionsList)
                {
                    if (itemAction.eventName == entry.actionName)
                    {
                        actionRowNumberSelected = itemAction.rowNumber;
                        actionExist = true;
                        break;
                    }
                }

                try
                {
                    entry.actionCmd = (byte)actionTable.Rows[actionRowNumberSelected]["CMD"];
                    entry.actionPassValue = (Boolean)actionTable.Rows[actionRowNumberSelected]["PassValue"];
                    entry.directArcCtrl = (Boolean)actionTable.Rows[actionRowNumberSelected]["DirectArcCtrl"];
                }
                catch
                {
                    warning = true;
                }

                // For example, a found event with an unknown action gives false.
                if ((eventExist && actionExist) == true && warning == false) entry.executable = true;
                else entry.executable = false;

                RulesList.Add(entry);
            }
        }
        /// <summary>
        /// Stores only the seven user-edited fields; command bytes, condition and flags are not
        /// kept in the table and are read again from the device dictionary on each rebuild.
        /// </summary>
        private void AddRowFromRuleEntry(RuleEntry entry, DataTable table)
        {
            DataRow row = table.NewRow();

            row["Rule_Name"] = entry.ruleName;
            row["Poll_Interval"] = entry.pollInterval;
            row["Event_Addr"] = entry.eventAddr;
            row["Event_Name"] = entry.eventName;
            row["Action_Name"] = entry.actionName;
            row["Action_Addr_Type"] = entry.addrType;
            row["Action_Addr"] = entry.actionAddr;

            table.Rows.Add(row);
        }
    }
}
