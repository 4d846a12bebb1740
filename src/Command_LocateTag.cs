/*
 * Builds and parses a locate-tag command with an optional version and an optional EPC byte array.
 * Setters mark each setting present, ToString writes only the marked ones after "locatetag", and
 * FromString assigns the non-blank values found in the text before the first comma.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Command_LocateTag : Command
    {
        public static string commandName = "LocateTag";		

        private System.Collections.Generic.Dictionary<string, Boolean> _paramPresentDict;

        public override COMMAND_TYPE getCommandType()
        {
            // Reported as NON_CONFIG rather than as a configuration command type.
            return COMMAND_TYPE.NON_CONFIG;
        }

        public Command_LocateTag()
        {
            _paramPresentDict = new System.Collections.Generic.Dictionary<string, Boolean>();
            _paramPresentDict["version"] = false;
            _paramPresentDict["epc"] = false;
        }
                           
			  
        private short m_version;			  
        public short version
        {
            get { return m_version; }
            set { m_version = value; _paramPresentDict["version"] = true; }
        }
							
			
        private byte[] m_epc;			  
        public byte[] epc
        {
            get { return m_epc; }
            // The array reference is stored as given, not copied, and assigning null still marks
            // the EPC present.
            set { m_epc = value; _paramPresentDict["epc"] = true; }
        }
				
		
        /// <summary>
        /// With only version = 2 set, the result is "locatetag .version 2".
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
						
            if (_paramPresentDict["epc"])
            {
                sbStr.Append(" "  + (".epc".ToLower()) +  " ");
				// The EPC is written through ASCIIUtil.ConvertArrayToString in "Hex" format, the
				// same format FromString parses it with.
				sbStr.Append(ASCIIUtil.ConvertArrayToString(epc, "byteArray",  "Hex") );
            }
            
            return sbStr.ToString();
        }
                        
        public override void FromString(String str)
        {
            String value = null;
            
			String[] tempStrings = str.Split(',');
			String[] nodes = tempStrings[0].Split ('.');
                                    
            // A missing or blank value leaves the earlier setting and its presence mark unchanged.
            value = ASCIIUtil.GetNodeValue(nodes, "version");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                version = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "epc");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                epc = (byte[])ASCIIUtil.ParseArrayFromString(value, "byteArray",  "Hex");
            }
        }
    }
}
