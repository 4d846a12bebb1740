/*
 * Builds and parses the command that runs an access sequence, with an optional nested report
 * configuration and two selection flags. ToString appends the nested configuration's text right
 * after the name, then any flags that are true. FromString always replaces the nested
 * configuration with a new one.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_ExecAccessSequence:Command
	{
		public static string commandName = "ExecAccessSequence";
		private Dictionary<string, bool> _paramPresentDict;
		private bool m_DoSelect;
		private bool m_NoSelect;
		public Param_ReportConfig ReportConfig;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.NON_CONFIG;
        }
		public Command_ExecAccessSequence() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			_paramPresentDict["DoSelect"] = false;
			_paramPresentDict["NoSelect"] = false;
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

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(ReportConfig != null)
			{
				// No space is inserted here, so any separator before the nested text has to come
				// from its own ToString.
				sb.Append(ReportConfig.ToString().ToLower());
			}
			
		
			if(_paramPresentDict["DoSelect"] && DoSelect == true)
				sb.Append(" "+".DoSelect".ToLower());
			if(_paramPresentDict["NoSelect"] && NoSelect == true)
				sb.Append(" "+".NoSelect".ToLower());
			return sb.ToString();
		}
		public override void FromString(string str)
		{
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
			ReportConfig = new Param_ReportConfig();
			// The nested configuration receives the full input, including any segments after the
			// first comma, while the flags below are read from the first segment only.
			ReportConfig.FromString(str);
			if(ASCIIUtil.IsNodePresent(cnodes,"DoSelect"))
				DoSelect = true;
			else
				DoSelect = false;
			if(ASCIIUtil.IsNodePresent(cnodes,"NoSelect"))
				NoSelect = true;
			else
				NoSelect = false;
		}
	}
}
