/*
 * Maps an ENUM_COMMAND value to a new, unconfigured command object of the matching class, which a
 * caller can then fill in and write out with ToString. Each call builds a fresh instance, so
 * present flags and values are never shared between callers. A value with no case falls out of the
 * switch and produces null, so callers must check the result.
 */
namespace BELMEZA
{
	public class ASCIICommandFactory
	{
		/// <summary>
		/// Unlike CommandFactory, which keys on lowercase text, this selects by enum value, and it
		/// covers commands that the text-based factory does not, such as GetVersion, Abort and
		/// PurgeTags.
		/// </summary>
		public static Command GetCommandObject(ENUM_COMMAND cmd)
		{
			switch (cmd)
			{
				case ENUM_COMMAND.Command_Connect:
					return new Command_Connect();
				// Replies to GetVersion and GetCapabilities are parsed by ResponseMetaDataFactory
				// into version and capability metadata.
				case ENUM_COMMAND.Command_GetVersion:
					return new Command_GetVersion();
				case ENUM_COMMAND.Command_GetCapabilities:
					return new Command_GetCapabilities();
				case ENUM_COMMAND.Command_GetDeviceInfo:
					return new Command_GetDeviceInfo();
				case ENUM_COMMAND.Command_Inventory:
					return new Command_Inventory();
				case ENUM_COMMAND.Command_Abort:
					return new Command_Abort();
				case ENUM_COMMAND.Command_Read:
					return new Command_Read();
				case ENUM_COMMAND.Command_Write:
					return new Command_Write();
				case ENUM_COMMAND.Command_Lock:
					return new Command_Lock();
				case ENUM_COMMAND.Command_Kill:
					return new Command_Kill();
				case ENUM_COMMAND.Command_SetStartTrigger:
					return new Command_SetStartTrigger();
				case ENUM_COMMAND.Command_SetStopTrigger:
					return new Command_SetStopTrigger();
				case ENUM_COMMAND.Command_GetTags:
					return new Command_GetTags();
				case ENUM_COMMAND.Command_PurgeTags:
					return new Command_PurgeTags();
				case ENUM_COMMAND.Command_LocateTag:
					return new Command_LocateTag();
				case ENUM_COMMAND.Command_SetSelectRecords:
					return new Command_SetSelectRecords();
				case ENUM_COMMAND.Command_BlockPermaLock:
					return new Command_BlockPermaLock();
				case ENUM_COMMAND.Command_BlockErase:
					return new Command_BlockErase();
				case ENUM_COMMAND.Command_BeginAccessSequence:
					return new Command_BeginAccessSequence();
				case ENUM_COMMAND.Command_EndAccessSequence:
					return new Command_EndAccessSequence();
				case ENUM_COMMAND.Command_ExecAccessSequence:
					return new Command_ExecAccessSequence();
				case ENUM_COMMAND.Command_ChangeConfig:
					return new Command_ChangeConfig();
				case ENUM_COMMAND.Command_SetReportConfig:
					return new Command_SetReportConfig();
				case ENUM_COMMAND.Command_ProtocolConfig:
					return new Command_ProtocolConfig();
				case ENUM_COMMAND.Command_SetAccessCriteria:
					return new Command_SetAccessCriteria();
				case ENUM_COMMAND.Command_SimulateInventory:
					return new Command_SimulateInventory();
				case ENUM_COMMAND.Command_SetAttr:
					return new Command_SetAttr();
				case ENUM_COMMAND.Command_GetAttrInfo:
					return new Command_GetAttrInfo();
				case ENUM_COMMAND.Command_SetDynamicPower:
					return new Command_SetDynamicPower();
				case ENUM_COMMAND.Command_SetUniqueReport:
					return new Command_SetUniqueReport();
                case ENUM_COMMAND.Command_SetQueryParams:
                    return new Command_SetQueryParams();
                case ENUM_COMMAND.Command_SetAntennaConfiguration:
                    return new Command_SetAntennaConfiguration();
                // GetSupportedLinkprofiles has no entry in CommandFactory, but its reply is
                // handled by ResponseMetaDataFactory under "getsupportedlinkprofiles".
                case ENUM_COMMAND.Command_GetSupportedLinkprofiles:
                    return new Command_GetSupportedLinkprofiles();
                case ENUM_COMMAND.Command_SetRegulatory:
                    return new Command_SetRegulatory();
                case ENUM_COMMAND.Command_GetAllSupportedRegions:
                    return new Command_GetAllSupportedRegions();
                case ENUM_COMMAND.Command_GetRegion:
                    return new Command_GetRegion();


            }
            // Reached for any enum value without a case above; the caller receives null rather
            // than an exception.
            return null;
		}
	}
}
