/*
 * Builds and parses the region query, which carries one optional text value. ToString writes '
 * .region ' and the value exactly as given, not lowercased, but only after the setter has marked
 * it. FromString assigns the region only when a non-blank value is found in the first
 * comma-separated segment.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_GetRegion:Command
	{
		public static string commandName = "GetRegion";
		private Dictionary<string, bool> _paramPresentDict;
		private string m_region;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.NON_CONFIG;
        }
		public Command_GetRegion() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			_paramPresentDict["region"] = false;
		}

		public string region
        {
            get { return m_region; }
            set { m_region = value; _paramPresentDict["region"] = true; }
        }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(_paramPresentDict["region"])
			{
				sb.Append(" "+".region".ToLower()+" ");
				// Setting region to null still marks the key, so the text then ends in '.region '
				// with nothing after it.
				sb.Append(region);
			}
			
			return sb.ToString();
		}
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
		}
	}
}
