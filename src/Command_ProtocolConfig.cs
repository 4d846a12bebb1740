/*
 * Holds the options of the protocol-config command, writes them as one lowercase command line in
 * ToString and fills them back from reader text in FromString. Each property setter records in
 * _paramPresentDict that its option was given. ToString reads that dictionary together with the
 * value to decide which tokens to write. Most options come as on/off or include/exclude pairs kept
 * in two separate flags, and nothing in the class keeps a pair exclusive. FromString assigns every
 * flag through its setter, so after a parse each flag is marked present, while DebugLevel is
 * marked only when a value is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELMEZA
{
    /// <summary>
    /// Represents the protocol config command.
    /// </summary>
    public class Command_ProtocolConfig : Command
    {
        /// <summary>
        /// Constructor to initialize the param present dictionary.
        /// </summary>
        public Command_ProtocolConfig()
        {
            // Every key starts false, so ToString writes nothing for an option until its setter
            // has run. The keys must be spelt exactly as in the setters and in ToString: a setter
            // with a misspelt key would add a new entry without error, but the matching lookup in
            // ToString would throw KeyNotFoundException.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict.Add("EchoOn", false);
            _paramPresentDict.Add("EchoOff", false);
            _paramPresentDict.Add("IncCRC", false);
            _paramPresentDict.Add("ExcCRC", false);
            _paramPresentDict.Add("EnableDebug", false);
            _paramPresentDict.Add("DisableDebug", false);
            _paramPresentDict.Add("DebugLevel", false);
            _paramPresentDict.Add("IncOperEndSummaryNotify", false);
            _paramPresentDict.Add("ExcOperEndSummaryNotify", false);
            _paramPresentDict.Add("IncInvEndSummaryNotify", false);
            _paramPresentDict.Add("ExcInvEndSummaryNotify", false);
            _paramPresentDict.Add("IncStartOperationNotify", false);
            _paramPresentDict.Add("ExcStartOperationNotify", false);
            _paramPresentDict.Add("IncStopOperationNotify", false);
            // The lower-case 'o' here and the lower-case spellings of the two trigger keys below
            // must stay identical to the strings used in the setters and in ToString.
            _paramPresentDict.Add("ExcStopoperationNotify", false);
            _paramPresentDict.Add("Inctriggereventnotify", false);
            _paramPresentDict.Add("Exctriggereventnotify", false);
            _paramPresentDict.Add("IncBatteryEventNotify", false);
            _paramPresentDict.Add("ExcBatteryEventNotify", false);
            _paramPresentDict.Add("IncTemperatureEventNotify", false);
            _paramPresentDict.Add("ExcTemperatureEventNotify", false);
            _paramPresentDict.Add("IncPowerEventNotify", false);
            _paramPresentDict.Add("ExcPowerEventNotify", false);
        }

        /// <summary>
        /// Gets the Command Type.
        /// </summary>
        /// <returns>Returns the Command Type.</returns>
        public override COMMAND_TYPE getCommandType()
        {
            // Reports COMMAND_PROTOCOLCONFIG, so the type value alone does not mark an instance as
            // this short form.
            return COMMAND_TYPE.COMMAND_PROTOCOLCONFIG;
        }

        #region constants

        /// <summary>
        /// Command string representing the protocol config command.
        /// </summary>
        public static String commandName = "ProtocolConfig";

        #endregion

        #region Setter and Getter

        /// <summary>
        /// Gets or sets a boolean flag to enable echo.
        /// </summary>
        public bool EchoOn
        {
            get
            {
                return (m_EchoOn);
            }
            set
            {
                m_EchoOn = value;
                // Assigning any value, false included, marks the option present. For this and
                // every other boolean option, ToString still writes the token only when the value
                // is true.
                _paramPresentDict["EchoOn"] = true;
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag to disable echo.
        /// </summary>
        public bool EchoOff
        {
            get
            {
                return (m_EchoOff);
            }
            set
            {
                m_EchoOff = value;
                // EchoOff is stored apart from EchoOn. Setting one does not clear the other, so
                // both can be true at once.
                _paramPresentDict["EchoOff"] = true;
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag to include CRC.
        /// </summary>
        public bool IncCRC
        {
            get
            {
                return (m_IncCRC);
            }
            set
            {
                m_IncCRC = value;
                // IncCRC and ExcCRC form another independent pair. Setting one leaves the other as
                // it was.
                _paramPresentDict["IncCRC"] = true;
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag to exclude CRC.
        /// </summary>
        public bool ExcCRC
        {
            get
            {
                return (m_ExcCRC);
            }
            set
            {
                m_ExcCRC = value;
                _paramPresentDict["ExcCRC"] = true;
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag to enable debug.
        /// </summary>
        public bool EnableDebug
        {
            get
            {
                return (m_EnableDebug);
            }
            set
            {
                m_EnableDebug = value;
                // Like the other flags, this only stores the value and marks presence. It does not
                // touch DisableDebug or DebugLevel.
                _paramPresentDict["EnableDebug"] = true;
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag to disable debug.
        /// </summary>
        public bool DisableDebug
        {
            get
            {
                return (m_DisableDebug);
            }
            set
            {
                m_DisableDebug = value;
                _paramPresentDict["DisableDebug"] = true;
            }
        }

        /// <summary>
        /// Gets or sets a value for debug level.
        /// </summary>
        public byte DebugLevel
        {
            get
            {
                return (m_DebugLevel);
            }
            set
            {
                m_DebugLevel = value;
                // Unlike the flags, DebugLevel is written by ToString on presence alone, so
                // setting it to 0 still puts it in the command.
                _paramPresentDict["DebugLevel"] = true;
            }
        }

        /// <summary>
        /// Enables operation end summary.
        /// </summary>
        public bool IncOperEndSummaryNotify
        {
            get
            {
                return (m_IncOperEndSummaryNotify);
            }
            set
            {
                m_IncOperEndSummaryNotify = value;
                // Each notify option has separate include and exclude properties, and each stores
                // its own value and presence mark with no check against its partner.
                _paramPresentDict["IncOperEndSummaryNotify"] = true;
            }
        }

        /// <summary>
        /// Disables operation end summary.
        /// </summary>
        public bool ExcOperEndSummaryNotify
        {
            get
            {
                return (m_ExcOperEndSummaryNotify);
            }
            set
            {
                m_ExcOperEndSummaryNotify = value;
                _paramPresentDict["ExcOperEndSummaryNotify"] = true;
            }
        }

        /// <summary>
        /// Enables inventory end summary.
        /// </summary>
        public bool IncInvEndSummaryNotify
        {
            get
            {
                return (m_IncInvEndSummaryNotify);
            }
            set
            {
                m_IncInvEndSummaryNotify = value;
                _paramPresentDict["IncInvEndSummaryNotify"] = true;
            }
        }

        /// <summary>
        /// Disables inventory end summary.
        /// </summary>
        public bool ExcInvEndSummaryNotify
        {
            get
            {
                return (m_ExcInvEndSummaryNotify);
            }
            set
            {
                m_ExcInvEndSummaryNotify = value;
                _paramPresentDict["ExcInvEndSummaryNotify"] = true;
            }
        }

        /// <summary>
        /// Enables operation start event.
        /// </summary>
        public bool IncStartOperationNotify
        {
            get
            {
                return (m_IncStartOperationNotify);
            }
            set
            {
                m_IncStartOperationNotify = value;
                _paramPresentDict["IncStartOperationNotify"] = true;
            }
        }

        /// <summary>
        /// Disables operation start event.
        /// </summary>
        public bool ExcStartOperationNotify
        {
            get
            {
                return (m_ExcStartOperationNotify);
            }
            set
            {
                m_ExcStartOperationNotify = value;
                _paramPresentDict["ExcStartOperationNotify"] = true;
            }
        }

        /// <summary>
        /// Enables operation stop event.
        /// </summary>
        public bool IncStopOperationNotify
        {
            get
            {
                return (m_IncStopOperationNotify);
            }
            set
            {
                m_IncStopOperationNotify = value;
                _paramPresentDict["IncStopOperationNotify"] = true;
            }
        }

        /// <summary>
        /// Disables operation stop event.
        /// </summary>
        public bool ExcStopoperationNotify
        {
            get
            {
                return (m_ExcStopoperationNotify);
            }
            set
            {
                m_ExcStopoperationNotify = value;
                _paramPresentDict["ExcStopoperationNotify"] = true;
            }
        }

        /// <summary>
        /// Enables trigger event notifications.
        /// </summary>
        public bool Inctriggereventnotify
        {
            get
            {
                return (m_Inctriggereventnotify);
            }
            set
            {
                m_Inctriggereventnotify = value;
                // The key string keeps the lower-case spelling of the property name,
                // Inctriggereventnotify.
                _paramPresentDict["Inctriggereventnotify"] = true;
            }
        }

        /// <summary>
        /// Disables trigger event notifications.
        /// </summary>
        public bool Exctriggereventnotify
        {
            get
            {
                return (m_Exctriggereventnotify);
            }
            set
            {
                m_Exctriggereventnotify = value;
                _paramPresentDict["Exctriggereventnotify"] = true;
            }
        }

        /// <summary>
        /// Enables battery event notifications.
        /// </summary>
        public bool IncBatteryEventNotify
        {
            get
            {
                return (m_IncBatteryEventNotify);
            }
            set
            {
                m_IncBatteryEventNotify = value;
                _paramPresentDict["IncBatteryEventNotify"] = true;
            }
        }

        /// <summary>
        /// Disables battery event notifications.
        /// </summary>
        public bool ExcBatteryEventNotify
        {
            get
            {
                return (m_ExcBatteryEventNotify);
            }
            set
            {
                m_ExcBatteryEventNotify = value;
                _paramPresentDict["ExcBatteryEventNotify"] = true;
            }
        }

        /// <summary>
        /// Enables temperature event notifications.
        /// </summary>
        public bool IncTemperatureEventNotify
        {
            get
            {
                return (m_IncTemperatureEventNotify);
            }
            set
            {
                m_IncTemperatureEventNotify = value;
                _paramPresentDict["IncTemperatureEventNotify"] = true;
            }
        }

        /// <summary>
        /// Disables temperature event notifications.
        /// </summary>
        public bool ExcTemperatureEventNotify
        {
            get
            {
                return (m_ExcTemperatureEventNotify);
            }
            set
            {
                m_ExcTemperatureEventNotify = value;
                _paramPresentDict["ExcTemperatureEventNotify"] = true;
            }
        }

        /// <summary>
        /// Enables power event notifications.
        /// </summary>
        public bool IncPowerEventNotify
        {
            get
            {
                return (m_IncPowerEventNotify);
            }
            set
            {
                m_IncPowerEventNotify = value;
                // Power notices, like all other notices, are written under their full lowercased
                // names.
                _paramPresentDict["IncPowerEventNotify"] = true;
            }
        }

        /// <summary>
        /// Disables power event notifications.
        /// </summary>
        public bool ExcPowerEventNotify
        {
            get
            {
                return (m_ExcPowerEventNotify);
            }
            set
            {
                m_ExcPowerEventNotify = value;
                _paramPresentDict["ExcPowerEventNotify"] = true;
            }
        }

        #endregion

        #region private data

        /// <summary>
        /// Dictionary containing the params and a flag if the param is present in the command.
        /// </summary>
        private Dictionary<String, Boolean> _paramPresentDict;

        /// <summary>
        /// Flag to enable echo.
        /// </summary>
        private bool m_EchoOn;

        /// <summary>
        /// Flag to disable echo.
        /// </summary>
        private bool m_EchoOff;

        /// <summary>
        /// Flag to include CRC.
        /// </summary>
        private bool m_IncCRC;

        /// <summary>
        /// Flag to exclude CRC.
        /// </summary>
        private bool m_ExcCRC;

        /// <summary>
        /// Flag to enable debug.
        /// </summary>
        private bool m_EnableDebug;

        /// <summary>
        /// Flag to disable debug.
        /// </summary>
        private bool m_DisableDebug;

        /// <summary>
        /// Debug level.
        /// </summary>
        private byte m_DebugLevel;

        /// <summary>
        /// Enables operation end summary notification.
        /// </summary>
        private bool m_IncOperEndSummaryNotify;

        /// <summary>
        /// Disables operation end summary notification.
        /// </summary>
        private bool m_ExcOperEndSummaryNotify;

        /// <summary>
        /// Enables inventory end summary notification.
        /// </summary>
        private bool m_IncInvEndSummaryNotify;

        /// <summary>
        /// Disables inventory end summary notification.
        /// </summary>
        private bool m_ExcInvEndSummaryNotify;

        /// <summary>
        /// Enables operation start notification.
        /// </summary>
        private bool m_IncStartOperationNotify;

        /// <summary>
        /// Disables operation start notification.
        /// </summary>
        private bool m_ExcStartOperationNotify;

        /// <summary>
        /// Enables operation stop notification.
        /// </summary>
        private bool m_IncStopOperationNotify;

        /// <summary>
        /// Disables operation stop notification.
        /// </summary>
        private bool m_ExcStopoperationNotify;

        /// <summary>
        /// Enables trigger event notifications.
        /// </summary>
        private bool m_Inctriggereventnotify;

        /// <summary>
        /// Disables trigger event notifications.
        /// </summary>
        private bool m_Exctriggereventnotify;

        /// <summary>
        /// Enables battery event notifications.
        /// </summary>
        private bool m_IncBatteryEventNotify;

        /// <summary>
        /// Disables battery event notifications.
        /// </summary>
        private bool m_ExcBatteryEventNotify;

        /// <summary>
        /// Enables temperature event notifications.
        /// </summary>
        private bool m_IncTemperatureEventNotify;

        /// <summary>
        /// Disables temperature event notifications.
        /// </summary>
        private bool m_ExcTemperatureEventNotify;

        /// <summary>
        /// Enables power event notifications.
        /// </summary>
        private bool m_IncPowerEventNotify;

        /// <summary>
        /// Disables power event notifications.
        /// </summary>
        private bool m_ExcPowerEventNotify;

        #endregion

        #region Override

        /// <summary>
        /// Converts this instance into a readable string format.  This string
        /// would be sent to RFID reader to execute the command.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // build the command first
            StringBuilder commandBuilder = new StringBuilder();
            // The line starts with the Command_ProtocolConfig command name in lower case. Each
            // chosen option follows as a space and a dot-prefixed lowercase token, in the fixed
            // order below. For example, with only EchoOn = true and DebugLevel = 3 set, that name
            // is followed by " .echoon .debuglevel 3".
            commandBuilder.Append(Command_ProtocolConfig.commandName.ToLower());

            // A flag that was never set is false, so in practice a flag token appears exactly when
            // its value is true. The presence test only adds the rule that the option was
            // assigned.
            if ((_paramPresentDict["EchoOn"] == true) && (EchoOn == true)) //positive
            {
                commandBuilder.Append(" " + ".EchoOn".ToLower());
            }
            // If EchoOn and EchoOff are both true, both tokens are written, with .echoon first.
            if ((_paramPresentDict["EchoOff"] == true) && (EchoOff == true)) //negative
            {
                commandBuilder.Append(" " + ".EchoOff".ToLower());
            }

            // The literal is lowercased before it is appended, so the token goes out as ".inccrc".
            if ((_paramPresentDict["IncCRC"] == true) && (IncCRC == true)) //positive
            {
                commandBuilder.Append(" " + ".IncCRC".ToLower());
            }
            if ((_paramPresentDict["ExcCRC"] == true) && (ExcCRC == true)) //negative
            {
                commandBuilder.Append(" " + ".ExcCRC".ToLower());
            }


            // The debug on/off tokens come before the debug level, matching the fixed order of the
            // checks.
            if ((_paramPresentDict["EnableDebug"] == true) && (EnableDebug == true))
            {
                commandBuilder.Append(" " + ".EnableDebug".ToLower());
            }
            if ((_paramPresentDict["DisableDebug"] == true) && (DisableDebug == true))
            {
                commandBuilder.Append(" " + ".DisableDebug".ToLower());
            }
            // This is written on presence alone, with the value after a space. A DebugLevel
            // explicitly set to 0 yields " .debuglevel 0", while an unset one yields nothing.
            if (_paramPresentDict["DebugLevel"] == true)
            {
                commandBuilder.Append(" " + ".DebugLevel".ToLower() + " ");
                // StringBuilder.Append(byte) writes the decimal digits, so 12 becomes "12".
                commandBuilder.Append(DebugLevel);
            }

            if ((_paramPresentDict["IncOperEndSummaryNotify"] == true) && (IncOperEndSummaryNotify == true))
            {
                // Both the include and exclude forms of every notice use the full property name
                // lowercased.
                commandBuilder.Append(" " + ".IncOperEndSummaryNotify".ToLower());
            }
            if ((_paramPresentDict["ExcOperEndSummaryNotify"] == true) && (ExcOperEndSummaryNotify == true))
            {
                // The full name lowercased gives ".excoperendsummarynotify".
                commandBuilder.Append(" " + ".ExcOperEndSummaryNotify".ToLower());
            }

            if ((_paramPresentDict["IncInvEndSummaryNotify"] == true) && (IncInvEndSummaryNotify == true))
            {
                commandBuilder.Append(" " + ".IncInvEndSummaryNotify".ToLower());
            }
            if ((_paramPresentDict["ExcInvEndSummaryNotify"] == true) && (ExcInvEndSummaryNotify == true))
            {
                commandBuilder.Append(" " + ".ExcInvEndSummaryNotify".ToLower());
            }

            // The include form of the start notice is written as ".incstartoperationnotify".
            if ((_paramPresentDict["IncStartOperationNotify"] == true) && (IncStartOperationNotify == true))
            {
                commandBuilder.Append(" " + ".IncStartOperationNotify".ToLower());
            }
            if ((_paramPresentDict["ExcStartOperationNotify"] == true) && (ExcStartOperationNotify == true))
            {
                commandBuilder.Append(" " + ".ExcStartOperationNotify".ToLower());
            }

            if ((_paramPresentDict["IncStopOperationNotify"] == true) && (IncStopOperationNotify == true))
            {
                commandBuilder.Append(" " + ".IncStopOperationNotify".ToLower());
            }
            if ((_paramPresentDict["ExcStopoperationNotify"] == true) && (ExcStopoperationNotify == true))
            {
                commandBuilder.Append(" " + ".ExcStopoperationNotify".ToLower());
            }

            // The include form of the trigger notice is written as ".inctriggereventnotify", and its exclude form as
            // ".exctriggereventnotify".
            if ((_paramPresentDict["Inctriggereventnotify"] == true) && (Inctriggereventnotify == true))
            {
                commandBuilder.Append(" " + ".Inctriggereventnotify".ToLower());
            }
            if ((_paramPresentDict["Exctriggereventnotify"] == true) && (Exctriggereventnotify == true))
            {
                commandBuilder.Append(" " + ".Exctriggereventnotify".ToLower());
            }

            if ((_paramPresentDict["IncBatteryEventNotify"] == true) && (IncBatteryEventNotify == true))
            {
                commandBuilder.Append(" " + ".IncBatteryEventNotify".ToLower());
            }
            if ((_paramPresentDict["ExcBatteryEventNotify"] == true) && (ExcBatteryEventNotify == true))
            {
                commandBuilder.Append(" " + ".ExcBatteryEventNotify".ToLower());
            }

            if ((_paramPresentDict["IncTemperatureEventNotify"] == true) && (IncTemperatureEventNotify == true))
            {
                // Both the include and exclude forms use the full lowercased name.
                commandBuilder.Append(" " + ".IncTemperatureEventNotify".ToLower());
            }
            if ((_paramPresentDict["ExcTemperatureEventNotify"] == true) && (ExcTemperatureEventNotify == true))
            {
                commandBuilder.Append(" " + ".ExcTemperatureEventNotify".ToLower());
            }

            if ((_paramPresentDict["IncPowerEventNotify"] == true) && (IncPowerEventNotify == true))
            {
                commandBuilder.Append(" " + ".IncPowerEventNotify".ToLower());
            }
            if ((_paramPresentDict["ExcPowerEventNotify"] == true) && (ExcPowerEventNotify == true))
            {
                commandBuilder.Append(" " + ".ExcPowerEventNotify".ToLower());
            }

            // An instance with nothing set returns only the command name, with no trailing space.
            String commandString = commandBuilder.ToString();
            return (commandString);
        }

        /// <summary>
        /// Converts the string into this command instance.
        /// </summary>
        /// <param name="str"></param>
        public override void FromString(String str)
        {
            // This holds the text GetNodeValue returns for a valued option. In this method only
            // DebugLevel uses it.
            String val = null; //the value for a specific node
            // Only the part before the first comma is parsed, and anything after it is ignored. A
            // null str throws NullReferenceException here. An empty str gives a single empty
            // segment, and every flag then ends up false.
            String[] readerCommandResponse = str.Split(new char[] { ',' });
            Char[] delimiter = { '.' };
            // Splitting on '.' turns a line such as "protocolconfig .echoon .debuglevel 2" into the tokens
            // "protocolconfig ", "echoon " and "debuglevel 2", which ASCIIUtil then searches by option name.
            String[] commandTokens = readerCommandResponse[0].Split(delimiter);

            // Each flag is assigned on both branches, so after parsing every boolean option is
            // marked present and is true only if its name was found. Values from an earlier parse
            // or from the setters are overwritten.
            if (ASCIIUtil.IsNodePresent(commandTokens, "EchoOn"))
            {
                this.EchoOn = true;
            }
            else
            {
                this.EchoOn = false;
            }

            // EchoOff is looked up on its own, so text naming both echo options sets both flags
            // true.
            if (ASCIIUtil.IsNodePresent(commandTokens, "EchoOff"))
            {
                this.EchoOff = true;
            }
            else
            {
                this.EchoOff = false;
            }

            // The CRC pair is parsed the same way: each name sets its own flag, and a missing name
            // sets it false.
            if (ASCIIUtil.IsNodePresent(commandTokens, "IncCRC"))
            {
                this.IncCRC = true;
            }
            else
            {
                this.IncCRC = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcCRC"))
            {
                this.ExcCRC = true;
            }
            else
            {
                this.ExcCRC = false;
            }

            // The debug on/off flags are read independently of DebugLevel.
            if (ASCIIUtil.IsNodePresent(commandTokens, "EnableDebug"))
            {
                this.EnableDebug = true;
            }
            else
            {
                this.EnableDebug = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "DisableDebug"))
            {
                this.DisableDebug = true;
            }
            else
            {
                this.DisableDebug = false;
            }

            // DebugLevel is the only option left untouched when its node is missing or blank. It
            // then keeps its previous value and presence flag, so a reused instance carries its
            // old level into the next ToString.
            val = ASCIIUtil.GetNodeValue(commandTokens, "DebugLevel");
            if (!ASCIIUtil.isNullOrBlank(val))
            {
                // The text is converted using the "byte" type name. The value is then assigned
                // through the setter, which marks DebugLevel present for the next ToString.
                this.DebugLevel = (byte)ASCIIUtil.ParseValueTypeFromString(val, "byte", "");
            }

            // Each notify option is looked up here by its full property name.
            if (ASCIIUtil.IsNodePresent(commandTokens, "IncOperEndSummaryNotify"))
            {
                this.IncOperEndSummaryNotify = true;
            }
            else
            {
                this.IncOperEndSummaryNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcOperEndSummaryNotify"))
            {
                this.ExcOperEndSummaryNotify = true;
            }
            else
            {
                this.ExcOperEndSummaryNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "IncInvEndSummaryNotify"))
            {
                this.IncInvEndSummaryNotify = true;
            }
            else
            {
                this.IncInvEndSummaryNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcInvEndSummaryNotify"))
            {
                this.ExcInvEndSummaryNotify = true;
            }
            else
            {
                this.ExcInvEndSummaryNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "IncStartOperationNotify"))
            {
                this.IncStartOperationNotify = true;
            }
            else
            {
                this.IncStartOperationNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcStartOperationNotify"))
            {
                this.ExcStartOperationNotify = true;
            }
            else
            {
                this.ExcStartOperationNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "IncStopOperationNotify"))
            {
                this.IncStopOperationNotify = true;
            }
            else
            {
                this.IncStopOperationNotify = false;
            }

            // The name searched for keeps the lower-case 'o' of ExcStopoperationNotify.
            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcStopoperationNotify"))
            {
                this.ExcStopoperationNotify = true;
            }
            else
            {
                this.ExcStopoperationNotify = false;
            }

            // The trigger notify names are searched in the same spelling as their properties,
            // Inctriggereventnotify and Exctriggereventnotify.
            if (ASCIIUtil.IsNodePresent(commandTokens, "Inctriggereventnotify"))
            {
                this.Inctriggereventnotify = true;
            }
            else
            {
                this.Inctriggereventnotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "Exctriggereventnotify"))
            {
                this.Exctriggereventnotify = true;
            }
            else
            {
                this.Exctriggereventnotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "IncBatteryEventNotify"))
            {
                this.IncBatteryEventNotify = true;
            }
            else
            {
                this.IncBatteryEventNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcBatteryEventNotify"))
            {
                this.ExcBatteryEventNotify = true;
            }
            else
            {
                this.ExcBatteryEventNotify = false;
            }


            // Temperature notices are parsed like the others: presence of the name sets true, and
            // absence sets false.
            if (ASCIIUtil.IsNodePresent(commandTokens, "IncTemperatureEventNotify"))
            {
                this.IncTemperatureEventNotify = true;
            }
            else
            {
                this.IncTemperatureEventNotify = false;
            }

            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcTemperatureEventNotify"))
            {
                this.ExcTemperatureEventNotify = true;
            }
            else
            {
                this.ExcTemperatureEventNotify = false;
            }


            if (ASCIIUtil.IsNodePresent(commandTokens, "IncPowerEventNotify"))
            {
                this.IncPowerEventNotify = true;
            }
            else
            {
                this.IncPowerEventNotify = false;
            }

            // This is the last flag assigned. After it, every boolean option holds a value taken
            // from the parsed text.
            if (ASCIIUtil.IsNodePresent(commandTokens, "ExcPowerEventNotify"))
            {
                this.ExcPowerEventNotify = true;
            }
            else
            {
                this.ExcPowerEventNotify = false;
            }
        }
        #endregion
    }
}
