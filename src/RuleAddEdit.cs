/*
 * Builds one rule from an event and an action chosen in this dialog and appends it to a list the
 * caller owns. Load creates the parser over the device DataSet and fills both list boxes. Changing
 * an address, a group or an address mode refills a list and clears its selection. Double-clicking
 * an entry stores that entry's DataSet row number. On Ok, AssembleRuleEntry reads the event and
 * action rows by those numbers, and the rule is added and the dialog closed only if every check
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GenericHid
  {
    public partial class RuleAddEdit : Form
    {
      /// <summary>
      /// A value of -1 means nothing is chosen, and AssembleRuleEntry rejects the rule while either
      /// value is below zero.
      /// </summary>
      int SelectedEventRowNumber = -1;
      int SelectedActionRowNumber = -1;
      DataSet DevicesSet;
      List<RuleEntry> RulesList;

      /// <summary>
      /// These hold the entries behind each list box in the same order, so a list's SelectedIndex
      /// maps straight to an entry and its rowNumber; each one is rebuilt whenever its list box is
      /// refilled.
      /// </summary>
      List<EventsEntry> EventsDisplay;
      List<EventsEntry> ActionsDisplay;

      /// <summary>
      /// Only RadioButtons_CheckedChanged sets this; AssembleRuleEntry uses it to decide which
      /// address control to copy into the rule.
      /// </summary>
      AddrTypes ActionAddrType;

      /// <summary>
      /// It is created in Load, not in the constructor, so the list-filling methods depend on Load
      /// having run first.
      /// </summary>
      EventActionParser EAParser;
      
    /// <summary>
    /// Ok appends to rulesList, while Cancel leaves it unchanged; Set supplies the rows that
    /// AssembleRuleEntry reads by row number.
    /// </summary>
    public RuleAddEdit(DataSet Set, List<RuleEntry> rulesList)
      {
      InitializeComponent();

      DevicesSet = Set;
      RulesList = rulesList;
      }


    private void RuleAddEdit_Load(object sender, EventArgs e)
      {
      EAParser = new EventActionParser(DevicesSet);

      UpdateEventNames(EventSourceAddress.Value,EventNames);
      // The handler is called directly to fill the action list for the radio button checked by
      // default when the dialog first opens.
      RadioButtons_CheckedChanged(null, null);
    
      }

    private void RuleCancel_Click(object sender, EventArgs e)
      {
      Close();  
      }


    private void EventSourceAddress_ValueChanged(object sender, EventArgs e)
      {
      UpdateEventNames(EventSourceAddress.Value,EventNames);
      // The refilled list no longer matches the earlier row number, so the event must be chosen
      // again.
      SelectedEventBox.Text = ""; 
      SelectedEventRowNumber = -1; 
      }


    /// <summary>
    /// The address is resolved to a device ID, that ID to an event-set ID, and that set ID to the
    /// entries to show.
    /// </summary>
    private void UpdateEventNames(decimal selectedAddr, ListBox EventNames)
      {
      int deviceID = EAParser.getDeviceIDbyAddr(selectedAddr);
      int eventID = EAParser.getEventIDbyDeviceID(deviceID);

      EventsDisplay = EAParser.getEventsListByEvents_Id(eventID);
      EventNames.Items.Clear();
      foreach (EventsEntry eventEntry in EventsDisplay)
        {
        EventNames.Items.Add(eventEntry.eventName);
        }

      }

    private void EventNames_DoubleClick(object sender, EventArgs e)
      {
      // A double-click on blank space leaves SelectedIndex at -1, so nothing is chosen.
      if (EventNames.SelectedIndex < 0) return;
      SelectedEventBox.Text = EventNames.GetItemText(EventNames.SelectedItem); 
      SelectedEventRowNumber = EventsDisplay[EventNames.SelectedIndex].rowNumber; 
      }




    /// <summary>
    /// All three radio buttons share this handler, so it may run more than once per switch; each
    /// run rebuilds the list from the current state and drops any chosen action.
    /// </summary>
    private void RadioButtons_CheckedChanged(object sender, EventArgs e)
      {
      SelectedActionRowNumber = -1;
      SelectedActionBox.Text = "";

      if (AddrRadioBtn.Checked)
        {
        ActionAddrType = AddrTypes.ShortAddr;
        UpdateActionNames(ActionAddrNum.Value,ActionNames,ActionAddrType);
        }
      
      if (GroupRadioBtn.Checked)
        {
        ActionAddrType = AddrTypes.Group;
        UpdateActionNames(ActionGroupNum.Value,ActionNames,ActionAddrType);
        }
      
      if (BroadcastRadioBtn.Checked)
        {
        ActionAddrType = AddrTypes.Broadcast;
        // The Broadcast case ignores this value.
        UpdateActionNames(-1 ,ActionNames, ActionAddrType); // not using this
        }
      }


    private void ActionAddrNum_ValueChanged(object sender, EventArgs e)
      {
      // RadioButtons_CheckedChanged also clears the action chosen from the list it replaces.
      if (AddrRadioBtn.Checked) RadioButtons_CheckedChanged(null, null); 
      }

    /// <summary>
    /// A change to an inactive mode's number leaves the displayed list alone.
    /// </summary>
    private void ActionGroupNum_ValueChanged(object sender, EventArgs e)
      {
      if (GroupRadioBtn.Checked)  RadioButtons_CheckedChanged(null, null);
      }


    /// <summary>
    /// In the Group case, group 3 gives the pattern "grp: 3\b", which matches "grp: 3" but not
    /// "grp: 30".
    /// </summary>
    private void UpdateActionNames(decimal selectedValue, ListBox ActionNames, AddrTypes addrType)
      {
      int deviceID,actionID;

      switch (addrType)
        {
        case AddrTypes.ShortAddr: // looking for actions associated with the device (address) selected 
          deviceID = EAParser.getDeviceIDbyAddr(selectedValue);
          actionID = EAParser.getActionIDbyDeviceID(deviceID);
          ActionsDisplay = EAParser.getActionsListByActions_Id(actionID);
          ActionNames.Items.Clear();
        
          foreach (EventsEntry actionEntry in ActionsDisplay)
            {
            ActionNames.Items.Add(actionEntry.eventName);
            }

          break;

        case AddrTypes.Group: // looking for actions belonging to broadcast events for which corresponding group number applies 
          
          // Only that group's actions are kept, so a list position stays an ActionsDisplay
          // position. The number must end at a word boundary, so "grp: 1" does not match "grp: 10".
          ActionsDisplay = EAParser.getActionsListByBroadcast().FindAll(actionEntry => Regex.IsMatch(actionEntry.eventName, "grp: " + selectedValue.ToString() + @"\b"));
          ActionNames.Items.Clear();

          foreach (EventsEntry actionEntry in ActionsDisplay)
            {
            ActionNames.Items.Add(actionEntry.eventName);
            }

          break;

        case AddrTypes.Broadcast: // All broadcast actions will be displayed
          ActionsDisplay = EAParser.getActionsListByBroadcast();
          ActionNames.Items.Clear();
          foreach (EventsEntry actionEntry in ActionsDisplay)
            {

            ActionNames.Items.Add(actionEntry.eventName);
            }
          break;

            
        }
       

      }


    private void ActionNames_DoubleClick(object sender, EventArgs e)
      {
      if (ActionNames.SelectedIndex < 0) return;
      SelectedActionBox.Text = ActionNames.GetItemText(ActionNames.SelectedItem);
      // ActionsDisplay holds exactly the listed entries, so the list position indexes it.
      SelectedActionRowNumber = ActionsDisplay[ActionNames.SelectedIndex].rowNumber;
      }


    

    /// <summary>
    /// On failure the new entry is discarded and the dialog stays open, so the user can correct the
    /// input and press Ok again.
    /// </summary>
    private void RuleOk_Click(object sender, EventArgs e)
      {
      RuleEntry ruleEntry = new RuleEntry();
      string error = "no error";

      if (AssembleRuleEntry( ruleEntry, out error))
        {
        RulesList.Add(ruleEntry);
        Close();
        }

      else
        {
        MessageBox.Show(error, "Error in user input", MessageBoxButtons.OK ,MessageBoxIcon.Error); 
        }
      }


    /// <summary>
    /// Fills entry field by field and returns false at the first failed check, with error saying
    /// why. executable becomes true only after every step succeeds.
    /// </summary>
    private bool AssembleRuleEntry( RuleEntry entry, out string error)
      {
      error = "unknown error";

      //--- copy rule
      entry.executable = false;

      if (RuleNameTextBox.Text.Length > 0)
        {
        entry.ruleName = RuleNameTextBox.Text;
        }
      else
        {
        error = "Rule Name must not be empty";
        return false;
        }

      // Seconds are multiplied by 1000, so pollInterval is always in milliseconds: 5 with [s]
      // gives 5000. The maximum, 999999 s, gives 999,999,000, which still fits in an int.
      if (MsRadioBtn.Checked)      entry.pollInterval = (int) (PollIntervalNum.Value);
      if (SRadioBtn.Checked)        entry.pollInterval = (int) (PollIntervalNum.Value) * 1000;

      //--- copy event
      entry.eventAddr = (byte)EventSourceAddress.Value;
      // The row number indexes the "event" table directly, so it must come from the current
      // EventsDisplay.
      if (SelectedEventRowNumber >= 0)
        {
        entry.eventName = (string)DevicesSet.Tables["event"].Rows[SelectedEventRowNumber]["Name"];
        }
      else
        {
        error = "Select an Event first";
        return false;
        }

      // Unboxing with (byte) or (bool) throws unless the cell holds exactly that type, so a DBNull
      // or an int column lands in the catch below.
      try
        {
        entry.eventCmd = (byte)DevicesSet.Tables["event"].Rows[SelectedEventRowNumber]["CMD"];
        entry.eventConditional = (bool)DevicesSet.Tables["event"].Rows[SelectedEventRowNumber]["Conditional"];

        string condType = (string)DevicesSet.Tables["event"].Rows[SelectedEventRowNumber]["CondType"];
        // "-" is read as no condition, and any other text rejects the rule.
        switch (condType)
          {
          case ("Equals"):
            entry.condType = CondTypes.Equals;
            break;
          case ("IsGreater"):
            entry.condType = CondTypes.IsGreater;
            break;
          case ("IsLess"):
            entry.condType = CondTypes.IsLess;
            break;
          case ("-"):
            entry.condType = CondTypes.NoCondition;
            break;
          default:
            error = "Error parsing condition type";
            return false;

          }

        entry.condValue = (byte)DevicesSet.Tables["event"].Rows[SelectedEventRowNumber]["CondValue"];
        entry.eventPassValue = (bool)DevicesSet.Tables["event"].Rows[SelectedEventRowNumber]["PassValue"];
        }

      catch
        {
        error = "Parsing error in event";
        return false;
        }



      //--- copy action
      switch (ActionAddrType)
        {
        case AddrTypes.ShortAddr:
          entry.addrType = AddrTypes.ShortAddr;
          entry.actionAddr = (byte)ActionAddrNum.Value;
          break;
        case AddrTypes.Group:
          entry.addrType = AddrTypes.Group;
          entry.actionAddr = (byte)ActionGroupNum.Value;
          break;
        case AddrTypes.Broadcast:
          entry.addrType = AddrTypes.Broadcast;
          entry.actionAddr = 0;
          break;
        }

      if (SelectedActionRowNumber >= 0)
        {
        entry.actionName = (string)DevicesSet.Tables["action"].Rows[SelectedActionRowNumber]["Name"];
        }
      else
        {
        error = "Select an Action first";
        return false;
        }

      // As with the event, a cell of another type makes the cast throw and turns into an error
      // message.
      try
        {
        entry.actionCmd = (byte)DevicesSet.Tables["action"].Rows[SelectedActionRowNumber]["CMD"];
        entry.actionPassValue = (bool)DevicesSet.Tables["action"].Rows[SelectedActionRowNumber]["PassValue"];
        entry.directArcCtrl = (bool)DevicesSet.Tables["action"].Rows[SelectedActionRowNumber]["DirectArcCtrl"];
        }

      catch
        {
        error = "Parsing error in action";
        return false;
        }

      entry.executable = true;

      

      return true;
      }


    }

  /// <summary>
  /// Pairs a DataSet row number with its display text; both the event list and the action list use
  /// it.
  /// </summary>
  public class EventsEntry
    {
    
      public int rowNumber;
      public string eventName;

      public EventsEntry( int num, string evnt)
        {
        rowNumber = num;
        eventName = evnt;
        }
    
    }


}
