/*
 * Represents the read command, which carries a memory bank, offset, length, password and criteria
 * index, along with select flags and optional report and access configs. Each setter marks its key
 * in a presence dictionary, so ToString emits only assigned values, in a fixed order after the
 * lowercased name. FromString rebuilds the state from the text before the first comma. The configs
 * parse the whole string themselves, value options are assigned only when non-blank, and flags are
 * reset to true or false.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Command_Read:Command
    {
        /// <summary>
        /// Presence keys use the property names. Every lookup in ToString needs its key added in
        /// the constructor, or the indexer throws.
        /// </summary>
        Dictionary<string, bool> _paramPresentDict;

        public Command_Read()
        {
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Password"] = false;
            _paramPresentDict["Bank"] = false;
            _paramPresentDict["Offset"] = false;
            _paramPresentDict["Length"] = false;
            _paramPresentDict["CriteriaIndex"] = false;
            _paramPresentDict["DoSelect"] = false;
            _paramPresentDict["NoSelect"] = false;
        }

        public static string commandName = "Read";

        public Param_ReportConfig ReportConfig;

        public Param_AccessConfig AccessConfig;

        string m_Password;
        /// <summary>
        /// Password is stored and emitted exactly as given, without the lowercasing applied to the
        /// rest of the command text.
        /// </summary>
        public string Password
        {
            get { return m_Password; }
            set 
            { 
                m_Password = value;
                _paramPresentDict["Password"] = true;
            }
        }

        ENUM_MEMORY_BANK m_Bank;
        public ENUM_MEMORY_BANK Bank
        {
            get { return m_Bank; }
            set 
            { 
                m_Bank = value;
                _paramPresentDict["Bank"] = true;
            }
        }

        short m_Offset;
        /// <summary>
        /// Offset and Length are shorts, limited to -32768 through 32767. A value of 0 is still
        /// emitted once set, because only presence is checked.
        /// </summary>
        public short Offset
        {
            get { return m_Offset; }
            set 
            { 
                m_Offset = value;
                _paramPresentDict["Offset"] = true;
            }
        }

        short m_Length;
        public short Length
        {
            get { return m_Length; }
            set 
            { 
                m_Length = value;
                _paramPresentDict["Length"] = true;
            }
        }

        short m_CriteriaIndex;
        public short CriteriaIndex
        {
            get { return m_CriteriaIndex; }
            set 
            { 
                m_CriteriaIndex = value;
                _paramPresentDict["CriteriaIndex"] = true;
            }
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

        public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_READ;
        }

        /// <summary>
        /// Example: with Bank set, Offset = 2, Length = 4 and no configs, the result is "read .bank
        /// ", then the bank's lowercased description, then " .offset 2 .length 4". Value options
        /// are gated on presence alone, while DoSelect and NoSelect must also be true.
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

            // Password is appended raw, so its case is kept. A value containing '.' or ',' is cut
            // at that character when FromString splits the text.
            if (_paramPresentDict["Password"]){
                CommandString.Append(" " + ".Password".ToLower() + " ");
                CommandString.Append(Password);
            }
            if (_paramPresentDict["Bank"]){
                CommandString.Append(" " + ".Bank".ToLower() + " ");
                CommandString.Append(ENUMUtil.GetDescription(Bank).ToLower());
            }
            if (_paramPresentDict["Offset"]){
                CommandString.Append(" " + ".Offset".ToLower() + " ");
                CommandString.Append(Offset);
            }
            if (_paramPresentDict["Length"]){
                CommandString.Append(" " + ".Length".ToLower() + " ");
                CommandString.Append(Length);
            }
            if (_paramPresentDict["CriteriaIndex"]){
                CommandString.Append(" " + ".CriteriaIndex".ToLower() + " ");
                CommandString.Append(CriteriaIndex);
            }
            if (_paramPresentDict["DoSelect"] && DoSelect){
                CommandString.Append(" " + ".DoSelect".ToLower());
            }
            if (_paramPresentDict["NoSelect"] && NoSelect){
                CommandString.Append(" " + ".NoSelect".ToLower());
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
            // Each value option is read with ASCIIUtil.GetNodeValue from the dot-split tokens; for
            // example, "read .offset 2 .length 4" splits into "read ", "offset 2 " and "length 4".
            // A blank or missing value leaves the property unassigned.
            val = ASCIIUtil.GetNodeValue(paramToken,"Password");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.Password = val;
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"Bank");
            if (!ASCIIUtil.isNullOrBlank(val)){
                // The bank text goes through the string parser and then
                // ENUMUtil.GetEnumFromString, paired with the GetDescription call that ToString
                // uses to write it.
                string valTemp = (string)ASCIIUtil.ParseValueTypeFromString(val,"String","");
                this.Bank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(valTemp);
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"Offset");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.Offset = (short)(ASCIIUtil.ParseValueTypeFromString(val,"short",""));
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"Length");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.Length = (short)(ASCIIUtil.ParseValueTypeFromString(val,"short",""));
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"CriteriaIndex");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.CriteriaIndex = (short)(ASCIIUtil.ParseValueTypeFromString(val,"short",""));
            }
            // Flags are always reassigned, so after parsing both select keys are marked present,
            // and only a true value reaches the output.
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
            return;
        }
    }
}
