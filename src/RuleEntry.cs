/*
 * Defines the addressing modes, the reply tests and RuleEntry, the flat record that DaliRulesData
 * builds for each rule and ExecuteRule reads on every poll.
 */
namespace GenericHid
{
    public enum AddrTypes
    {
        ShortAddr,
        Group,
        Broadcast
    }

    public enum CondTypes
    {
        Equals,
        IsGreater,
        IsLess,
        NoCondition
    }

    /// <summary>
    /// Only the name, interval, addresses, address type and the event and action names come from
    /// the Rules table; every other field is filled from the device dictionary.
    /// </summary>
    public class RuleEntry
    {
        public byte    eventAddr;
        public string  eventName;
        public byte    eventCmd;

        public bool      eventConditional;
        public CondTypes condType;
        public byte      condValue;
        public bool      eventPassValue;

        public AddrTypes addrType;
        public byte      actionAddr;
        public string    actionName;
        public byte      actionCmd;
        public bool      actionPassValue;
        public bool      directArcCtrl;

        public int      pollInterval;
        public string   ruleName;

        public bool executable;

        public RuleEntry()
        {
        }
    }
}
