/*
 * Holds the start-trigger settings of a read cycle, writes them as a lowercase command line in
 * ToString and reads them back from reader text in FromString. Each setter flags its option in
 * _paramPresentDict. ToString writes a boolean option only when it is both present and true, and
 * writes TriggerType and StartDelay whenever they are present. FromString assigns every boolean
 * option through its setter but sets TriggerType and StartDelay only when a value is found, so
 * otherwise those two keep their earlier values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELMEZA
{
    /// <summary>
    /// Class used to setup start trigger types for opflow of type triggered.
    /// </summary>
    public class Command_SetStartTrigger : Command
    {
        #region Constructor

        /// <summary>
        /// Constructor to initialize the param present dictionary.
        /// </summary>
        public Command_SetStartTrigger()
        {
            // All seven keys start false, so a fresh instance writes only the command name. Keys
            // must match the setters' and ToString's strings: a setter would add a misspelt key
            // silently, while ToString's lookup would throw KeyNotFoundException.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict.Add("StartOnHandHeldTrigger", false);
            _paramPresentDict.Add("IgnoreHandHeldTrigger", false);
            _paramPresentDict.Add("TriggerType", false);
            _paramPresentDict.Add("StartDelay", false);
            _paramPresentDict.Add("Repeat", false);
            _paramPresentDict.Add("NoRepeat", false);
            _paramPresentDict.Add("NoExec", false);
        }

        #endregion

        #region constants

        /// <summary>
        /// Command string representing setStartTrigger command.
        /// </summary>
        public static String commandName = "SetStartTrigger";

        #endregion

        #region setter and getter

        /// <summary>
        /// True to enable cycle with handheld trigger.
        /// </summary>
        public bool StartOnHandHeldTrigger
        {
            get
            {
                return (this.m_StartOnHandHeldTrigger);
            }
            set
            {
                this.m_StartOnHandHeldTrigger = value;
                _paramPresentDict["StartOnHandHeldTrigger"] = true;
            }
        }

        /// <summary>
        /// True to disable cycle with handheld trigger.
        /// </summary>
        public bool IgnoreHandHeldTrigger
        {
            get
            {
                return (this.m_IgnoreHandHeldTrigger);
            }
            set
            {
                this.m_IgnoreHandHeldTrigger = value;
                // This is a separate flag from StartOnHandHeldTrigger. Setting one leaves the
                // other unchanged, and ToString writes both tokens if both are true.
                _paramPresentDict["IgnoreHandHeldTrigger"] = true;
            }
        }

        /// <summary>
        /// Trigger type enum.  Refer ENUM_TRIGGER_ID.
        /// </summary>
        public ENUM_TRIGGER_ID TriggerType
        {
            get
            {
                return (this.m_TriggerType);
            }
            set
            {
                this.m_TriggerType = value;
                // Marking TriggerType present makes ToString write it even when it holds the
                // enum's default value.
                _paramPresentDict["TriggerType"] = true;
            }
        }
        
        /// <summary>
        /// Integer representing the start delay in milliseconds.
        /// </summary>
        public Int64 StartDelay
        {
            get
            {
                return (m_StartDelay);
            }
            set
            {
                m_StartDelay = value;
                // StartDelay is also written on presence alone, so an explicit 0 yields "
                // .startdelay 0".
                _paramPresentDict["StartDelay"] = true;
            }
        }

        /// <summary>
        /// True to cycle repeatedly.
        /// </summary>
        public bool Repeat
        {
            get
            {
                return (m_Repeat);
            }
            set
            {
                m_Repeat = value;
                _paramPresentDict["Repeat"] = true;
            }
        }

        /// <summary>
        /// True to disable repeated cycling.
        /// </summary>
        public bool NoRepeat
        {
            get
            {
                return (m_NoRepeat);
            }
            set
            {
                m_NoRepeat = value;
                // Repeat and NoRepeat are stored apart, and setting one does not clear the other.
                _paramPresentDict["NoRepeat"] = true;
            }
        }

        /// <summary>
        /// True to disable manual start trigger.
        /// </summary>
        public bool NoExec
        {
            get
            {
                return (m_NoExec);
            }
            set
            {
                m_NoExec = value;
                _paramPresentDict["NoExec"] = true;
            }
        }
            
        #endregion
        #region private data

        /// <summary>
        /// Dictionary containing the params and a flag if the param is present in the command.
        /// </summary>
        private Dictionary<String, Boolean> _paramPresentDict;

        /// <summary>
        /// Flag to enable hand held trigger.
        /// </summary>
        private bool m_StartOnHandHeldTrigger;

        /// <summary>
        /// Flag to disable hand held trigger.
        /// </summary>
        private bool m_IgnoreHandHeldTrigger;

        /// <summary>
        /// Trigger id type enum.
        /// </summary>
        private ENUM_TRIGGER_ID m_TriggerType;

        /// <summary>
        /// Start delay.
        /// </summary>
        private Int64 m_StartDelay;

        /// <summary>
        /// Flag to enable repeating cycles.
        /// </summary>
        private bool m_Repeat;

        /// <summary>
        /// Flag to disable repeating cycles.
        /// </summary>
        private bool m_NoRepeat;

        /// <summary>
        ///  Flag to disable manual cycle trigger.    
        /// </summary>
        private bool m_NoExec;

        #endregion

        #region Override

        /// <summary>
        /// Gets the Command Type.
        /// </summary>
        /// <returns>Returns the Command Type.</returns>
        public override COMMAND_TYPE getCommandType()
        {
            // Identifies this instance as COMMAND_SETSTARTTRIGGER.
            return COMMAND_TYPE.COMMAND_SETSTARTTRIGGER;
        }

        /// <summary>
        /// Converts this instance into a readable string format.  This string
        /// would be sent to RFID reader to execute the command.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder commandBuilder = new StringBuilder();
            // "SetStartTrigger" becomes "setstarttrigger". For example, with
            // StartOnHandHeldTrigger true and StartDelay 500 the result is "setstarttrigger
            // .startonhandheldtrigger .startdelay 500".
            commandBuilder.Append(commandName.ToLower());

            if ((_paramPresentDict["StartOnHandHeldTrigger"] == true) && (StartOnHandHeldTrigger == true))
            {
                commandBuilder.Append(" " + ".StartOnHandHeldTrigger".ToLower());
            }

            if ((_paramPresentDict["IgnoreHandHeldTrigger"] == true) && (IgnoreHandHeldTrigger == true))
            {
                commandBuilder.Append(" " + ".IgnoreHandHeldTrigger".ToLower());
            }
            if (_paramPresentDict["TriggerType"] == true)
            {
                commandBuilder.Append(" " + ".TriggerType".ToLower() + " ");
                // The enum is written as the lowercased text that ENUMUtil.GetDescription returns
                // for it.
                commandBuilder.Append(ENUMUtil.GetDescription(TriggerType).ToLower());
            }
            if (_paramPresentDict["StartDelay"] == true)
            {
                commandBuilder.Append(" " + ".StartDelay".ToLower() + " ");
                commandBuilder.Append(StartDelay);
            }
            // The flags after the two valued options follow the same present-and-true rule as the
            // hand-trigger flags.
            if ((_paramPresentDict["Repeat"] == true) && (Repeat == true))
            {
                commandBuilder.Append(" " + ".Repeat".ToLower());
            }

            if ((_paramPresentDict["NoRepeat"] == true) && (NoRepeat == true))
            {
                commandBuilder.Append(" " + ".NoRepeat".ToLower());
            }

            if ((_paramPresentDict["NoExec"] == true) && (NoExec == true))
            {
                commandBuilder.Append(" " + ".NoExec".ToLower());
            }
            // An instance with nothing set returns just "setstarttrigger".
            String commandString = commandBuilder.ToString();
            return (commandString);

        }

        /// <summary>
        /// Converts the string into this command instance.
        /// </summary>
        /// <param name="str"></param>
        public override void FromString(String str)
        {
            String val = null; //the value for a specific node

            // Only the text before the first comma is parsed. A null str throws
            // NullReferenceException here.
            String[] readerCommandResponse = str.Split(new char[] { ',' });
            Char[] delimiter = { '.' };
            // For example, "setstarttrigger .repeat .startdelay 250" splits into "setstarttrigger
            // ", "repeat " and "startdelay 250".
            String[] commandTokens = readerCommandResponse[0].Split(delimiter);

            // Each flag is assigned on both branches, so after parsing every boolean option is
            // marked present and holds true only if its name was found.
            if (ASCIIUtil.IsNodePresent(commandTokens, "StartOnHandHeldTrigger"))
            {
                this.StartOnHandHeldTrigger = true;
            }
            else
            {
                this.StartOnHandHeldTrigger = false;
            }


            if (ASCIIUtil.IsNodePresent(commandTokens, "IgnoreHandHeldTrigger"))
            {
                this.IgnoreHandHeldTrigger = true;
            }
            else
            {
                this.IgnoreHandHeldTrigger = false;
            }

            // If this node is missing or blank, TriggerType keeps its previous value and presence
            // flag.
            val = ASCIIUtil.GetNodeValue(commandTokens, "TriggerType");
            if (!ASCIIUtil.isNullOrBlank(val))
            {
                // The text is read as an integer and mapped to ENUM_TRIGGER_ID by
                // ENUMUtil.GetEnumFromString, then assigned through the setter, which marks it
                // present.
                int iVal = (int)ASCIIUtil.ParseValueTypeFromString(val, "int", "");
                this.TriggerType = ENUMUtil.GetEnumFromString<ENUM_TRIGGER_ID>(iVal);
            }

            val = ASCIIUtil.GetNodeValue(commandTokens, "StartDelay");
            if (!ASCIIUtil.isNullOrBlank(val))
            {
                // The value is parsed using the "long" type name to fit the Int64 property. As
                // with TriggerType, a missing or blank node leaves StartDelay as it was.
                this.StartDelay = (Int64)ASCIIUtil.ParseValueTypeFromString(val, "long", "");
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "Repeat"))
            {
                this.Repeat = true;
            }
            else
            {
                this.Repeat = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "NoRepeat"))
            {
                this.NoRepeat = true;
            }
            else
            {
                this.NoRepeat = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "NoExec"))
            {
                this.NoExec = true;
            }
            else
            {
                this.NoExec = false;
            }
        }

        #endregion
    }
}
