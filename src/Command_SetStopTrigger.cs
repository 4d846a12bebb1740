/*
 * Builds and parses the stop-trigger command line for a reader. It covers hand-held trigger
 * handling, a trigger type, enable, disable and limit settings for tag count, timeout, inventory
 * count and access count, and a no-exec flag. Each property setter stores its value and marks its
 * key in a shared presence dictionary. ToString walks those keys in a fixed order and emits only
 * the marked parameters. FromString fills the same properties back through their setters from
 * dot-separated nodes, so parsing also marks what it finds; flags are always reassigned, while
 * value parameters missing from the input keep their earlier state.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    /// <summary>
    /// A configuration command whose text starts with the lowercased commandName. Its properties
    /// are set, directly or through FromString, before ToString renders them.
    /// </summary>
    public class Command_SetStopTrigger : Command
    {
        /// <summary>
        /// Lowercased as the first word of every ToString result, giving "setstoptrigger". Because
        /// it is a static field, changing it changes the output of every instance.
        /// </summary>
        public static string commandName = "SetStopTrigger";		

        /// <summary>
        /// Maps each parameter key to whether its setter has run. ToString reads it with the
        /// indexer, so a key it looks up that was never added here would throw
        /// KeyNotFoundException.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Boolean> _paramPresentDict;

        /// <summary>
        /// Marks this as the stop-trigger configuration command rather than a NON_CONFIG one.
        /// </summary>
        public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_SETSTOPTRIGGER;
        }

        public Command_SetStopTrigger()
        {
            // Every key starts false, so an untouched command renders as just "setstoptrigger".
            // Each key must be spelled exactly as in the setters, ToString and FromString,
            // including mixed casings such as "EnableStopOntagcount" and
            // "DisableStoponInventoryCount". Otherwise a setter adds a separate entry that
            // ToString never reads.
            _paramPresentDict = new System.Collections.Generic.Dictionary<string, Boolean>();
            _paramPresentDict["StopOnHandHeldTrigger"] = false;
            _paramPresentDict["IgnoreHandHeldTrigger"] = false;
            _paramPresentDict["TriggerType"] = false;
            _paramPresentDict["EnableStopOntagcount"] = false;
            _paramPresentDict["DisableStopOntagcount"] = false;
            _paramPresentDict["StopTagCount"] = false;
            _paramPresentDict["EnableStopOnTimeout"] = false;
            _paramPresentDict["DisableStopOnTimeout"] = false;
            _paramPresentDict["StopTimeout"] = false;
            _paramPresentDict["EnableStopOnInventoryCount"] = false;
            _paramPresentDict["DisableStoponInventoryCount"] = false;
            _paramPresentDict["StopInventoryCount"] = false;
            _paramPresentDict["enableStopOnAccessCount"] = false;
            _paramPresentDict["DisableStopOnAccessCount"] = false;
            _paramPresentDict["StopAccessCount"] = false;
            _paramPresentDict["NoExec"] = false;
        }
                           
			  
        private bool m_StopOnHandHeldTrigger;			  
        public bool StopOnHandHeldTrigger
        {
            get { return m_StopOnHandHeldTrigger; }
            // Assigning either true or false marks the parameter present. ToString emits a flag
            // only when its value is true, so setting false renders the same as never setting it.
            set { m_StopOnHandHeldTrigger = value; _paramPresentDict["StopOnHandHeldTrigger"] = true; }
        }
							
			
        private bool m_IgnoreHandHeldTrigger;			  
        public bool IgnoreHandHeldTrigger
        {
            get { return m_IgnoreHandHeldTrigger; }
            set { m_IgnoreHandHeldTrigger = value; _paramPresentDict["IgnoreHandHeldTrigger"] = true; }
        }
							
			
        private ENUM_TRIGGER_ID m_TriggerType;			  
        public ENUM_TRIGGER_ID TriggerType
        {
            get { return m_TriggerType; }
            // Any enum value marks the key, and ToString then always writes a trigger type.
            set { m_TriggerType = value; _paramPresentDict["TriggerType"] = true; }
        }
							
			
        /// <summary>
        /// The enable and disable flags are separate properties with separate keys. If both are
        /// true, both are written.
        /// </summary>
        private bool m_EnableStopOnTagCount;			  
        public bool EnableStopOnTagCount
        {
            get { return m_EnableStopOnTagCount; }
            set { m_EnableStopOnTagCount = value; _paramPresentDict["EnableStopOntagcount"] = true; }
        }
							
			
        private bool m_DisableStopOnTagCount;			  
        public bool DisableStopOnTagCount
        {
            get { return m_DisableStopOnTagCount; }
            set { m_DisableStopOnTagCount = value; _paramPresentDict["DisableStopOntagcount"] = true; }
        }
							
			
        private long m_StopTagCount;			  
        public long StopTagCount
        {
            get { return m_StopTagCount; }
            // Any value, including 0 or a negative number, is marked present and written out; no
            // range check is made here.
            set { m_StopTagCount = value; _paramPresentDict["StopTagCount"] = true; }
        }
							
			
        private bool m_EnableStopOnTimeOut;			  
        public bool EnableStopOnTimeOut
        {
            get { return m_EnableStopOnTimeOut; }
            set { m_EnableStopOnTimeOut = value; _paramPresentDict["EnableStopOnTimeout"] = true; }
        }
							
			
        private bool m_DisableStopOnTimeOut;			  
        public bool DisableStopOnTimeOut
        {
            get { return m_DisableStopOnTimeOut; }
            set { m_DisableStopOnTimeOut = value; _paramPresentDict["DisableStopOnTimeout"] = true; }
        }
							
			
        private long m_StopTimeout;			  
        public long StopTimeout
        {
            get { return m_StopTimeout; }
            set { m_StopTimeout = value; _paramPresentDict["StopTimeout"] = true; }
        }
							
			
        private bool m_EnableStopOnInventoryCount;			  
        public bool EnableStopOnInventoryCount
        {
            get { return m_EnableStopOnInventoryCount; }
            set { m_EnableStopOnInventoryCount = value; _paramPresentDict["EnableStopOnInventoryCount"] = true; }
        }
							
			
        private bool m_DisableStopOnInventoryCount;			  
        public bool DisableStopOnInventoryCount
        {
            get { return m_DisableStopOnInventoryCount; }
            set { m_DisableStopOnInventoryCount = value; _paramPresentDict["DisableStoponInventoryCount"] = true; }
        }
							
			
        private long m_StopInventoryCount;			  
        public long StopInventoryCount
        {
            get { return m_StopInventoryCount; }
            set { m_StopInventoryCount = value; _paramPresentDict["StopInventoryCount"] = true; }
        }
							
			
        private bool m_enableStopOnAccessCount;			  
        public bool EnableStopOnAccessCount
        {
            get { return m_enableStopOnAccessCount; }
            set { m_enableStopOnAccessCount = value; _paramPresentDict["enableStopOnAccessCount"] = true; }
        }
							
			
        private bool m_DisableStopOnAccessCount;			  
        public bool DisableStopOnAccessCount
        {
            get { return m_DisableStopOnAccessCount; }
            set { m_DisableStopOnAccessCount = value; _paramPresentDict["DisableStopOnAccessCount"] = true; }
        }
							
			
        private int m_StopAccessCount;			  
        /// <summary>
        /// This limit is an int, while the other three limits are long, and FromString parses it as
        /// "int" to match.
        /// </summary>
        public int StopAccessCount
        {
            get { return m_StopAccessCount; }
            set { m_StopAccessCount = value; _paramPresentDict["StopAccessCount"] = true; }
        }
							
			
        private bool m_NoExec;			  
        public bool NoExec
        {
            get { return m_NoExec; }
            set { m_NoExec = value; _paramPresentDict["NoExec"] = true; }
        }
				
		
        /// <summary>
        /// Output order follows the order of the checks below, not the order in which properties
        /// were set. For example, setting StopTagCount = 5 and then NoExec = true gives
        /// "setstoptrigger .stoptagcount 5 .noexec". Each parameter is a space and a lowercased
        /// dot-prefixed name; value parameters add another space and the value.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sbStr = new StringBuilder();

            sbStr.Append((commandName.ToLower()));

            // The outer check skips parameters that were never set, and the inner check drops
            // flags set to false.
            if (_paramPresentDict["StopOnHandHeldTrigger"])
            {
                if (StopOnHandHeldTrigger)
                {
                    sbStr.Append(" "  + (".StopOnHandHeldTrigger".ToLower()));
                }
            }
						
            if (_paramPresentDict["IgnoreHandHeldTrigger"])
            {
                if (IgnoreHandHeldTrigger)
                {
                    sbStr.Append(" "  + (".IgnoreHandHeldTrigger".ToLower()));
                }
            }
						
            if (_paramPresentDict["TriggerType"])
            {
                sbStr.Append(" "  + (".TriggerType".ToLower()) +  " ");
				// The trigger type is written as ENUMUtil's description text for the enum value,
				// lowercased, not as a number.
				sbStr.Append(ENUMUtil.GetDescription(TriggerType).ToLower());
            }
						
            if (_paramPresentDict["EnableStopOntagcount"])
            {
                if (EnableStopOnTagCount)
                {
                    sbStr.Append(" "  + (".EnableStopOntagcount".ToLower()));
                }
            }
						
            if (_paramPresentDict["DisableStopOntagcount"])
            {
                if (DisableStopOnTagCount)
                {
                    sbStr.Append(" "  + (".DisableStopOntagcount".ToLower()));
                }
            }
						
            if (_paramPresentDict["StopTagCount"])
            {
                sbStr.Append(" "  + (".StopTagCount".ToLower()) +  " ");
				// The long is appended in decimal with no padding.
				sbStr.Append(StopTagCount );
            }
						
            if (_paramPresentDict["EnableStopOnTimeout"])
            {
                if (EnableStopOnTimeOut)
                {
                    sbStr.Append(" "  + (".EnableStopOnTimeout".ToLower()));
                }
            }
						
            if (_paramPresentDict["DisableStopOnTimeout"])
            {
                if (DisableStopOnTimeOut)
                {
                    sbStr.Append(" "  + (".DisableStopOnTimeout".ToLower()));
                }
            }
						
            if (_paramPresentDict["StopTimeout"])
            {
                sbStr.Append(" "  + (".StopTimeout".ToLower()) +  " ");
				sbStr.Append(StopTimeout );
            }
						
            if (_paramPresentDict["EnableStopOnInventoryCount"])
            {
                if (EnableStopOnInventoryCount)
                {
                    sbStr.Append(" "  + (".EnableStopOnInventoryCount".ToLower()));
                }
            }
						
            if (_paramPresentDict["DisableStoponInventoryCount"])
            {
                if (DisableStopOnInventoryCount)
                {
                    sbStr.Append(" "  + (".DisableStoponInventoryCount".ToLower()));
                }
            }
						
            if (_paramPresentDict["StopInventoryCount"])
            {
                sbStr.Append(" "  + (".StopInventoryCount".ToLower()) +  " ");
				sbStr.Append(StopInventoryCount );
            }
						
            if (_paramPresentDict["enableStopOnAccessCount"])
            {
                if (EnableStopOnAccessCount)
                {
                    sbStr.Append(" "  + (".enableStopOnAccessCount".ToLower()));
                }
            }
						
            if (_paramPresentDict["DisableStopOnAccessCount"])
            {
                if (DisableStopOnAccessCount)
                {
                    sbStr.Append(" "  + (".DisableStopOnAccessCount".ToLower()));
                }
            }
						
            if (_paramPresentDict["StopAccessCount"])
            {
                sbStr.Append(" "  + (".StopAccessCount".ToLower()) +  " ");
				sbStr.Append(StopAccessCount );
            }
						
            if (_paramPresentDict["NoExec"])
            {
                if (NoExec)
                {
                    sbStr.Append(" "  + (".NoExec".ToLower()));
                }
            }
            
            return sbStr.ToString();
        }
                        
        /// <summary>
        /// Only the text before the first comma is examined, split on '.' into nodes. A null str
        /// throws NullReferenceException at the first Split, and an empty str yields a single empty
        /// node.
        /// </summary>
        public override void FromString(String str)
        {
            String value = null;
            
			// Everything after the first comma is discarded.
			String[] tempStrings = str.Split(',');
			String[] nodes = tempStrings[0].Split ('.');
                                    
            // Flags are assigned on both branches, so after parsing every flag key is marked
            // present and absent flags are false. A flag set to true earlier is cleared when its
            // node is missing.
            if (ASCIIUtil.IsNodePresent(nodes, "StopOnHandHeldTrigger"))
            {
                StopOnHandHeldTrigger = true;
            }
            else
            {
                StopOnHandHeldTrigger = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "IgnoreHandHeldTrigger"))
            {
                IgnoreHandHeldTrigger = true;
            }
            else
            {
                IgnoreHandHeldTrigger = false;
            }

            // A value parameter is assigned only when a non-blank value is found. A missing node
            // leaves both its previous value and its presence mark unchanged.
            value = ASCIIUtil.GetNodeValue(nodes, "TriggerType");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // The trigger type text is parsed as an int and mapped to ENUM_TRIGGER_ID through
                // ENUMUtil.GetEnumFromString.
                int enumParamValue = (int)ASCIIUtil.ParseValueTypeFromString(value, "int",  "");
                TriggerType = ENUMUtil.GetEnumFromString<ENUM_TRIGGER_ID>(enumParamValue);
            }
            
            
            if (ASCIIUtil.IsNodePresent(nodes, "EnableStopOntagcount"))
            {
                EnableStopOnTagCount = true;
            }
            else
            {
                EnableStopOnTagCount = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "DisableStopOntagcount"))
            {
                DisableStopOnTagCount = true;
            }
            else
            {
                DisableStopOnTagCount = false;
            }

            value = ASCIIUtil.GetNodeValue(nodes, "StopTagCount");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // Parsed as "long" to match the property type; the timeout and inventory count
                // follow the same pattern.
                StopTagCount = (long)ASCIIUtil.ParseValueTypeFromString(value, "long",  "");
            }
            
            
            if (ASCIIUtil.IsNodePresent(nodes, "EnableStopOnTimeout"))
            {
                EnableStopOnTimeOut = true;
            }
            else
            {
                EnableStopOnTimeOut = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "DisableStopOnTimeout"))
            {
                DisableStopOnTimeOut = true;
            }
            else
            {
                DisableStopOnTimeOut = false;
            }

            value = ASCIIUtil.GetNodeValue(nodes, "StopTimeout");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                StopTimeout = (long)ASCIIUtil.ParseValueTypeFromString(value, "long",  "");
            }
            
            
            if (ASCIIUtil.IsNodePresent(nodes, "EnableStopOnInventoryCount"))
            {
                EnableStopOnInventoryCount = true;
            }
            else
            {
                EnableStopOnInventoryCount = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "DisableStoponInventoryCount"))
            {
                DisableStopOnInventoryCount = true;
            }
            else
            {
                DisableStopOnInventoryCount = false;
            }

            value = ASCIIUtil.GetNodeValue(nodes, "StopInventoryCount");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                StopInventoryCount = (long)ASCIIUtil.ParseValueTypeFromString(value, "long",  "");
            }
            
            
            if (ASCIIUtil.IsNodePresent(nodes, "enableStopOnAccessCount"))
            {
                EnableStopOnAccessCount = true;
            }
            else
            {
                EnableStopOnAccessCount = false;
            }
                        
            if (ASCIIUtil.IsNodePresent(nodes, "DisableStopOnAccessCount"))
            {
                DisableStopOnAccessCount = true;
            }
            else
            {
                DisableStopOnAccessCount = false;
            }

            value = ASCIIUtil.GetNodeValue(nodes, "StopAccessCount");
            if (!ASCIIUtil.isNullOrBlank(value))
            {
                // Parsed as "int" because this property, unlike the other limits, is an int.
                StopAccessCount = (int)ASCIIUtil.ParseValueTypeFromString(value, "int",  "");
            }
            
            
            // NoExec is read last, matching its last place in ToString.
            if (ASCIIUtil.IsNodePresent(nodes, "NoExec"))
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
