/*
 * Builds and parses an access-criteria command that carries a list of filter entries. The outer
 * command holds an array of Param_Accesscriteria. Its ToString appends each non-null entry's own
 * rendering behind a dot, and its FromString cuts the input into entry pieces through
 * ASCIIUtil.GetNodes, handing each piece to a fresh Param_Accesscriteria. Each entry describes two
 * filters of the same shape: memory bank, start position, data, mask, match length, and match and
 * no-match flags. Entries use the presence-dictionary scheme, where setters mark keys, ToString
 * emits only marked keys and FromString assigns through the setters.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    /// <summary>
    /// A configuration command identified as COMMAND_SETACCESSCRITERIA whose only content is the
    /// Accesscriteria array.
    /// </summary>
    public class Command_SetAccessCriteria : Command
    {
        public static string commandName = "SetAccessCriteria";		

        private System.Collections.Generic.Dictionary<string, Boolean> _paramPresentDict;

        public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_SETACCESSCRITERIA;
        }

        public Command_SetAccessCriteria()
        {
            _paramPresentDict = new System.Collections.Generic.Dictionary<string, Boolean>();
        }
                    
        /// <summary>
        /// A public field, null by default. When it is null, ToString renders only the command
        /// name. Null elements inside the array are skipped rather than rendered.
        /// </summary>
        public Param_Accesscriteria[] Accesscriteria = null;
				
		
        /// <summary>
        /// For example, an array holding one entry with filter1maskstartpos = 3 renders as
        /// "setaccesscriteria .accesscriteria .filter1maskstartpos 3", because each entry's
        /// ToString begins with its own lowercased name.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sbStr = new StringBuilder();

            sbStr.Append((commandName.ToLower()));

            if (this.Accesscriteria != null)
            {
                int length = Accesscriteria.Length;
                for (int i = 0; i < length; i++)
                {
                    if (this.Accesscriteria[i] != null)
                    {
                        // The dot written here goes before the entry's own name, so each entry
                        // opens with a ".accesscriteria" node.
                        sbStr.Append(" " + ("." + Accesscriteria[i].ToString()));
                    }
                }
            }
			
            return sbStr.ToString();
        }
                        
        public override void FromString(String str)
        {
			String[] tempStrings = str.Split(',');
			String[] nodes = tempStrings[0].Split ('.');
                                    
            // Unlike the other parsers, this passes the whole str, commas included, to
            // ASCIIUtil.GetNodes.
            String[] childStrings = ASCIIUtil.GetNodes(str, "Accesscriteria");

            // A null result or a single piece leaves Accesscriteria as it was, so parsing text
            // with no entries does not clear an earlier array.
            if ((childStrings != null) && (childStrings.Length > 1))
            {
                // The first piece is skipped and each later piece becomes one entry. A result of
                // length 3 therefore yields a new array of 2 entries, built from pieces 1 and 2,
                // which replaces any earlier array.
                Accesscriteria = new Param_Accesscriteria[childStrings.Length - 1];
                for (int i = 1; i < childStrings.Length; i++)
                {
                    Accesscriteria[i - 1] = new Param_Accesscriteria();
                    Accesscriteria[i - 1].FromString(childStrings[i]);
                }
            }
        }
    }


    /// <summary>
    /// A single access-criteria entry. It does not derive from Command and has no command type;
    /// Command_SetAccessCriteria renders and parses it.
    /// </summary>
    public class Param_Accesscriteria
    {
        /// <summary>
        /// Lowercased as the first word of each entry's rendering, giving "accesscriteria".
        /// </summary>
        public static string commandName = "Accesscriteria";		

        private System.Collections.Generic.Dictionary<string, Boolean> _paramPresentDict;

        public Param_Accesscriteria()
        {
            // All fourteen keys start false, so a new entry renders as just "accesscriteria".
            // Filter 1 and filter 2 each have seven keys, and each must match the spelling used in
            // the setters, ToString and FromString.
            _paramPresentDict = new System.Collections.Generic.Dictionary<string, Boolean>();
            _paramPresentDict["filter1maskbank"] = false;
            _paramPresentDict["filter1maskstartpos"] = false;
            _paramPresentDict["filter1data"] = false;
            _paramPresentDict["filter1mask"] = false;
            _paramPresentDict["filter1matchlength"] = false;
            _paramPresentDict["filter1domatch"] = false;
            _paramPresentDict["filter1nomatch"] = false;
            _paramPresentDict["filter2maskbank"] = false;
            _paramPresentDict["filter2maskstartpos"] = false;
            _paramPresentDict["filter2data"] = false;
            _paramPresentDict["filter2mask"] = false;
            _paramPresentDict["filter2matchlength"] = false;
            _paramPresentDict["filter2domatch"] = false;
            _paramPresentDict["filter2nomatch"] = false;
        }
                           
			  
        private ENUM_MEMORY_BANK m_filter1maskbank;			  
        public ENUM_MEMORY_BANK filter1maskbank
        {
            get { return m_filter1maskbank; }
            // Any enum value marks the bank present, so ToString then always writes it.
            set { m_filter1maskbank = value; _paramPresentDict["filter1maskbank"] = true; }
        }
							
			
        private short m_filter1maskstartpos;			  
        public short filter1maskstartpos
        {
            get { return m_filter1maskstartpos; }
            set { m_filter1maskstartpos = value; _paramPresentDict["filter1maskstartpos"] = true; }
        }
							
			
        private byte[] m_filter1data;			  
        public byte[] filter1data
        {
            get { return m_filter1data; }
            // The array reference is stored as given, so later changes to the caller's array
            // appear in the output. Assigning null still marks the key present.
            set { m_filter1data = value; _paramPresentDict["filter1data"] = true; }
        }
							
			
        private byte[] m_filter1mask;			  
        public byte[] filter1mask
        {
            get { return m_filter1mask; }
            set { m_filter1mask = value; _paramPresentDict["filter1mask"] = true; }
        }
							
			
        private short m_filter1matchlength;			  
        public short filter1matchlength
        {
            get { return m_filter1matchlength; }
            set { m_filter1matchlength = value; _paramPresentDict["filter1matchlength"] = true; }
        }
							
			
        private bool m_filter1domatch;			  
        public bool filter1domatch
        {
            get { return m_filter1domatch; }
            // The match and no-match flags are independent properties with separate keys. If both
            // are true, both are written.
            set { m_filter1domatch = value; _paramPresentDict["filter1domatch"] = true; }
        }
							
			
        private bool m_filter1nomatch;			  
        public bool filter1nomatch
        {
            get { return m_filter1nomatch; }
            set { m_filter1nomatch = value; _paramPresentDict["filter1nomatch"] = true; }
        }
							
			
        private ENUM_MEMORY_BANK m_filter2maskbank;			  
        public ENUM_MEMORY_BANK filter2maskbank
        {
            get { return m_filter2maskbank; }
            set { m_filter2maskbank = value; _paramPresentDict["filter2maskbank"] = true; }
        }
							
			
        private short m_filter2maskstartpos;			  
        public short filter2maskstartpos
        {
            get { return m_filter2maskstartpos; }
            set { m_filter2maskstartpos = value; _paramPresentDict["filter2maskstartpos"] = true; }
        }
							
			
        private byte[] m_filter2data;			  
        public byte[] filter2data
        {
            get { return m_filter2data; }
            set { m_filter2data = value; _paramPresentDict["filter2data"] = true; }
        }
							
			
        private byte[] m_filter2mask;			  
        public byte[] filter2mask
        {
            get { return m_filter2mask; }
            set { m_filter2mask = value; _paramPresentDict["filter2mask"] = true; }
        }
							
			
        private short m_filter2matchlength;			  
        public short filter2matchlength
        {
            get { return m_filter2matchlength; }
            set { m_filter2matchlength = value; _paramPresentDict["filter2matchlength"] = true; }
        }
							
			
        private bool m_filter2domatch;			  
        public bool filter2domatch
        {
            get { return m_filter2domatch; }
            set { m_filter2domatch = value; _paramPresentDict["filter2domatch"] = true; }
        }
							
			
        private bool m_filter2nomatch;			  
        public bool filter2nomatch
        {
            get { return m_filter2nomatch; }
            set { m_filter2nomatch = value; _paramPresentDict["filter2nomatch"] = true; }
        }
				
		
        /// <summary>
        /// All filter 1 keys are written before any filter 2 key. Within each filter the order is
        /// bank, start position, data, mask, match length, then the two flags; flags appear only
        /// when true.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sbStr = new StringBuilder();

            sbStr.Append((commandName.ToLower()));

            if (_paramPresentDict["filter1maskbank"])
            {
                sbStr.Append(" "  + (".filter1maskbank".ToLower()) +  " ");
				// The bank is written as ENUMUtil's description of the enum value, lowercased.
				sbStr.Append(ENUMUtil.GetDescription(filter1maskbank).ToLower());
            }
						
            if (_paramPresentDict["filter1maskstartpos"])
            {
                sbStr.Append(" "  + (".filter1maskstartpos".ToLower()) +  " ");
				sbStr.Append(filter1maskstartpos );
            }
						
            if (_paramPresentDict["filter1data"])
            {
                sbStr.Append(" "  + (".filter1data".ToLower()) +  " ");
				// Byte arrays are written through ASCIIUtil.ConvertArrayToString with the "Hex"
				// format, the same format FromString passes when parsing them.
				sbStr.Append(ASCIIUtil.ConvertArrayToString(filter1data, "byteArray",  "Hex") );
            }
						
            if (_paramPresentDict["filter1mask"])
            {
                sbStr.Append(" "  + (".filter1mask".ToLower()) +  " ");
				sbStr.Append(ASCIIUtil.ConvertArrayToString(filter1mask, "byteArray",  "Hex") );
            }
						
            if (_paramPresentDict["filter1matchlength"])
            {
                sbStr.Append(" "  + (".filter1matchlength".ToLower()) +  " ");
				// Shorts are appended in decimal, so a match length of 16 appears as "16".
				sbStr.Append(filter1matchlength );
            }
						
            if (_paramPresentDict["filter1domatch"])
            {
                if (filter1domatch)
                {
                    sbStr.Append(" "  + (".filter1domatch".ToLower()));
                }
            }
						
            if (_paramPresentDict["filter1nomatch"])
            {
                if (filter1nomatch)
                {
                    sbStr.Append(" "  + (".filter1nomatch".ToLower()));
                }
            }
						
            if (_paramPresentDict["filter2maskbank"])
            {
                sbStr.Append(" "  + (".filter2maskbank".ToLower()) +  " ");
				sbStr.Append(ENUMUtil.GetDescription(filter2maskbank).ToLower());
            }
						
            if (_paramPresentDict["filter2maskstartpos"])
            {
                sbStr.Append(" "  + (".filter2maskstartpos".ToLower()) +  " ");
				sbStr.Append(filter2maskstartpos );
            }
						
            if (_paramPresentDict["filter2data"])
            {
                sbStr.Append(" "  + (".filter2data".ToLower()) +  " ");
				sbStr.Append(ASCIIUtil.ConvertArrayToString(filter2data, "byteArray",  "Hex") );
            }
						
            if (_paramPresentDict["filter2mask"])
            {
                sbStr.Append(" "  + (".filter2mask".ToLower()) +  " ");
				sbStr.Append(ASCIIUtil.ConvertArrayToString(filter2mask, "byteArray",  "Hex") );
            }
						
            if (_paramPresentDict["filter2matchlength"])
            {
                sbStr.Append(" "  + (".filter2matchlength".ToLower()) +  " ");
				sbStr.Append(filter2matchlength );
            }
						
            if (_paramPresentDict["filter2domatch"])
            {
                if (filter2domatch)
                {
                    sbStr.Append(" "  + (".filter2domatch".ToLower()));
                }
            }
						
            if (_paramPresentDict["filter2nomatch"])
            {
                if (filter2nomatch)
                {
                    sbStr.Append(" "  + (".filter2nomatch".ToLower()));
                }
            }
            
            return sbStr.ToString();
        }
                        
        /// <summary>
        /// This is not an override, because the class has no Command base. str is one piece handed
        /// over by Command_SetAccessCriteria.FromString, and only its text before the first comma
        /// is split on '.'.
        /// </summary>
        public void FromString(String str)
        {
            String value = null;
            
			String[] tempStrings = str.Split(',');
			String[] nodes = tempStrings[0].Split ('.');
                                    
            value = ASCIIUtil.GetNodeValue(nodes, "filter1maskbank");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // The bank is read as a string and mapped to ENUM_MEMORY_BANK by
                // ENUMUtil.GetEnumFromString. A blank or missing value leaves the earlier bank and
                // its presence mark unchanged.
                string enumParamValue = (string)ASCIIUtil.ParseValueTypeFromString(value, "String",  "");
                filter1maskbank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(enumParamValue);
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter1maskstartpos");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // Start positions and match lengths are parsed as "short"; filter 2 does the same.
                filter1maskstartpos = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter1data");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // Data and masks are parsed into byte arrays with the "Hex" format, the same
                // format ToString writes them in.
                filter1data = (byte[])ASCIIUtil.ParseArrayFromString(value, "byteArray",  "Hex");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter1mask");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                filter1mask = (byte[])ASCIIUtil.ParseArrayFromString(value, "byteArray",  "Hex");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter1matchlength");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                filter1matchlength = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            // Both match flags are assigned on every parse, so after FromString they are marked
            // present and are false when their node is absent.
            if (ASCIIUtil.IsNodePresent(nodes, "filter1domatch"))
            {
                filter1domatch = true;
            }
            else
            {
                filter1domatch = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "filter1nomatch"))
            {
                filter1nomatch = true;
            }
            else
            {
                filter1nomatch = false;
            }

            // Filter 2 is read the same way as filter 1, using its own keys, so the two filters
            // never overwrite each other.
            value = ASCIIUtil.GetNodeValue(nodes, "filter2maskbank");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                string enumParamValue = (string)ASCIIUtil.ParseValueTypeFromString(value, "String",  "");
                filter2maskbank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(enumParamValue);
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter2maskstartpos");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                filter2maskstartpos = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter2data");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                filter2data = (byte[])ASCIIUtil.ParseArrayFromString(value, "byteArray",  "Hex");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter2mask");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                filter2mask = (byte[])ASCIIUtil.ParseArrayFromString(value, "byteArray",  "Hex");
            }
            
            
            value = ASCIIUtil.GetNodeValue(nodes, "filter2matchlength");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                filter2matchlength = (short)ASCIIUtil.ParseValueTypeFromString(value, "short",  "");
            }
            
            
            if (ASCIIUtil.IsNodePresent(nodes, "filter2domatch"))
            {
                filter2domatch = true;
            }
            else
            {
                filter2domatch = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "filter2nomatch"))
            {
                filter2nomatch = true;
            }
            else
            {
                filter2nomatch = false;
            }
        }
    }
}
