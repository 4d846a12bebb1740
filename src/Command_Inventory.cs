/*
 * Represents the inventory command. It renders "inventory" followed by any report options, access
 * options, batch mode and its own select and no-exec flags, and it parses the same text back.
 * Parsing hands the whole string to fresh report and access configs, then reads this command's own
 * tokens from the same text, so one option string feeds all three objects.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Command_Inventory:Command
    {
        /// <summary>
        /// Holds presence keys for this command's own settings. The key for Batch_Mode is
        /// "batchmode", not the property name, so the setter and ToString must use that same
        /// spelling.
        /// </summary>
        Dictionary<string, bool> _paramPresentDict;

        public Command_Inventory()
        {
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["NoExec"] = false;
            _paramPresentDict["batchmode"] = false;
            _paramPresentDict["DoSelect"] = false;
            _paramPresentDict["NoSelect"] = false;
        }

        bool m_DoSelect;
        public bool DoSelect
        {
            get { return m_DoSelect; }
            set 
            { 
                m_DoSelect = value;
                _paramPresentDict["DoSelect"] = true;
            }
        }

        bool m_NoSelect;
        public bool NoSelect
        {
            get { return m_NoSelect; }
            set 
            { 
                m_NoSelect = value;
                _paramPresentDict["NoSelect"] = true;
            }
        }

        /// <summary>
        /// Shared by all instances and publicly writable. ToString lowercases it, so "Inventory" is
        /// sent as "inventory".
        /// </summary>
        public static string commandName = "Inventory";

        /// <summary>
        /// Null by default. ToString skips a null config, and FromString always replaces both
        /// configs with new instances.
        /// </summary>
        public Param_ReportConfig ReportConfig;

        public Param_AccessConfig AccessConfig;

        bool m_NoExec;
        public bool NoExec
        {
            get { return m_NoExec; }
            set 
            { 
                m_NoExec = value;
                _paramPresentDict["NoExec"] = true;
            }
        }

        ENUM_BATCH_MODE m_Batch_Mode;
        public ENUM_BATCH_MODE Batch_Mode
        {
            get { return m_Batch_Mode; }
            set 
            { 
                m_Batch_Mode = value;
                _paramPresentDict["batchmode"] = true;
            }
        }

        public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_INVENTORY;
        }
        
        /// <summary>
        /// Output order is the lowercased name, report options, access options, then batch mode,
        /// the select flags and NoExec. Example: with only NoExec = true set, the result is
        /// "inventory .noexec". Batch_Mode is emitted as its lowercased ENUMUtil description
        /// whenever it has been assigned, including its default value.
        /// </summary>
        public override String ToString()
        {
            String ret = null;
            StringBuilder CommandString = new StringBuilder();
            CommandString.Append(commandName.ToLower());

            if (ReportConfig != null){
                CommandString.Append(this.ReportConfig.ToString().ToLower());
            }
            if (AccessConfig != null){
                CommandString.Append(this.AccessConfig.ToString().ToLower());
            }

            if (_paramPresentDict["batchmode"]){
                CommandString.Append(" " + ".batchmode".ToLower() + " ");
                CommandString.Append(ENUMUtil.GetDescription(Batch_Mode).ToLower());
            }
            if (_paramPresentDict["DoSelect"] && DoSelect){
                CommandString.Append(" " + ".DoSelect".ToLower());
            }
            if (_paramPresentDict["NoSelect"] && NoSelect){
                CommandString.Append(" " + ".NoSelect".ToLower());
            }
            if (_paramPresentDict["NoExec"] && NoExec){
                CommandString.Append(" " + ".NoExec".ToLower());
            }
            ret = CommandString.ToString();
            return ret;
        }

        public override void FromString(String str)
        {
            String val = null;
            String[] paramToken = str.Split(',')[0].Split('.');
            this.ReportConfig = new Param_ReportConfig();
            this.ReportConfig.FromString(str);
            this.AccessConfig = new Param_AccessConfig();
            this.AccessConfig.FromString(str);
            // Batch mode is assigned only for a non-blank value, so text without it leaves the
            // property unset and out of ToString.
            val = ASCIIUtil.GetNodeValue(paramToken,"batchmode");
            if (!ASCIIUtil.isNullOrBlank(val)){
                string valTemp = (string)ASCIIUtil.ParseValueTypeFromString(val,"String","");
                this.Batch_Mode = ENUMUtil.GetEnumFromString<ENUM_BATCH_MODE>(valTemp);
            }            
            if (ASCIIUtil.IsNodePresent(paramToken,"DoSelect")){
                this.DoSelect = true;            
            }else {            
                this.DoSelect = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"NoSelect")){
                this.NoSelect = true;            
            }else {            
                this.NoSelect = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"NoExec")){
                this.NoExec = true;            
            }else {            
                this.NoExec = false;
            }
            return;
        }
    }
}
