/*
 * Builds and parses the "connect" command line with two flag options, or and disableLowPower, and
 * an optional password value. Each setter records the value and marks it present. ToString writes
 * a flag as a bare word only when it is both present and true, and writes the password followed by
 * its text. FromString sets both flags on every call, true when the name is found and false
 * otherwise, and sets the password only when a non-blank value is found.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_Connect : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "Connect";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_CONNECT;
		}
    
        private bool m_or;

        private bool m_disableLowPower;

		private string m_password;

		public Command_Connect()
		{
			_paramPresentDict = new Dictionary<string, bool>();
			_paramPresentDict["or"] = false;
            _paramPresentDict["disableLowPower"] = false;
            _paramPresentDict["password"] = false;
		}

        public bool or
        {
            get
            {
                return this.m_or;
            }
            set
            {
                this.m_or = value;
                // The flag is marked present even when set to false, but ToString also checks the
                // value, so false is never written.
                _paramPresentDict["or"] = true;
            }
        }

        public bool disableLowPower
        {
            get
            {
                return this.m_disableLowPower;
            }
            set
            {
                this.m_disableLowPower = value;
                _paramPresentDict["disableLowPower"] = true;
            }
        }
    
		public string password
		{
			get
			{
				return this.m_password;
			}
			set
			{
				this.m_password = value;
				_paramPresentDict["password"] = true;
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
            if (_paramPresentDict ["or"] && this.or)
            {
                sbCommand.Append(" " + ".or".ToLower());
            }
            if (_paramPresentDict ["disableLowPower"] && this.disableLowPower)
            {
                // The option name is lowercased, so this writes ".disablelowpower".
                sbCommand.Append(" " + ".disableLowPower".ToLower());
            }
            if (_paramPresentDict["password"])
            {
			    // Example: or = true and password = "p1" give "connect .or .password p1".
			    sbCommand.Append(" " + ".password".ToLower() + " ");
			    sbCommand.Append(password);
            }
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',')[0].Split('.');
            // Assigning false in the else branch still marks the flag present; ToString emits
            // nothing for it, so the output matches a line without the flag.
            if (ASCIIUtil.IsNodePresent(parsedObjs, "or"))
            {
                or = true;
            }
            else
            {
                or = false;
            }
            if (ASCIIUtil.IsNodePresent(parsedObjs, "disableLowPower"))
            {
                disableLowPower = true;
            }
            else
            {
                disableLowPower = false;
            }
			foundNode = ASCIIUtil.GetNodeValue(parsedObjs, "password");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				password = foundNode;
			}
		}
	}
}
