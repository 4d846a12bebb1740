/*
 * Represents the "purgetags" command, which has no parameters; ToString always returns the
 * lowercased name, so the output is exactly "purgetags".
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_PurgeTags : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "PurgeTags";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			// Reports the general NON_CONFIG type rather than a type of its own.
			return COMMAND_TYPE.NON_CONFIG;
		}

		public Command_PurgeTags ()
		{
			// Left empty; there are no parameters to track.
			_paramPresentDict = new Dictionary<string, bool>();
		}

		/// <summary>
		/// convert command object to its parameter string representation
		/// </summary>
		/// <returns> command object string representation </returns>
		public override string ToString()
		{
			System.Text.StringBuilder sbCommand = new System.Text.StringBuilder();
			sbCommand.Append(commandName.ToLower());
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			// No option is read, so parsing leaves the object unchanged.
			string[] parsedObjs = str.Split(',')[0].Split('.');
		}
	}
}
