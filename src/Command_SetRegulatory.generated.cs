/*
 * Builds and parses the regulatory settings command: a region name, a channel list text, hopping
 * on and off flags, and NoExec. Setters mark options in a presence dictionary. ToString writes
 * marked text values as given, and writes a flag only when it is marked and true. FromString fills
 * the same setters from the first comma-separated segment of its input.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_SetRegulatory:Command
	{
		public static string commandName = "SetRegulatory";
		private Dictionary<string, bool> _paramPresentDict;
		private string m_region;
		private bool m_hoppingon;
		private bool m_hoppingoff;
		private string m_enabledchannels;
		private bool m_NoExec;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_SETREGULATORY;
        }
		public Command_SetRegulatory() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			_paramPresentDict["region"] = false;
			_paramPresentDict["hoppingon"] = false;
			_paramPresentDict["hoppingoff"] = false;
			_paramPresentDict["enabledchannels"] = false;
			_paramPresentDict["NoExec"] = false;
		}
		public string region
        {
            get { return m_region; }
            set { m_region = value; _paramPresentDict["region"] = true; }
        }
		public bool hoppingon
        {
            get { return m_hoppingon; }
            set { m_hoppingon = value; _paramPresentDict["hoppingon"] = true; }
        }
		public bool hoppingoff
        {
            get { return m_hoppingoff; }
            set { m_hoppingoff = value; _paramPresentDict["hoppingoff"] = true; }
        }

		public string enabledchannels
        {
            get { return m_enabledchannels; }
            set { m_enabledchannels = value; _paramPresentDict["enabledchannels"] = true; }
        }
		public bool NoExec
        {
            get { return m_NoExec; }
            set { m_NoExec = value; _paramPresentDict["NoExec"] = true; }
        }

		/// <summary>
		/// The order is region, hoppingon, hoppingoff, enabledchannels, NoExec. The two hopping
		/// flags are independent, so if both are true, both are written. With region 'x' and
		/// hoppingon true, the text is 'setregulatory .region x .hoppingon'.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(_paramPresentDict["region"])
			{
				sb.Append(" "+".region".ToLower()+" ");
				sb.Append(region);
			}
			
		
			if(_paramPresentDict["hoppingon"] && hoppingon == true)
				sb.Append(" "+".hoppingon".ToLower());
			if(_paramPresentDict["hoppingoff"] && hoppingoff == true)
				sb.Append(" "+".hoppingoff".ToLower());
			if(_paramPresentDict["enabledchannels"])
			{
				sb.Append(" "+".enabledchannels".ToLower()+" ");
				sb.Append(enabledchannels);
			}
			
		
			if(_paramPresentDict["NoExec"] && NoExec == true)
				sb.Append(" "+".NoExec".ToLower());
			return sb.ToString();
		}
		/// <summary>
		/// Region and channel text are assigned only when non-blank, so earlier values stay
		/// otherwise. The three flags are always assigned true or false, depending on whether their
		/// node is present.
		/// </summary>
		public override void FromString(string str)
		{
			string strVal = null;
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
			strVal = ASCIIUtil.GetNodeValue(cnodes, "region");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				region = strVal;
			}
			if(ASCIIUtil.IsNodePresent(cnodes,"hoppingon"))
				hoppingon = true;
			else
				hoppingon = false;
			if(ASCIIUtil.IsNodePresent(cnodes,"hoppingoff"))
				hoppingoff = true;
			else
				hoppingoff = false;
			// Channels are read with GetNodeValues, while every other option in these commands
			// uses GetNodeValue.
			strVal = ASCIIUtil.GetNodeValues(cnodes, "enabledchannels");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				enabledchannels = strVal;
			}
			if(ASCIIUtil.IsNodePresent(cnodes,"NoExec"))
				NoExec = true;
			else
				NoExec = false;
		}
	}
}
