/*
 * Represents a capabilities query: a NON_CONFIG command with no parameters whose text is always
 * "getcapabilities".
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Command_GetCapabilities : Command
    {
        public static string commandName = "GetCapabilities";		

        private System.Collections.Generic.Dictionary<string, Boolean> _paramPresentDict;

        public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.NON_CONFIG;
        }

        public Command_GetCapabilities()
        {
            _paramPresentDict = new System.Collections.Generic.Dictionary<string, Boolean>();
        }
				
		
        public override String ToString()
        {
            StringBuilder sbStr = new StringBuilder();

            sbStr.Append((commandName.ToLower()));
            
            return sbStr.ToString();
        }
                        
        /// <summary>
        /// Parsing reads no values and changes no state. A null str still throws
        /// NullReferenceException at the Split call.
        /// </summary>
        public override void FromString(String str)
        {
			String[] tempStrings = str.Split(',');
			String[] nodes = tempStrings[0].Split ('.');
        }
    }
}
