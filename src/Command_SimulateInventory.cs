/*
 * Builds and parses a simulated-inventory command with three optional numeric settings: version,
 * mode and read rate. Setters mark each setting in a presence dictionary. ToString writes only the
 * marked settings after the lowercased command name, and FromString assigns whichever non-blank
 * values it finds.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Command_SimulateInventory : Command
    {
        public static string commandName = "SimulateInventory";		

        private System.Collections.Generic.Dictionary<string, Boolean> _paramPresentDict;

        public override COMMAND_TYPE getCommandType()
        {
            // Reported as NON_CONFIG rather than as a configuration command type.
            return COMMAND_TYPE.NON_CONFIG;
        }

        public Command_SimulateInventory()
        {
            // All three keys start false, so an untouched command renders as "simulateinventory".
            _paramPresentDict = new System.Collections.Generic.Dictionary<string, Boolean>();
            _paramPresentDict["version"] = false;
            _paramPresentDict["mode"] = false;
            _paramPresentDict["readrate"] = false;
        }
                           
			  
        private short m_version;			  
        public short version
        {
            get { return m_version; }
            set { m_version = value; _paramPresentDict["version"] = true; }
        }
							
			
        private short m_mode;			  
        public short mode
        {
            get { return m_mode; }
            set { m_mode = value; _paramPresentDict["mode"] = true; }
        }
							
			
        private int m_readrate;			  
        public int readrate
        {
            get { return m_readrate; }
            set { m_readrate = value; _paramPresentDict["readrate"] = true; }
        }
				
		
        /// <summary>
        /// For example, version = 1 and readrate = 100 give "simulateinventory .version 1 .readrate
        /// 100". Mode is left out because it was never set, not because its value is 0; a mode
        /// explicitly set to 0 is written.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sbStr = new StringBuilder();

            sbStr.Append((commandName.ToLower()));

            if (_paramPresentDict["version"])
            {
                sbStr.Append(" "  + (".version".ToLower()) +  " ");
				sbStr.Append(version );
            }
						
            if (_paramPresentDict["mode"])
            {
                sbStr.Append(" "  + (".mode".ToLower()) +  " ");
				sbStr.Append(mode );
            }
						
            if (_paramPresentDict["readrate"])
            {
                sbStr.Append(" "  + (".readrate".ToLower()) +  " ");
				sbStr.Append(readrate );
            }
            
            return sbStr.ToString();
        }
                        
        /// <summary>
        /// Only the text before the first comma is split on '.'. A setting with no non-blank value
        /// keeps its earlier value and presence mark, so parsing never clears a setting. A null str
        /// throws NullReferenceException at the Split call.
        /// </summary>
        public override void FromString(String str)
        {
            String value = null;
            
			String[] tempStrings = str.Split(',');
			String[] nodes = tempStrings[0].Split ('.');
                                    
            value = ASCIIUtil.GetNodeValue(nodes, "version");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                version = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "mode");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                mode = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "readrate");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // readrate is parsed as "int", unlike the two short settings.
                readrate = (int)ASCIIUtil.ParseValueTypeFromString(value, "int",  "");
            }
        }
    }
}
