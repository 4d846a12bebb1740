/*
 * Builds and parses the "setuniquereport" command line from three boolean options, Enable, Disable
 * and NoExec. A setter records the value and flags the key in _paramPresentDict. ToString appends
 * ".enable", ".disable" or ".noexec" only for keys that are flagged and true, in that order.
 * FromString reads the text before the first comma and assigns each option true or false according
 * to whether its name is found.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_SetUniqueReport : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "SetUniqueReport";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_SETUNIQUEREPORT;
		}
    
		/// <summary>
		/// All three fields start false, so a freshly built object prints just "setuniquereport".
		/// </summary>
		private bool m_Enable;
    
		private bool m_Disable;
    
		private bool m_NoExec;

		public Command_SetUniqueReport ()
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
			if (_paramPresentDict["Enable"] && Enable)
			{
				sbCommand.Append(" " + ".Enable".ToLower());
			}
			if (_paramPresentDict["Disable"] && Disable)
			{
				sbCommand.Append(" " + ".Disable".ToLower());
			}
			// Example: Disable = true and NoExec = true yield "setuniquereport .disable .noexec".
			if (_paramPresentDict["NoExec"] && NoExec)
			{
				sbCommand.Append(" " + ".NoExec".ToLower());
			}
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			string[] parsedObjs = str.Split(',')[0].Split('.');
			// Because each branch assigns through a setter, all three keys end up flagged after
			// parsing; ToString still prints only the true ones.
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
