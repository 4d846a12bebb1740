/*
 * Builds the 'beginaccesssequence' command text, which takes no options: ToString always returns
 * the lowercased name, and FromString splits its input but assigns nothing, so parsing leaves the
 * instance unchanged. Its command type is NON_CONFIG.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_BeginAccessSequence:Command
	{
		public static string commandName = "BeginAccessSequence";
		private Dictionary<string, bool> _paramPresentDict;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.NON_CONFIG;
        }
		public Command_BeginAccessSequence() : base()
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
