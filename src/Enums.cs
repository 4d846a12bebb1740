/*
 * Declares the command, message, notification and response kinds, along with value enumerations
 * for memory banks, sessions, targets, actions, flags, states, permissions and link settings. Most
 * value enumerations give each member a Description attribute holding its text form, which is
 * separate from its numeric value. Response_Status splits a status reply line into a command name
 * and a status string, and reports itself as the STATUS response kind.
 */
using System;

using System.Xml.Serialization;

namespace BELMEZA
{
    public enum COMMAND_TYPE
    {
        COMMAND_INVENTORY,
        COMMAND_READ,
        COMMAND_WRITE,
        COMMAND_LOCK,
        COMMAND_KILL,
        COMMAND_BLOCKERASE,
        COMMAND_BLOCKPERMALOCK,
        COMMAND_SETSELECTRECORDS,
        COMMAND_SETQUERYPARAMS,
        COMMAND_SETANTENNACONFIGURATION,
        COMMAND_SETREPORTCONFIG,
        COMMAND_SETREGULATORY,
        COMMAND_PROTOCOLCONFIG,
        COMMAND_SETSTARTTRIGGER,
        COMMAND_SETSTOPTRIGGER,
        COMMAND_SETACCESSCRITERIA,
        COMMAND_SETATTR,
        COMMAND_GETATTRINFO,
        COMMAND_CONNECT,
        COMMAND_GETDEVICEINFO,
        COMMAND_SETDYNAMICPOWER,
        COMMAND_SETUNIQUEREPORT,
        COMMAND_GETTAGS,
        NON_CONFIG,
    }
    /// <summary>
    /// Both fields stay null until FromString fills them.
    /// </summary>
    public class Response_Status : ResponseMsg
    {
        public String command;
        public String Status;
        public override BELMEZA.RESPONSE_TYPE getResponseType()
        {
            return BELMEZA.RESPONSE_TYPE.STATUS;
        }

        /// <summary>
        /// Expects at least two comma-separated parts, each containing a colon, and keeps the text
        /// after the first colon of each. For "cmd: read,status: OK" the command becomes "read"
        /// with all spaces removed, while Status keeps its leading space as " OK". A line missing
        /// the comma or a colon throws IndexOutOfRangeException.
        /// </summary>
        public static Response_Status FromString(String str)
        {
            Response_Status ret = new Response_Status();
            ret.command = str.Split(',')[0].Split(':')[1];
            ret.command = ret.command.Replace(" ", string.Empty);
            ret.Status = str.Split(',')[1].Split(new char[] { ':' }, 2)[1];
            return ret;
        }
    }

    public interface IMsg
    {
        MSG_TYPE getMsgType();
    }
    public enum NOTIFICATION_TYPE
    {
        STARTOPERATION,
        STOPOPERATION,
        OPERENDSUMMARY,
        TRIGGEREVENT,
        BATTERYEVENT,
        TEMPERATUREEVENT,
        POWEREVENT,
        BATCHMODEEVENT
    }
    public enum MSG_TYPE
    {
        COMMAND,
        METADATA,
        RESPONSE_MSG,
        NOTIFICATION_MSG
    }

    /// <summary>
    /// Lists more operations than COMMAND_TYPE, such as Abort, PurgeTags and the access-sequence
    /// steps, so the numeric values of the two enumerations do not line up.
    /// </summary>
    public enum ENUM_COMMAND
    {
        Command_Connect,
        Command_GetVersion,
        Command_GetCapabilities,
        Command_GetDeviceInfo,
        Command_Inventory,
        Command_Abort,
        Command_Read,
        Command_Write,
        Command_Lock,
        Command_Kill,
        Command_SetStartTrigger,
        Command_SetStopTrigger,
        Command_GetTags,
        Command_PurgeTags,
        Command_LocateTag,
        Command_BlockErase,
        Command_BlockPermaLock,
        Command_SetSelectRecords,
        Command_BeginAccessSequence,
        Command_EndAccessSequence,
        Command_ExecAccessSequence,
        Command_ChangeConfig,
        Command_SetReportConfig,
        Command_ProtocolConfig,
        Command_SetAccessCriteria,
        Command_SimulateInventory,
        Command_SetAttr,
        Command_GetAttrInfo,
        Command_SetDynamicPower,
        Command_SetUniqueReport,
        Command_SetQueryParams,
        Command_SetAntennaConfiguration,
        Command_GetSupportedLinkprofiles,
        Command_SetRegulatory,
        Command_GetAllSupportedRegions,
        Command_GetRegion
    }

    public enum CONFIG_TYPE
    {
        DEFAULT,
        CURRENT
    }

    public enum ENUM_BATCH_MODE
    {
        [Description("disable")]
        DISABLE,
        [Description("auto")]
        AUTO,
        [Description("enable")]
        ENABLE
    }

    /// <summary>
    /// Each Description is a single lowercase word, for example "saveconfig" for SAVE_CONFIG.
    /// </summary>
    public enum ENUM_CHANGE_CONFIG_MODE
    {
        [Description("saveconfig")]
        SAVE_CONFIG,
        [Description("savecustomdefaults")]
        SAVE_CUSOME_DEFAULTS,
        [Description("restorecustomdefaults")]
        RESTORE_CUSOME_DEFAULTS,
        [Description("restorefactorydefaults")]
        RESTORE_FACTORY_DEFAULTS
    }

    /// <summary>
    /// The Description digits equal the numeric values, running from 0 for HIGH_BEEP to 3 for the
    /// last level.
    /// </summary>
    public enum ENUM_BEEPER_VOLUME
    {
        [Description("0")]
        HIGH_BEEP,
        [Description("1")]
        MEDIUM_BEEP,
        [Description("2")]
        LOW_BEEP,
        [Description("3")]
        QUITE_BEEP

    }

    public enum ENUM_TRIGGER_ID
    {
        [Description("0")]
        TRIGGER_PRESS=0,        
        [Description("1")]
        TRIGGER_RELEASE
    }

    /// <summary>
    /// Adds SL_FLAG as 4 after the session values 0 to 3, so a target can be either a session or
    /// the SL flag.
    /// </summary>
    public enum ENUM_TARGET
    {
        [Description("0")]
        SESSION_S0,
        [Description("1")]
        SESSION_S1,
        [Description("2")]
        SESSION_S2,
        [Description("3")]
        SESSION_S3,
        [Description("4")]
        SL_FLAG
    }

    /// <summary>
    /// The Description digits 0 to 7 follow declaration order, so each member's numeric value and
    /// text form agree.
    /// </summary>
    public enum ENUM_ACTION
    {
        [Description("0")]
        INV_A_NOT_INV_B_OR_ASRT_SL_NOT_DSRT_SL,
        [Description("1")]
        INV_A_OR_ASRT_SL,
        [Description("2")]
        NOT_INV_B_OR_NOT_DSRT_SL,
        [Description("3")]
        INV_A2BB2A_NOT_INV_A_OR_NEG_SL_NOT_ASRT_SL,
        [Description("4")]
        INV_B_NOT_INV_A_OR_DSRT_SL_NOT_ASRT_SL,
        [Description("5")]
        INV_B_OR_DSRT_SL,
        [Description("6")]
        NOT_INV_A_OR_NOT_ASRT_SL,
        [Description("7")]
        NOT_INV_A2BB2A_OR_NOT_NEG_SL
    }


    /// <summary>
    /// Descriptions are lowercase bank names, and RESV's text form is "reserved".
    /// </summary>
    public enum ENUM_MEMORY_BANK
    {
        [Description("epc")]
        EPC,
        [Description("tid")]
        TID,
        [Description("user")]
        USER,
        [Description("reserved")]
        RESV
    }

    public enum ENUM_SESSION
    {
        [Description("0")]
        SESSION_S0,
        [Description("1")]
        SESSION_S1,
        [Description("2")]
        SESSION_S2,
        [Description("3")]
        SESSION_S3
    }

    /// <summary>
    /// DUMMY_SL_ALL takes the value 1, which keeps the deasserted and asserted members at 2 and 3,
    /// in step with their Description digits.
    /// </summary>
    public enum ENUM_SL_FLAG
    {
        [Description("0")]
        SL_ALL,
        [Description("1")]
        DUMMY_SL_ALL,
        [Description("2")]
        SL_FLAG_DEASSERTED,
        [Description("3")]
        SL_FLAG_ASSERTED
    }

    public enum ENUM_STATE
    {
        [Description("0")]
        STATE_A,
        [Description("1")]
        STATE_B,
        [Description("2")]
        AB_FLIP
    }

    /// <summary>
    /// UNKNOWN is set to 4, but its Description is "x" rather than a digit, so its text form breaks
    /// the 0 to 3 pattern.
    /// </summary>
    public enum ENUM_ACCESS_PERMISSIONS
    {
        [Description("0")]
        ACCESSIBLE,
        [Description("1")]
        PERM_ACCESSIBLE,
        [Description("2")]
        SECURED_ACCESSIBLE,
        [Description("3")]
        ALWAYS_NOT_ACCESSIBLE,
        [Description("x")]
        UNKNOWN=4
    }

    public enum ENUM_MODULATION
    {
        [Description("FM0")]
        MV_FM0,
        [Description("M2")]
        MV_2,
        [Description("M4")]
        MV_4,
        [Description("M8")]
        MV_8
    }

	/// <summary>
	/// These Description texts are mixed case, unlike the lowercase forms used elsewhere.
	/// </summary>
	public enum ENUM_SPECTRAL_MASK_INDICATOR
	{
		[Description("unKnown")]
		SMI_UNKNOWN,
		[Description("Single")]
		SMI_SI,
		[Description("Multi")]
		SMI_MI,
		[Description("Dense")]
		SMI_DI
	}

    public enum ENUM_FORWARD_LINK_MODULATION
    {
        [Description("PR_ASK")]
        PR_ASK,
        [Description("SSB_ASK")]
        SSB_ASK,
        [Description("DSB_ASK")]
        DSB_ASK
    }

    /// <summary>
    /// DR_64_3 has the Description "64/3", which contains a slash and so is not a plain number.
    /// </summary>
    public enum ENUM_DEVIDE_RATIO
    {
        [Description("8")]
        DR_8,
        [Description("64/3")]
        DR_64_3
    }

    

    #region Helper Objects
    /// <summary>
    /// Internal, so only code in this assembly can see it, unlike the public RESPONSE_TYPE.
    /// </summary>
    internal enum REPLY_TYPE
    {
        GET_SETTINGS,
        METADATA,
        DATA,
        NOTIFY,
        STATUS,
        UNKNOWN
    }

   

    /// <summary>
    /// STATUS is the kind that Response_Status reports.
    /// </summary>
    public enum RESPONSE_TYPE
    {
        TAGDATA,
        SUPPORTEDREGIONS,
        REGULATORYCONFIG,
        SUPPORTEDLINKPROFILES,
        VERSIONINFO,
        TAGPROXIMITYPERCENT,
        CAPABILITIES,
        ATTRIBUTEINFO,
        STATUS
    }

#endregion
}
