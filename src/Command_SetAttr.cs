/*
 * Builds and parses the "setattr" command line with four optional parameters: attnum, atttype,
 * attvalue and offset. Each property setter stores the value and marks its key in
 * _paramPresentDict. ToString writes only marked parameters, in a fixed order, after the
 * lowercased command name. FromString fills properties through the same setters, so parsed
 * parameters are marked present and the object can be written back out with ToString.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_SetAttr : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "SetAttr";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_SETATTR;
		}
    
		private int m_attnum;
    
		private string m_atttype;
    
		private int m_attvalue;
    
		private int m_offset;

		public Command_SetAttr ()
		{
			// Every key is seeded as false here because ToString indexes the dictionary directly;
			// a key missing from this list would make that lookup throw.
			_paramPresentDict = new Dictionary<string, bool>();
			_paramPresentDict["attnum"] = false;
			_paramPresentDict["atttype"] = false;
			_paramPresentDict["attvalue"] = false;
			_paramPresentDict["offset"] = false;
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
				// Any assignment marks the key, so setting attnum to 0 still emits ".attnum 0".
				_paramPresentDict["attnum"] = true;
			}
		}
    
		public string atttype
		{
			get
			{
				return this.m_atttype;
			}
			set
			{
				this.m_atttype = value;
				_paramPresentDict["atttype"] = true;
			}
		}
    
		public int attvalue
		{
			get
			{
				return this.m_attvalue;
			}
			set
			{
				this.m_attvalue = value;
				_paramPresentDict["attvalue"] = true;
			}
		}
    
		public int offset
		{
			get
			{
				return this.m_offset;
			}
			set
			{
				this.m_offset = value;
				_paramPresentDict["offset"] = true;
			}
		}

		/// <summary>
		/// convert command object to its parameter string representation
		/// </summary>
		/// <returns> command object string representation </returns>
		public override string ToString()
		{
			// Example: attnum = 5 and offset = 2, with the other two unset, produce "setattr
			// .attnum 5 .offset 2".
			System.Text.StringBuilder sbCommand = new System.Text.StringBuilder();
			sbCommand.Append(commandName.ToLower());
			if (_paramPresentDict["attnum"])
			{
				sbCommand.Append(" " + ".attnum".ToLower() + " ");
				sbCommand.Append(attnum);
			}
			if (_paramPresentDict["atttype"])
			{
				sbCommand.Append(" " + ".atttype".ToLower() + " ");
				sbCommand.Append(atttype);
			}
			if (_paramPresentDict["attvalue"])
			{
				sbCommand.Append(" " + ".attvalue".ToLower() + " ");
				sbCommand.Append(attvalue);
			}
			if (_paramPresentDict["offset"])
			{
				sbCommand.Append(" " + ".offset".ToLower() + " ");
				sbCommand.Append(offset);
			}
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			string foundNode = null;
			// Only text before the first comma is used; for "setattr .attnum 5 .atttype byte" the
			// dot split gives "setattr ", "attnum 5 " and "atttype byte", which are then searched
			// by name.
			string[] parsedObjs = str.Split(',')[0].Split('.');
			foundNode = ASCIIUtil.GetNodeValue(parsedObjs, "attnum");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				attnum = (int) ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}
			foundNode = ASCIIUtil.GetNodeValue(parsedObjs, "atttype");
			// A null or blank value leaves the property, and its present flag, untouched.
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				atttype = foundNode;
			}
			foundNode = ASCIIUtil.GetNodeValue(parsedObjs, "attvalue");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				attvalue = (int) ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}
			foundNode = ASCIIUtil.GetNodeValue(parsedObjs, "offset");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				offset = (int) ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}
		}
	}
}
