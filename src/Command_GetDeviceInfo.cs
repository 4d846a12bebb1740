/*
 * Builds and parses the "getdeviceinfo" command line, which carries three flag options: battery,
 * temperature and power. Each setter stores the value and marks it present, and ToString appends a
 * flag as a bare lowercase word only when it is both present and true. FromString decides each
 * flag by whether its name is found in the text before the first comma. It assigns true or false
 * through the setters, so after parsing all three are marked present.
 */
namespace BELMEZA
{
	using System;
	using System.Collections.Generic;
	
	public class Command_GetDeviceInfo : Command
	{
		/// <summary>
		/// command name
		/// </summary>
		new public static string commandName = "GetDeviceInfo";

		/// <summary>
		/// mappping parameters supplied to commands and check if all mandatory arguments are present
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
    
		public override COMMAND_TYPE getCommandType()
		{
			return COMMAND_TYPE.COMMAND_GETDEVICEINFO;
		}
    
        /// <summary>
        /// Backing fields default to false, so an unassigned flag and a flag set to false produce
        /// the same output.
        /// </summary>
        private bool m_battery;

        private bool m_temperature;
        
		private bool m_power;

		public Command_GetDeviceInfo()
		{
			_paramPresentDict = new Dictionary<string, bool>();
			_paramPresentDict["battery"] = false;
            _paramPresentDict["temperature"] = false;
            _paramPresentDict["power"] = false;
		}

        public bool battery
        {
            get
            {
                return this.m_battery;
            }
            set
            {
                this.m_battery = value;
                _paramPresentDict["battery"] = true;
            }
        }

        public bool temperature
        {
            get
            {
                return this.m_temperature;
            }
            set
            {
                this.m_temperature = value;
                _paramPresentDict["temperature"] = true;
            }
        }
    
		public bool power
		{
			get
			{
				return this.m_power;
			}
			set
			{
				this.m_power = value;
				_paramPresentDict["power"] = true;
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
            // Flags are written in the fixed order battery, temperature, power; battery = true and
            // power = true give "getdeviceinfo .battery .power".
            if (_paramPresentDict ["battery"] && this.battery)
            {
                sbCommand.Append(" " + ".battery".ToLower());
            }
            if (_paramPresentDict ["temperature"] && this.temperature)
            {
                sbCommand.Append(" " + ".temperature".ToLower());
            }
            if (_paramPresentDict ["power"] && this.power)
            {
				sbCommand.Append(" " + ".power".ToLower());
            }
			return sbCommand.ToString();
		}
    
		public override void FromString(string str)
		{
			// Text after the first comma is discarded, so a flag appearing only there is read as
			// false.
			string[] parsedObjs = str.Split(',')[0].Split('.');
            if (ASCIIUtil.IsNodePresent(parsedObjs, "battery"))
            {
                     battery = true;
            }
            else
            {
                // The false branch still goes through the setter, which replaces any value set
                // before this call.
                battery = false;
            }
            if (ASCIIUtil.IsNodePresent(parsedObjs, "temperature"))
            {
                temperature = true;
            }
            else
            {
                temperature = false;
            }
            if (ASCIIUtil.IsNodePresent(parsedObjs, "power"))
            {
                power = true;
            }
            else
            {
                power = false;
            }
        }
	}
}
