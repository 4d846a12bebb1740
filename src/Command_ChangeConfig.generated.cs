/*
 * Builds and parses the configuration-change command, whose single option is a mode enum. Once
 * Mode has been set, ToString writes ' .mode ' and the lowercased description of the mode.
 * FromString assigns Mode only when a non-blank Mode value is found in the first comma-separated
 * segment.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_ChangeConfig:Command
	{
		public static string commandName = "ChangeConfig";
		private Dictionary<string, bool> _paramPresentDict;
		private ENUM_CHANGE_CONFIG_MODE m_Mode;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.NON_CONFIG;
        }
		public Command_ChangeConfig() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			_paramPresentDict["Mode"] = false;
		}

		public ENUM_CHANGE_CONFIG_MODE Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; _paramPresentDict["Mode"] = true; }
        }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(_paramPresentDict["Mode"])
			{
				sb.Append(" "+".Mode".ToLower()+" ");
				sb.Append(ENUMUtil.GetDescription(Mode).ToLower());
			}
			
			return sb.ToString();
		}
		public override void FromString(string str)
		{
			string strVal = null;
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
			strVal = ASCIIUtil.GetNodeValue(cnodes, "Mode");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				// Unlike the integer-coded enums of the query command, the mode is read as a
				// string and passed as a string to the enum lookup.
				string val =(string) ASCIIUtil.ParseValueTypeFromString(strVal,"String","");
				Mode = ENUMUtil.GetEnumFromString<ENUM_CHANGE_CONFIG_MODE>(val);
			}
		}
	}
}
