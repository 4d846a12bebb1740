/*
 * Builds and parses the antenna configuration command: power, link profile index and Tari as
 * unsigned numbers, plus three bare flags. Each setter marks its option in a presence dictionary.
 * ToString writes only marked values, and writes a flag only if it is marked and true. FromString
 * assigns parsed values through the same setters.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_SetAntennaConfiguration:Command
	{
		public static string commandName = "SetAntennaConfiguration";
		/// <summary>
		/// The constructor seeds all six keys. A setter marks its key even for zero, so Power = 0
		/// is still written.
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
		private ushort m_Power;
		private ushort m_LinkProfileIndex;
		private uint m_Tari;
		private bool m_DoSelect;
		private bool m_NoSelect;
		private bool m_NoExec;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_SETANTENNACONFIGURATION;
        }
		public Command_SetAntennaConfiguration() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			_paramPresentDict["Power"] = false;
			_paramPresentDict["LinkProfileIndex"] = false;
			_paramPresentDict["Tari"] = false;
			_paramPresentDict["DoSelect"] = false;
			_paramPresentDict["NoSelect"] = false;
			_paramPresentDict["NoExec"] = false;
		}
		public ushort Power
        {
            get { return m_Power; }
            set { m_Power = value; _paramPresentDict["Power"] = true; }
        }

		public ushort LinkProfileIndex
        {
            get { return m_LinkProfileIndex; }
            set { m_LinkProfileIndex = value; _paramPresentDict["LinkProfileIndex"] = true; }
        }

		public uint Tari
        {
            get { return m_Tari; }
            set { m_Tari = value; _paramPresentDict["Tari"] = true; }
        }
		public bool DoSelect
        {
            get { return m_DoSelect; }
            set { m_DoSelect = value; _paramPresentDict["DoSelect"] = true; }
        }
		public bool NoSelect
        {
            get { return m_NoSelect; }
            set { m_NoSelect = value; _paramPresentDict["NoSelect"] = true; }
        }
		public bool NoExec
        {
            get { return m_NoExec; }
            set { m_NoExec = value; _paramPresentDict["NoExec"] = true; }
        }

		/// <summary>
		/// The order is fixed: power, link profile index, Tari, then DoSelect, NoSelect and NoExec.
		/// With Power = 300, Tari = 25000 and DoSelect = true, the text is 'setantennaconfiguration
		/// .power 300 .tari 25000 .doselect'.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(_paramPresentDict["Power"])
			{
				sb.Append(" "+".Power".ToLower()+" ");
				sb.Append(Power);
			}
			if(_paramPresentDict["LinkProfileIndex"])
			{
				sb.Append(" "+".LinkProfileIndex".ToLower()+" ");
				sb.Append(LinkProfileIndex);
			}
			if(_paramPresentDict["Tari"])
			{
				sb.Append(" "+".Tari".ToLower()+" ");
				sb.Append(Tari);
			}
			
		
			if(_paramPresentDict["DoSelect"] && DoSelect == true)
				sb.Append(" "+".DoSelect".ToLower());
			if(_paramPresentDict["NoSelect"] && NoSelect == true)
				sb.Append(" "+".NoSelect".ToLower());
			if(_paramPresentDict["NoExec"] && NoExec == true)
				sb.Append(" "+".NoExec".ToLower());
			return sb.ToString();
		}
		/// <summary>
		/// Nodes come only from the text before the first comma, split on dots. A numeric option is
		/// assigned only when its value is non-blank; otherwise the earlier value stays. The three
		/// flags are always assigned: true when their node is present, false when it is not.
		/// </summary>
		public override void FromString(string str)
		{
			string strVal = null;
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
			strVal = ASCIIUtil.GetNodeValue(cnodes, "Power");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				Power =(ushort) ASCIIUtil.ParseValueTypeFromString(strVal,"ushort","");
			}
			strVal = ASCIIUtil.GetNodeValue(cnodes, "LinkProfileIndex");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				LinkProfileIndex =(ushort) ASCIIUtil.ParseValueTypeFromString(strVal,"ushort","");
			}
			strVal = ASCIIUtil.GetNodeValue(cnodes, "Tari");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				// Tari is parsed as 'uint' and cast to uint, the only option in this command wider
				// than ushort.
				Tari =(uint) ASCIIUtil.ParseValueTypeFromString(strVal,"uint","");
			}
			if(ASCIIUtil.IsNodePresent(cnodes,"DoSelect"))
				DoSelect = true;
			else
				DoSelect = false;
			if(ASCIIUtil.IsNodePresent(cnodes,"NoSelect"))
				NoSelect = true;
			else
				NoSelect = false;
			if(ASCIIUtil.IsNodePresent(cnodes,"NoExec"))
				NoExec = true;
			else
				NoExec = false;
		}
	}
}
