/*
 * Builds the abort command, which has no options: ToString always returns 'abort', and FromString
 * splits its input like the other commands but assigns nothing. Its command type is NON_CONFIG.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_Abort:Command
	{
		public static string commandName = "abort";
		private Dictionary<string, bool> _paramPresentDict;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.NON_CONFIG;
        }
		public Command_Abort() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			
			return sb.ToString();
		}
		public override void FromString(string str)
		{
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
		}
	}
}
