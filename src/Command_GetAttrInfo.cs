/*
 * Builds and parses the "getattrinfo" command line, whose only parameter is attnum. Assigning
 * attnum marks it present, and ToString adds ".attnum N" only when it is marked. FromString
 * assigns it through the same setter when the line carries a non-blank value.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_GetAttrInfo : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "GetAttrInfo";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_GETATTRINFO;
		}
    
		private int m_attnum;

		public Command_GetAttrInfo ()
		{
			_paramPresentDict = new Dictionary<string, bool>();
			_paramPresentDict["attnum"] = false;
		}
    
		public int attnum
		{
			get
			{
				return this.m_attnum;
			}
			set
			{
				this.m_attnum = value;
				_paramPresentDict["attnum"] = true;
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
			if (_paramPresentDict["attnum"])
			{
				sbCommand.Append(" " + ".attnum".ToLower() + " ");
				// With attnum = 3 the result is "getattrinfo .attnum 3"; if attnum was never
				// assigned, it is just "getattrinfo".
				sbCommand.Append(attnum);
			}
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			string foundNode = null;
			// Text after the first comma is dropped before splitting on dots.
			string[] parsedObjs = str.Split(',')[0].Split('.');
			foundNode = ASCIIUtil.GetNodeValue(parsedObjs, "attnum");
			// An absent or blank value leaves attnum unassigned, so a later ToString omits it.
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				attnum = (int) ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}
		}
	}
}
