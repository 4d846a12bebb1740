/*
 * Builds and parses the "setdynamicpower" command line with three flag options, Enable, Disable
 * and NoExec, each written as a bare lowercase word when present and true. Setters mark a flag
 * present on any assignment. FromString assigns all three flags from whether their names appear
 * before the first comma.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_SetDynamicPower : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "SetDynamicPower";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_SETDYNAMICPOWER;
		}
    
		private bool m_Enable;
    
		private bool m_Disable;
    
		private bool m_NoExec;

		public Command_SetDynamicPower ()
		{
			_paramPresentDict = new Dictionary<string, bool>();
			_paramPresentDict["Enable"] = false;
			_paramPresentDict["Disable"] = false;
			_paramPresentDict["NoExec"] = false;
		}
    
		public bool Enable
		{
			get
			{
				return this.m_Enable;
			}
			set
			{
				this.m_Enable = value;
				_paramPresentDict["Enable"] = true;
			}
		}
    
		public bool Disable
		{
			get
			{
				return this.m_Disable;
			}
			set
			{
				this.m_Disable = value;
				_paramPresentDict["Disable"] = true;
			}
		}
    
		public bool NoExec
		{
			get
			{
				return this.m_NoExec;
			}
			set
			{
				this.m_NoExec = value;
				_paramPresentDict["NoExec"] = true;
			}
		}

		/// <summary>
		/// convert command object to its parameter string representation
		/// </summary>
		/// <returns> command object string representation </returns>
		public override string ToString()
		{
			System.Text.StringBuilder sbCommand = new System.Text.StringBuilder();
			sbCommand.Append(commandName.ToLower());
			// Each flag is tested on its own, so Enable and Disable both true give
			// "setdynamicpower .enable .disable".
			if (_paramPresentDict["Enable"] && Enable)
			{
				// Lowercasing turns ".Enable" into ".enable", so the written option differs in
				// case from the property name and the dictionary key.
				sbCommand.Append(" " + ".Enable".ToLower());
			}
			if (_paramPresentDict["Disable"] && Disable)
			{
				sbCommand.Append(" " + ".Disable".ToLower());
			}
			if (_paramPresentDict["NoExec"] && NoExec)
			{
				sbCommand.Append(" " + ".NoExec".ToLower());
			}
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			string[] parsedObjs = str.Split(',')[0].Split('.');
			// Every flag is reassigned here, so values set before FromString are replaced rather
			// than merged.
			if (ASCIIUtil.IsNodePresent(parsedObjs, "Enable"))
			{
				Enable = true;
			}
			else
			{
				Enable = false;
			}
			if (ASCIIUtil.IsNodePresent(parsedObjs, "Disable"))
			{
				Disable = true;
			}
			else
			{
				Disable = false;
			}
			if (ASCIIUtil.IsNodePresent(parsedObjs, "NoExec"))
			{
				NoExec = true;
			}
			else
			{
				NoExec = false;
			}
		}
	}
}
