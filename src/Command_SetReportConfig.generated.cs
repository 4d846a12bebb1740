/*
 * Builds and parses the report configuration command, which wraps a nested report configuration
 * and a NoExec flag. When the nested configuration is not null, ToString appends its text right
 * after the name, then '.noexec' if that flag was set to true. FromString replaces the nested
 * configuration with one parsed from the whole input and reads the NoExec flag back.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_SetReportConfig:Command
	{
		public static string commandName = "SetReportConfig";
		private bool m_NoExec;
		private Dictionary<string, bool> _paramPresentDict;
		public Param_ReportConfig ReportConfig;
		public bool NoExec
        {
            get {return m_NoExec; }
            set { m_NoExec = value; _paramPresentDict["NoExec"] = true; }
        }

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_SETREPORTCONFIG;
        }
		public Command_SetReportConfig() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			// The NoExec key is seeded here so that ToString's lookup works even when NoExec was
			// never set.
			_paramPresentDict["NoExec"] = false;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(ReportConfig != null)
			{
				sb.Append(ReportConfig.ToString().ToLower());
			}
			
		
			if(_paramPresentDict["NoExec"] && NoExec == true)
				sb.Append(" "+ ".NoExec".ToLower());
			return sb.ToString();
		}
		public override void FromString(string str)
		{
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
			ReportConfig = new Param_ReportConfig();
			ReportConfig.FromString(str);
			NoExec = ASCIIUtil.IsNodePresent(cnodes, "NoExec");
		}
	}
}
