/*
 * Represents the write command. It carries the same bank, offset, password, criteria index and
 * select options as the read command, plus a byte-array payload and a block-write flag. Setters
 * record presence, and ToString appends assigned options after the lowercased name and any config
 * text. FromString reconstructs the object from the text before the first comma, creating new
 * report and access configs from the same string.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Command_Write:Command
    {
        /// <summary>
        /// Every key read by ToString is added here. Adding an option means a key here, a property
        /// setter, a ToString branch and a FromString branch, all with the same spelling.
        /// </summary>
        Dictionary<string, bool> _paramPresentDict;

        public Command_Write()
        {
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Password"] = false;
            _paramPresentDict["Bank"] = false;
            _paramPresentDict["Offset"] = false;
            _paramPresentDict["Data"] = false;
            _paramPresentDict["DoBlockWrite"] = false;
            _paramPresentDict["CriteriaIndex"] = false;
            _paramPresentDict["DoSelect"] = false;
            _paramPresentDict["NoSelect"] = false;
        }

        public static string commandName = "Write";

        public Param_ReportConfig ReportConfig;

        public Param_AccessConfig AccessConfig;

        string m_Password;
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
        public short Offset
        {
            get { return m_Offset; }
            set 
            { 
                m_Offset = value;
                _paramPresentDict["Offset"] = true;
            }
        }

        byte[] m_Data;
        /// <summary>
        /// The setter stores the given array reference without copying it, so later changes to the
        /// caller's array appear in ToString. Assigning null still marks Data present.
        /// </summary>
        public byte[] Data
        {
            get { return m_Data; }
            set 
            { 
                m_Data = value;
                _paramPresentDict["Data"] = true;
            }
        }

        bool m_DoBlockWrite;
        public bool DoBlockWrite
        {
            get { return m_DoBlockWrite; }
            set 
            { 
                m_DoBlockWrite = value;
                _paramPresentDict["DoBlockWrite"] = true;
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
            return COMMAND_TYPE.COMMAND_WRITE;
        }

        /// <summary>
        /// Order after the configs is password, bank, offset, data, block-write, criteria index,
        /// then the select flags. Example: Offset = 4, Data set and DoBlockWrite = true yield "
        /// .offset 4 .data ", then the converted bytes, then " .doblockwrite".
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
            // Data is converted by ASCIIUtil with the "byteArray" and "Hex" arguments, and
            // FromString parses it back with the same two arguments, so a change to one side needs
            // the matching change on the other.
            if (_paramPresentDict["Data"]){
                CommandString.Append(" " + ".Data".ToLower() + " ");
                CommandString.Append(ASCIIUtil.ConvertArrayToString(Data,"byteArray","Hex"));
            }
            // DoBlockWrite needs both presence and a true value; setting it to false emits
            // nothing.
            if (_paramPresentDict["DoBlockWrite"] && DoBlockWrite){
                CommandString.Append(" " + ".DoBlockWrite".ToLower());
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

        /// <summary>
        /// The parse order here does not affect the result, because each option is looked up by its
        /// name among the tokens rather than by position.
        /// </summary>
        public override void FromString(String str)
        {
            String val = null;
            String[] paramToken = str.Split(',')[0].Split('.');
            this.ReportConfig = new Param_ReportConfig();
            this.ReportConfig.FromString(str);
            this.AccessConfig = new Param_AccessConfig();
            this.AccessConfig.FromString(str);
            val = ASCIIUtil.GetNodeValue(paramToken,"Password");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.Password = val;
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"Bank");
            if (!ASCIIUtil.isNullOrBlank(val)){
                string valTemp = (string)ASCIIUtil.ParseValueTypeFromString(val,"String","");
                this.Bank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(valTemp);
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"Offset");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.Offset = (short)(ASCIIUtil.ParseValueTypeFromString(val,"short",""));
            }
            // Data is assigned only for a non-blank value. The cast requires ParseArrayFromString
            // to return a byte[] for "byteArray", otherwise it throws InvalidCastException.
            val = ASCIIUtil.GetNodeValue(paramToken,"Data");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.Data = (byte[])(ASCIIUtil.ParseArrayFromString(val,"byteArray","Hex"));
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"DoBlockWrite")){
                this.DoBlockWrite = true;            
            }else {            
                this.DoBlockWrite = false;
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"CriteriaIndex");
            if (!ASCIIUtil.isNullOrBlank(val)){
                this.CriteriaIndex = (short)(ASCIIUtil.ParseValueTypeFromString(val,"short",""));
            }
            // As with the other flags, both select flags end up marked present after parsing. An
            // absent token sets the flag to false, so it adds nothing to ToString.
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
