/*
 * Represents the "gettags" command, which takes no parameters: ToString always yields the
 * lowercased name alone, and FromString reads no values from the line.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_GetTags : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "GetTags";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		/// <summary>
		/// A reply to "gettags" is read as tag data by ResponseMetaDataFactory.
		/// </summary>
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_GETTAGS;
		}

		public Command_GetTags ()
		{
			// The dictionary stays empty because the command defines no parameters to mark.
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
			string[] parsedObjs = str.Split(',')[0].Split('.');
		}
	}
}
