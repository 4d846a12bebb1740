/*
 * Turns a lowercase command name into a new, empty command object of the matching class, which a
 * caller can then fill with FromString. The keys are the lowercased command names that each
 * command's ToString writes first, so a line built by ToString leads back to the same class. The
 * string switch compares exactly, so "Inventory" or " inventory" return null. Names with no case
 * here, such as "purgetags" or "getversion", also return null.
 */
namespace BELMEZA
{
	/// <summary>
	/// CommandFactory gets command objects corresponding to commands sent to RFIDReader
	/// </summary>
	internal class CommandFactory
	{
		/// <summary>
		/// This method returns command objects corresponding to commands sent to RFIDReader
		/// </summary>
		/// <param name="command">Name of the command</param>
		/// <returns>Corresponsing command object</returns>
		public static Command getCommandInstance(string command)
		{
			// Stays null when no case matches, and that null is what the method returns for
			// unknown names.
			Command com = null;
			
			switch (command)
			{
				// Each matched case creates a fresh instance, so parsed values never carry over
				// between calls.
				case "inventory":
					com = new Command_Inventory();
					break;
                    /***RW APIs***/
                case "setqueryparams":
                    com = new Command_SetQueryParams();
                    break;
                case "setantennaconfiguration":
                    com = new Command_SetAntennaConfiguration();
                    break;
                case "setselectrecords":
                    com = new Command_SetSelectRecords();
                    break; 
                case "setaccesscriteria":
                    com = new Command_SetAccessCriteria();
                    break;
                case "read":
                    com = new Command_Read();
                    break;
                case "write":
                    com = new Command_Write();
                    break;
                case "lock":
                    com = new Command_Lock();
                    break;
                case "kill":
                    com = new Command_Kill();
                    break;
                case "blockerase":
                    com = new Command_BlockErase();
                    break;
                case "blockpermalock":
                    com = new Command_BlockPermaLock();
                    break;
                    /***Radio configuration APIs***/
                case "setreportconfig":
                    com = new Command_SetReportConfig();
                    break;
                case "setuniquereport":
                    com = new Command_SetUniqueReport();
                    break;
                case "setregulatory":
                      com = new Command_SetRegulatory();
                      break;
                case "protocolconfig":
                    com = new Command_ProtocolConfig();
                    break;
				case "setstarttrigger":
					com = new Command_SetStartTrigger();
					break;
				case "setstoptrigger":
					com = new Command_SetStopTrigger();
					break;
				case "setattr":
					com = new Command_SetAttr();
					break;
				case "getattrinfo":
					com = new Command_GetAttrInfo();
					break;
				case "connect":
					com = new Command_Connect();
					break;
				case "getdeviceinfo":
					com = new Command_GetDeviceInfo();
					break;
				case "setdynamicpower":
					com = new Command_SetDynamicPower();
					break;
				// "gettags" also appears in ResponseMetaDataFactory, where the reply to the same
				// command is read as tag data.
				case "gettags":
					com = new Command_GetTags();
					break;
			}
			return com;
		}
	}
}
