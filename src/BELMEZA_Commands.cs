/*
 * Models five reader commands and one selection-record parameter as objects that pair each
 * property with a presence flag and convert to and from a dotted text form. Every property setter
 * stores its value and marks its key in a per-instance dictionary, which the constructor seeds
 * with false for every key. ToString starts from the lower-cased command name and appends a '
 * .name value' token for each set parameter, or a bare ' .name' for a boolean switch that is both
 * set and true. FromString cuts the input at its first comma, splits the rest on '.', looks up
 * each name with ASCIIUtil helpers and assigns through the same setters, so anything it reads is
 * marked present and is written again by the next ToString. Command_SetSelectRecords nests
 * Param_SelectRecord text inside its own line and rebuilds the array from it. The four tag-access
 * commands also carry report and access configuration objects, which FromString always recreates
 * from the whole input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BELMEZA
{
    #region Command_Lock
    /// <summary> Lock the Gen2 Tag in one or more memory banks.  </summary>
    /// <example>
    ///     Command_Lock cmdLock = new Command_Lock();
    ///     cmdLock.Password = "00000000";
    ///     cmdLock.KillPwd = ENUM_ACCESS_PERMISSIONS.WRITABLE;
    ///     cmdLock.AccessPwd = ENUM_ACCESS_PERMISSIONS.PERMA_LOCK;
    ///     cmdLock.EpcMem = ENUM_ACCESS_PERMISSIONS.WRITABLE;
    ///     cmdLock.TidMem = ENUM_ACCESS_PERMISSIONS.PERMA_LOCK;
    ///     cmdLock.UserMem = ENUM_ACCESS_PERMISSIONS.WRITABLE;
    ///     cmdLock.CriteriaIndex = 0;
    ///     cmdLock.DoSelect = true;
    ///
    ///     ..   This commands locks only those tags that match with the first defined selection criteria in the matched index.
    ///          Other tags and other index values are not effected by this command.
    /// </example>
    /// <example>
    ///     Command_Lock cmdLock = new Command_Lock();
    ///     cmdLock.Password = "00000000";
    ///     cmdLock.KillPwd = ENUM_ACCESS_PERMISSIONS.WRITABLE;
    ///     cmdLock.AccessPwd = ENUM_ACCESS_PERMISSIONS.PERMA_LOCK;
    ///     cmdLock.EpcMem = ENUM_ACCESS_PERMISSIONS.WRITABLE;
    ///     cmdLock.TidMem = ENUM_ACCESS_PERMISSIONS.PERMA_LOCK;
    ///     cmdLock.UserMem = ENUM_ACCESS_PERMISSIONS.WRITABLE;
    ///     cmdLock.CriteriaIndex = -1;
    ///     cmdLock.DoSelect = true;
    ///
    ///     ..   This commands locks only those tags that match with all defined selection criteria in all index.
    ///          Other tags and other index values are not effected by this command.
    /// </example>
    public class Command_Lock : Command
    {
        #region Method Declarations

        /// <summary>
        /// Maps each parameter name to whether its setter has run. ToString consults it, so an
        /// unset parameter is left out of the text rather than written with its default value, such
        /// as 0 for CriteriaIndex.
        /// </summary>
        private Dictionary<string, bool> _paramPresentDict;
        /// <summary>
        /// Identifies this object as a lock command to callers that only hold the base Command
        /// type.
        /// </summary>
        public override COMMAND_TYPE getCommandType() { return COMMAND_TYPE.COMMAND_LOCK; }

        /// <summary> Initializes a new instance of the Command_Lock class. </summary>
        public Command_Lock()
        {
            // Every key that ToString reads is seeded here, because indexing a Dictionary with a
            // missing key throws KeyNotFoundException. A new parameter needs both a seed line here
            // and a setter that flips its key.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Password"] = false;
            _paramPresentDict["KillPwd"] = false;
            _paramPresentDict["AccessPwd"] = false;
            _paramPresentDict["EpcMem"] = false;
            _paramPresentDict["TidMem"] = false;
            _paramPresentDict["UserMem"] = false;
            _paramPresentDict["CriteriaIndex"] = false;
            _paramPresentDict["DoSelect"] = false;
            _paramPresentDict["NoSelect"] = false;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Stored exactly as given, with no length or hex check, and ToString writes it unchanged
        /// rather than lower-cased.
        /// </summary>
        private string m_Password;
        private ENUM_ACCESS_PERMISSIONS m_KillPwd;
        private ENUM_ACCESS_PERMISSIONS m_AccessPwd;
        private ENUM_ACCESS_PERMISSIONS m_EpcMem;
        private ENUM_ACCESS_PERMISSIONS m_TidMem;
        private ENUM_ACCESS_PERMISSIONS m_UserMem;
        /// <summary>
        /// Holds 0 until it is assigned, but ToString writes it only after the setter runs, so an
        /// unset index and an explicit 0 produce different text.
        /// </summary>
        private short m_CriteriaIndex;
        private bool m_DoSelect;
        private bool m_NoSelect;

        /// <summary> 8 hex digit (4 byte) password to authenticate and access tag resource.  </summary>
        public string Password
        {
            // Any string, including null, counts as set. With a null password ToString emits '
            // .password ' with nothing after it, because StringBuilder.Append with a null string
            // appends nothing.
            set { m_Password = value; _paramPresentDict["Password"] = true; }
            get { return m_Password; }
        }

        /// <summary> Specifies the access permission state of the KillPwd field.
        ///         Values:
        ///             WRITABLE 
        ///             PERMA_WRITABLE 
        ///             PERMA _LOCK
        /// </summary>
        public ENUM_ACCESS_PERMISSIONS KillPwd
        {
            set
            {
                // UNKNOWN is refused before anything is stored, so a rejected assignment leaves
                // the old value and the old presence flag as they were. FromString assigns through
                // this setter, so a parsed number that maps to UNKNOWN makes FromString throw
                // after the earlier parameters have already been assigned.
                if (value == ENUM_ACCESS_PERMISSIONS.UNKNOWN)
                {
                    throw new Exception("The argument ENUM_ACCESS_PERMISSIONS.UNKNOWN is not a valid");
                }

                _paramPresentDict["KillPwd"] = true;
                m_KillPwd = value;
                m_KillPwd = value; _paramPresentDict["KillPwd"] = true;
            }
            get { return m_KillPwd; }
        }

        /// <summary> Specifies the access permission state of the AccessPwd field.
        ///         Values:
        ///             WRITABLE 
        ///             PERMA_WRITABLE 
        ///             PERMA _LOCK
        /// </summary>
        public ENUM_ACCESS_PERMISSIONS AccessPwd
        {
            set
            {
                // Same rule as KillPwd: the UNKNOWN check runs before the field or the presence
                // flag changes.
                if (value == ENUM_ACCESS_PERMISSIONS.UNKNOWN)
                {
                    throw new Exception("The argument ENUM_ACCESS_PERMISSIONS.UNKNOWN is not a valid");
                }

                _paramPresentDict["AccessPwd"] = true;
                m_AccessPwd = value;
                m_AccessPwd = value; _paramPresentDict["AccessPwd"] = true;
            }
            get { return m_AccessPwd; }
        }

        /// <summary> Specifies the access permission state of the EPC memory bank.
        ///         Values:
        ///             WRITABLE 
        ///             PERMA_WRITABLE 
        ///             PERMA _LOCK
        /// </summary>
        public ENUM_ACCESS_PERMISSIONS EpcMem
        {
            set
            {
                // The EPC bank permission is rejected for UNKNOWN before any state changes, as for
                // the other permission fields.
                if (value == ENUM_ACCESS_PERMISSIONS.UNKNOWN)
                {
                    throw new Exception("The argument ENUM_ACCESS_PERMISSIONS.UNKNOWN is not a valid");
                }

                _paramPresentDict["EpcMem"] = true;
                m_EpcMem = value;
                m_EpcMem = value; _paramPresentDict["EpcMem"] = true;
            }
            get { return m_EpcMem; }
        }

        /// <summary> Specifies the access permission state of the TID memory bank.
        ///         Values:
        ///             WRITABLE 
        ///             PERMA_WRITABLE 
        ///             PERMA _LOCK
        /// </summary>
        public ENUM_ACCESS_PERMISSIONS TidMem
        {
            set
            {
                // The TID bank permission follows the same check-then-store order, so an exception
                // leaves the previous permission in place.
                if (value == ENUM_ACCESS_PERMISSIONS.UNKNOWN)
                {
                    throw new Exception("The argument ENUM_ACCESS_PERMISSIONS.UNKNOWN is not a valid");
                }

                _paramPresentDict["TidMem"] = true;
                m_TidMem = value;
                m_TidMem = value; _paramPresentDict["TidMem"] = true;
            }
            get { return m_TidMem; }
        }

        /// <summary> Specifies the access permission state of the user memory bank.
        ///         Values:
        ///             WRITABLE 
        ///             PERMA_WRITABLE 
        ///             PERMA _LOCK
        /// </summary>
        public ENUM_ACCESS_PERMISSIONS UserMem
        {
            set
            {
                // User-bank permission validation runs first, so a thrown exception never marks
                // UserMem as present.
                if (value == ENUM_ACCESS_PERMISSIONS.UNKNOWN)
                {
                    throw new Exception("The argument ENUM_ACCESS_PERMISSIONS.UNKNOWN is not a valid");
                }

                _paramPresentDict["UserMem"] = true;
                m_UserMem = value;
                m_UserMem = value; _paramPresentDict["UserMem"] = true;
            }
            get { return m_UserMem; }
        }

        /// <summary> Index of the selection criteria that makes the tag eligible for this command.
        ///                                 -1 + DoSelect = Tag is eligible for this command only when every field of every selection criteria matches;
        ///                                 -1 + NoSelect = Missing Invalid: Can't find a case will this combination is used.;
        ///                                         Values: (-1) (0) [1] [2] [3] [4] [5] [6] [7].
        ///                                         Comment: (-1) = Match with all index
        ///                                         Comment: (1) = Default index value range from 1 - 7
        ///                      This value is for both INVENTORY and ACCESS Operation.
        ///                      For INVENTORY Operation, the only possible values are -1 and 0 irrespective of DoSelect and NoSelect
        ///                                 -1 and 0: Matches with all defined selection criteria.
        ///                      For ACCESS Operation,   As per the defined Selection Criteria (DoSelect or NoSelect).
        ///                       In Access Operation, index values can be 0 to 7.
        ///                       For select criteria at index 0, is always found to be "Matching"
        /// </summary>
        public short CriteriaIndex
        {
            // There is no range check, so any short is accepted. The value is written as a signed
            // decimal, so -1 appears as '-1', which the '.'-based split in FromString leaves
            // intact.
            set { m_CriteriaIndex = value; _paramPresentDict["CriteriaIndex"] = true; }
            get { return m_CriteriaIndex; }
        }

        /// <summary> Consider only tags that match with this selection criteria.
        ///                                 -1 + DoSelect = Tag is eligible for this command only when every field of every selection criteria matches;
        ///                                 -1 + NoSelect = Missing Invalid: Can't find a case will this combination is used.;
        ///                                         Values: (-1) (0) [1] [2] [3] [4] [5] [6] [7].
        ///                                         Comment: (-1) = Match with all index
        ///                                         Comment: (1) = Default index value range from 1 - 7
        ///                      This value is for both INVENTORY and ACCESS Operation.
        ///                      For INVENTORY Operation, the only possible values are -1 and 0 irrespective of DoSelect and NoSelect
        ///                                 -1 and 0: Matches with all defined selection criteria.
        ///                      For ACCESS Operation,   As per the defined Selection Criteria (DoSelect or NoSelect).
        ///                       In Access Operation, index values can be 0 to 7.
        ///                       For select criteria at index 0, is always found to be "Matching"
        /// </summary>
        public bool DoSelect
        {
            // Setting false still marks the switch present, but ToString writes the switch only
            // when it is also true, so false and unset produce the same text.
            set { m_DoSelect = value; _paramPresentDict["DoSelect"] = true; }
            get { return m_DoSelect; }
        }

        /// <summary> Consider only tags that does not match with this selection criteria.
        ///                                 -1 + DoSelect = Tag is eligible for this command only when every field of every selection criteria matches;
        ///                                 -1 + NoSelect = Missing Invalid: Can't find a case will this combination is used.;
        ///                                         Values: (-1) (0) [1] [2] [3] [4] [5] [6] [7].
        ///                                         Comment: (-1) = Match with all index
        ///                                         Comment: (1) = Default index value range from 1 - 7
        ///                      This value is for both INVENTORY and ACCESS Operation.
        ///                      For INVENTORY Operation, the only possible values are -1 and 0 irrespective of DoSelect and NoSelect
        ///                                 -1 and 0: Matches with all defined selection criteria.
        ///                      For ACCESS Operation,   As per the defined Selection Criteria (DoSelect or NoSelect).
        ///                       In Access Operation, index values can be 0 to 7.
        ///                       For select criteria at index 0, is always found to be "Matching"
        /// </summary>
        public bool NoSelect
        {
            // Independent of DoSelect: nothing prevents both from being true, and ToString then
            // writes both switches, DoSelect first.
            set { m_NoSelect = value; _paramPresentDict["NoSelect"] = true; }
            get { return m_NoSelect; }
        }

        #endregion

        #region To From String

        /// <summary>
        /// Public and static, so changing it alters the first word of every lock command's text.
        /// ToString lower-cases it, giving 'lock'.
        /// </summary>
        public static string commandName = "Lock";
        /// <summary>
        /// Optional. ToString skips it when it is null, but FromString always replaces it with a
        /// new object parsed from the whole input, so after a FromString call it is never null.
        /// </summary>
        public Param_ReportConfig ReportConfig;
        /// <summary>
        /// Treated like ReportConfig: skipped on output when null, and always recreated by
        /// FromString.
        /// </summary>
        public Param_AccessConfig AccessConfig;

        /// <summary>
        /// Builds the line in a fixed order: name, report configuration, access configuration, then
        /// each set parameter in declaration order. For example, Password '00000000', CriteriaIndex
        /// -1 and DoSelect true give 'lock .password 00000000 .criteriaindex -1 .doselect' when
        /// both configurations are null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append(Command_Lock.commandName.ToLower());

            // The configuration text is appended directly after the command name with no separator
            // added here, and the whole of it is lower-cased.
            if (this.ReportConfig != null)
            {
                cmdStr.Append((this.ReportConfig.ToString().ToLower()));
            }

            if (this.AccessConfig != null)
            {
                cmdStr.Append((this.AccessConfig.ToString().ToLower()));
            }

            if (_paramPresentDict["Password"])
            {
                // Each value token is ' .name ' followed by its value. The dot before each name is
                // what lets FromString's split on '.' isolate one parameter per node.
                cmdStr.Append(" " + ".Password".ToLower() + " ");
                // Appended as given, not lower-cased. A value must contain no '.' or ',' to be
                // read back whole, because FromString splits on both characters.
                cmdStr.Append(Password);
            }

            if (_paramPresentDict["KillPwd"])
            {
                cmdStr.Append(" " + ".KillPwd".ToLower() + " ");
                // Permission values are written as their enum description text, obtained from
                // ENUMUtil.GetDescription and then lower-cased.
                cmdStr.Append(ENUMUtil.GetDescription(KillPwd).ToLower());
            }

            if (_paramPresentDict["AccessPwd"])
            {
                cmdStr.Append(" " + ".AccessPwd".ToLower() + " ");
                cmdStr.Append(ENUMUtil.GetDescription(AccessPwd).ToLower());
            }

            if (_paramPresentDict["EpcMem"])
            {
                cmdStr.Append(" " + ".EpcMem".ToLower() + " ");
                cmdStr.Append(ENUMUtil.GetDescription(EpcMem).ToLower());
            }

            if (_paramPresentDict["TidMem"])
            {
                cmdStr.Append(" " + ".TidMem".ToLower() + " ");
                cmdStr.Append(ENUMUtil.GetDescription(TidMem).ToLower());
            }

            if (_paramPresentDict["UserMem"])
            {
                cmdStr.Append(" " + ".UserMem".ToLower() + " ");
                cmdStr.Append(ENUMUtil.GetDescription(UserMem).ToLower());
            }

            // Uses the presence flag rather than the value, so an index explicitly set to 0 is
            // still written.
            if (_paramPresentDict["CriteriaIndex"])
            {
                cmdStr.Append(" " + ".CriteriaIndex".ToLower() + " ");
                cmdStr.Append(CriteriaIndex);
            }

            // Switches carry no value: only the bare ' .doselect' is written, and only when the
            // switch is both set and true.
            if (_paramPresentDict["DoSelect"] && DoSelect)
            {
                cmdStr.Append(" " + ".DoSelect".ToLower());
            }

            // Checked after DoSelect, so a command with both switches true ends with ' .doselect
            // .noselect'.
            if (_paramPresentDict["NoSelect"] && NoSelect)
            {
                cmdStr.Append(" " + ".NoSelect".ToLower());
            }
            return cmdStr.ToString();
        }

        /// <summary>
        /// Reads a line produced by ToString or typed by hand, and assigns only the parameters it
        /// finds. On a reused instance, values and presence flags for names absent from the input
        /// survive, except for the two select switches, which are always reassigned.
        /// </summary>
        public override void FromString(String str)
        {
            string nodeVal = null;
            // Removes arguments from string
            string strWithoutArgs = str.Split(',')[0];
            // Split node by dot
            string[] nodes = strWithoutArgs.Split(new char[] { '.' });

            // Both configuration objects are rebuilt from the untrimmed input, including any text
            // after the first comma, which the parameter lookups below never see.
            ReportConfig = new Param_ReportConfig();
            ReportConfig.FromString(str);
            AccessConfig = new Param_AccessConfig();
            AccessConfig.FromString(str);

            // Worked example: 'lock .password 00000000 .doselect' has no comma, so the whole
            // string is kept and nodes becomes ['lock ', 'password 00000000 ', 'doselect']. The
            // lookups below search those pieces by parameter name through ASCIIUtil.
            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Password");
            // A missing or blank value leaves Password untouched and unmarked rather than clearing
            // it.
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                Password = nodeVal;
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "KillPwd");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // The value is unboxed as int, so the cast succeeds only when the parser returns a
                // boxed int. The number is then mapped to the permission enum, and the setter's
                // UNKNOWN check applies to the result.
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                KillPwd = ENUMUtil.GetEnumFromString<ENUM_ACCESS_PERMISSIONS>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "AccessPwd");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                AccessPwd = ENUMUtil.GetEnumFromString<ENUM_ACCESS_PERMISSIONS>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "EpcMem");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                // Uses the same int-then-enum path as KillPwd, so the same unboxing requirement
                // and UNKNOWN check apply.
                EpcMem = ENUMUtil.GetEnumFromString<ENUM_ACCESS_PERMISSIONS>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "TidMem");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                TidMem = ENUMUtil.GetEnumFromString<ENUM_ACCESS_PERMISSIONS>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "UserMem");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                UserMem = ENUMUtil.GetEnumFromString<ENUM_ACCESS_PERMISSIONS>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "CriteriaIndex");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // This is an unboxing cast, so it succeeds only when the parser returns a boxed
                // short; a boxed int would raise InvalidCastException.
                CriteriaIndex = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            // Switches are detected by the presence of the node alone, with no value, and both
            // branches assign. After FromString, DoSelect is therefore always marked present,
            // though a false value is still omitted by ToString.
            if (ASCIIUtil.IsNodePresent(nodes, "DoSelect"))
            {
                DoSelect = true;
            }
            else
            {
                DoSelect = false;
            }

            // Checked separately from DoSelect, so input that contains both switches sets both to
            // true.
            if (ASCIIUtil.IsNodePresent(nodes, "NoSelect"))
            {
                NoSelect = true;
            }
            else
            {
                NoSelect = false;
            }
        }
        #endregion
    }
    #endregion

    #region Command_Kill
    /// <summary> Kills the specified value tag.</summary>
    /// <example>
    ///     // Gen2 tag password is 8 hex digits
    ///     Command_Kill cmdKill = new Command_Kill();
    ///     cmdKill.Password = "12345678";
    ///
    ///     // some of the available criteria
    ///     cmdKill.CriteriaIndex = -1;
    /// </example>
    /// <example>
    /// 	Command_Kill cmdKill = new Command_Kill();
    /// 	cmdKill.Password = "12345678";
    /// 	cmdKill.CriteriaIndex = 0;
    /// 	cmdKill.DoSelect = true;
    /// </example>
    public class Command_Kill : Command
    {
        #region Method Declarations


        /// <summary>
        /// Presence flags for the four kill parameters. They are seeded in the constructor and
        /// flipped by each setter, and ToString writes only the flagged parameters.
        /// </summary>
        private Dictionary<string, bool> _paramPresentDict;
        /// <summary>
        /// Reports this object as a kill command.
        /// </summary>
        public override COMMAND_TYPE getCommandType() { return COMMAND_TYPE.COMMAND_KILL; }

        /// <summary> Initializes a new instance of the Command_Kill class. </summary>
        public Command_Kill()
        {
            // Each key ToString looks up is created here as false, so lookups cannot miss before
            // any setter runs.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Password"] = false;
            _paramPresentDict["CriteriaIndex"] = false;
            _paramPresentDict["DoSelect"] = false;
            _paramPresentDict["NoSelect"] = false;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Kept as given with no format check, and written to text unchanged.
        /// </summary>
        private string m_Password;
        private short m_CriteriaIndex;
        private bool m_DoSelect;
        private bool m_NoSelect;

        /// <summary>    The tag level access password. </summary>
        public string Password
        {
            // Null still counts as set, and ToString then writes ' .password ' with nothing after
            // it.
            set { m_Password = value; _paramPresentDict["Password"] = true; }
            get { return m_Password; }
        }

        /// <summary> Index of the selection criteria that makes the tag eligible for this command.
        ///                                 -1 + DoSelect = Tag is eligible for this command only when every field of every selection criteria matches;
        ///                                 -1 + NoSelect = Missing Invalid: Can't find a case will this combination is used.;
        ///                                         Values: (-1) (0) [1] [2] [3] [4] [5] [6] [7].
        ///                                         Comment: (-1) = Match with all index
        ///                                         Comment: (1) = Default index value range from 1 - 7
        ///                      This value is for both INVENTORY and ACCESS Operation.
        ///                      For INVENTORY Operation, the only possible values are -1 and 0 irrespective of DoSelect and NoSelect
        ///                                 -1 and 0: Matches with all defined selection criteria.
        ///                      For ACCESS Operation,   As per the defined Selection Criteria (DoSelect or NoSelect).
        ///                       In Access Operation, index values can be 0 to 7.
        ///                       For select criteria at index 0, is always found to be "Matching"
        /// </summary>
        public short CriteriaIndex
        {
            // Accepts any short; the -1 to 7 range described in the summary is not enforced here.
            set { m_CriteriaIndex = value; _paramPresentDict["CriteriaIndex"] = true; }
            get { return m_CriteriaIndex; }
        }

        /// <summary> Consider only tags that match with this selection criteria.
        ///                                 -1 + DoSelect = Tag is eligible for this command only when every field of every selection criteria matches;
        ///                                 -1 + NoSelect = Missing Invalid: Can't find a case will this combination is used.;
        ///                                         Values: (-1) (0) [1] [2] [3] [4] [5] [6] [7].
        ///                                         Comment: (-1) = Match with all index
        ///                                         Comment: (1) = Default index value range from 1 - 7
        ///                      This value is for both INVENTORY and ACCESS Operation.
        ///                      For INVENTORY Operation, the only possible values are -1 and 0 irrespective of DoSelect and NoSelect
        ///                                 -1 and 0: Matches with all defined selection criteria.
        ///                      For ACCESS Operation,   As per the defined Selection Criteria (DoSelect or NoSelect).
        ///                       In Access Operation, index values can be 0 to 7.
        ///                       For select criteria at index 0, is always found to be "Matching"
        /// </summary>
        public bool DoSelect
        {
            // Marks the switch present even for false, but only a true value reaches the text.
            set { m_DoSelect = value; _paramPresentDict["DoSelect"] = true; }
            get { return m_DoSelect; }
        }

        /// <summary> Consider only tags that does not match with this selection criteria.
        ///                                 -1 + DoSelect = Tag is eligible for this command only when every field of every selection criteria matches;
        ///                                 -1 + NoSelect = Missing Invalid: Can't find a case will this combination is used.;
        ///                                         Values: (-1) (0) [1] [2] [3] [4] [5] [6] [7].
        ///                                         Comment: (-1) = Match with all index
        ///                                         Comment: (1) = Default index value range from 1 - 7
        ///                      This value is for both INVENTORY and ACCESS Operation.
        ///                      For INVENTORY Operation, the only possible values are -1 and 0 irrespective of DoSelect and NoSelect
        ///                                 -1 and 0: Matches with all defined selection criteria.
        ///                      For ACCESS Operation,   As per the defined Selection Criteria (DoSelect or NoSelect).
        ///                       In Access Operation, index values can be 0 to 7.
        ///                       For select criteria at index 0, is always found to be "Matching"
        /// </summary>
        public bool NoSelect
        {
            // Stored independently of DoSelect; both can be true and are then both written.
            set { m_NoSelect = value; _paramPresentDict["NoSelect"] = true; }
            get { return m_NoSelect; }
        }

        #endregion

        #region To From String

        /// <summary>
        /// Lower-cased to 'kill' as the first word of the text form.
        /// </summary>
        public static string commandName = "Kill";
        /// <summary>
        /// Left null unless the caller or FromString assigns it; ToString skips it while it is
        /// null.
        /// </summary>
        public Param_ReportConfig ReportConfig;
        public Param_AccessConfig AccessConfig;

        /// <summary>
        /// Uses the lock command's layout without the permission fields: name, the two
        /// configurations, password, index, then the true switches. Password '12345678' with
        /// CriteriaIndex 0 and DoSelect true gives 'kill .password 12345678 .criteriaindex 0
        /// .doselect' when both configurations are null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append(Command_Kill.commandName.ToLower());

            if (this.ReportConfig != null)
            {
                cmdStr.Append((this.ReportConfig.ToString().ToLower()));
            }

            if (this.AccessConfig != null)
            {
                cmdStr.Append((this.AccessConfig.ToString().ToLower()));
            }

            if (_paramPresentDict["Password"])
            {
                cmdStr.Append(" " + ".Password".ToLower() + " ");
                cmdStr.Append(Password);
            }

            // Written whenever the setter has run, including for 0 and -1.
            if (_paramPresentDict["CriteriaIndex"])
            {
                cmdStr.Append(" " + ".CriteriaIndex".ToLower() + " ");
                cmdStr.Append(CriteriaIndex);
            }

            // A DoSelect set to false writes nothing, exactly as if it had never been set.
            if (_paramPresentDict["DoSelect"] && DoSelect)
            {
                cmdStr.Append(" " + ".DoSelect".ToLower());
            }

            if (_paramPresentDict["NoSelect"] && NoSelect)
            {
                cmdStr.Append(" " + ".NoSelect".ToLower());
            }
            return cmdStr.ToString();
        }

        /// <summary>
        /// Parses the kill line: splits off arguments at the first comma, splits the rest on '.',
        /// rebuilds both configurations from the full input, and assigns only the values it finds,
        /// leaving the others as they were.
        /// </summary>
        public override void FromString(String str)
        {
            string nodeVal = null;
            // Removes arguments from string
            string strWithoutArgs = str.Split(',')[0];
            // Split node by dot
            string[] nodes = strWithoutArgs.Split(new char[] { '.' });

            // Always overwrites any configuration object the caller attached before the call.
            ReportConfig = new Param_ReportConfig();
            ReportConfig.FromString(str);
            AccessConfig = new Param_AccessConfig();
            AccessConfig.FromString(str);

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Password");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                Password = nodeVal;
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "CriteriaIndex");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Unboxing cast, so the parser's result must be a boxed short.
                CriteriaIndex = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            // Both branches assign, so FromString always marks DoSelect present; absence of the
            // node yields false.
            if (ASCIIUtil.IsNodePresent(nodes, "DoSelect"))
            {
                DoSelect = true;
            }
            else
            {
                DoSelect = false;
            }

            // NoSelect is read the same way and does not depend on DoSelect's result.
            if (ASCIIUtil.IsNodePresent(nodes, "NoSelect"))
            {
                NoSelect = true;
            }
            else
            {
                NoSelect = false;
            }
        }

        #endregion
    }
    #endregion

    #region Command_BlockErase

    /// <summary>
    ///     Erases specified memory bank starting at a word offset for a specified length of words.
    /// 
    /// Result:
    ///     BlockEraseResponse
    /// </summary>
    public class Command_BlockErase : Command
    {
        #region Method Declarations

        /// <summary>
        /// Presence flags for the erase parameters. This command has no select switches, only the
        /// criteria index.
        /// </summary>
        private Dictionary<string, bool> _paramPresentDict;
        public override COMMAND_TYPE getCommandType() { return COMMAND_TYPE.COMMAND_BLOCKERASE; }

        /// <summary> Initializes a new instance of the Command_BlockErase class. </summary>
        public Command_BlockErase()
        {
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Password"] = false;
            _paramPresentDict["Bank"] = false;
            _paramPresentDict["Offset"] = false;
            _paramPresentDict["Length"] = false;
            _paramPresentDict["CriteriaIndex"] = false;
        }
        #endregion

        #region Fields

        private string m_Password;
        private ENUM_MEMORY_BANK m_Bank;
        /// <summary>
        /// Offset, length and index hold 0 until they are set, and each is written only once its
        /// own setter has run.
        /// </summary>
        private short m_Offset;
        private short m_Length;
        private short m_CriteriaIndex;

        /// <summary>    8 hex-digit (4 byte) password for tag authentication and access. </summary>
        public string Password
        {
            set { m_Password = value; _paramPresentDict["Password"] = true; }
            get { return m_Password; }
        }

        /// <summary>    Which memory bank in the Gen2 tag to access in this operation.  </summary>
        public ENUM_MEMORY_BANK Bank
        {
            // Any enum value is accepted; unlike the lock permissions, there is no UNKNOWN check
            // here.
            set { m_Bank = value; _paramPresentDict["Bank"] = true; }
            get { return m_Bank; }
        }

        /// <summary>    Memory bank start location where this operation will occur. </summary>
        public short Offset
        {
            // No range or sign check is made, so a negative offset is stored and written as given.
            set { m_Offset = value; _paramPresentDict["Offset"] = true; }
            get { return m_Offset; }
        }

        /// <summary>    Number of words that this write operation will occur.  </summary>
        public short Length
        {
            // No check against Offset or the bank size is made; the value is stored and written as
            // given.
            set { m_Length = value; _paramPresentDict["Length"] = true; }
            get { return m_Length; }
        }

        /// <summary>     index Value [-1, 0, 1, 2, 3, 4, 5, 6, 7]. </summary>
        public short CriteriaIndex
        {
            // The range in the summary is not enforced; any short is kept and written in decimal.
            set { m_CriteriaIndex = value; _paramPresentDict["CriteriaIndex"] = true; }
            get { return m_CriteriaIndex; }
        }

        #endregion

        #region To From String

        /// <summary>
        /// Lower-cased to 'blockerase' as the command word.
        /// </summary>
        public static string commandName = "BlockErase";
        public Param_ReportConfig ReportConfig;
        public Param_AccessConfig AccessConfig;

        /// <summary>
        /// Writes 'blockerase', the configurations, then password, bank, offset, length and index
        /// when each is set. Password '00000000', Offset 2 and Length 4 alone give 'blockerase
        /// .password 00000000 .offset 2 .length 4'.
        /// </summary>
        public override string ToString()
        {
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append(Command_BlockErase.commandName.ToLower());

            if (this.ReportConfig != null)
            {
                cmdStr.Append((this.ReportConfig.ToString().ToLower()));
            }

            if (this.AccessConfig != null)
            {
                cmdStr.Append((this.AccessConfig.ToString().ToLower()));
            }

            if (_paramPresentDict["Password"])
            {
                cmdStr.Append(" " + ".Password".ToLower() + " ");
                cmdStr.Append(Password);
            }

            if (_paramPresentDict["Bank"])
            {
                cmdStr.Append(" " + ".Bank".ToLower() + " ");
                // The bank is written as its enum description, lower-cased.
                cmdStr.Append(ENUMUtil.GetDescription(Bank).ToLower());
            }

            if (_paramPresentDict["Offset"])
            {
                cmdStr.Append(" " + ".Offset".ToLower() + " ");
                // Appended through StringBuilder.Append(short), which writes the number in
                // decimal, so 2 becomes '2'.
                cmdStr.Append(Offset);
            }

            if (_paramPresentDict["Length"])
            {
                cmdStr.Append(" " + ".Length".ToLower() + " ");
                cmdStr.Append(Length);
            }

            if (_paramPresentDict["CriteriaIndex"])
            {
                cmdStr.Append(" " + ".CriteriaIndex".ToLower() + " ");
                cmdStr.Append(CriteriaIndex);
            }
            return cmdStr.ToString();
        }

        /// <summary>
        /// Reads the erase line; parameters absent from the input keep their previous value and
        /// presence flag.
        /// </summary>
        public override void FromString(String str)
        {
            string nodeVal = null;
            // Removes arguments from string
            string strWithoutArgs = str.Split(',')[0];
            // Split node by dot
            string[] nodes = strWithoutArgs.Split(new char[] { '.' });

            // As in the other commands, both configurations are replaced with objects parsed from
            // the full input, including text after the first comma.
            ReportConfig = new Param_ReportConfig();
            ReportConfig.FromString(str);
            AccessConfig = new Param_AccessConfig();
            AccessConfig.FromString(str);

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Password");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                Password = nodeVal;
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Bank");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // The bank is read as text and mapped by name through ENUMUtil, whereas the lock
                // command's permission fields are read as an int.
                string _result = (string)ASCIIUtil.ParseValueTypeFromString(nodeVal, "String", "");
                Bank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(_result);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Offset");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Unboxing cast, so a result from the parser that is not a boxed short raises
                // InvalidCastException.
                Offset = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Length");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                Length = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "CriteriaIndex");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Assigning through the setter marks the index present, so the next ToString
                // writes it back.
                CriteriaIndex = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }
        }
        #endregion
    }
    #endregion

    #region Command_BlockPermaLock

    /// <summary> Permanently locks a block in an open memory region.
    /// 
    /// Result:
    ///     BlockPermaLockResponse
    /// </summary>
    /// <example>
    /// 	Command_BlockPermaLock cmdPermaLock = new Command_BlockPermaLock();
    /// 	cmdPermaLock.Password = "00000000";
    /// 	cmdPermaLock.Bank = ENUM_MEMORY_BANK.MEMORY_BANK_EPC;
    /// 	cmdPermaLock.DoLock = true;
    /// 	cmdPermaLock.BlockPtr = 0;
    /// 	cmdPermaLock.BlockRange = 5;
    /// 	cmdPermaLock.BlockMask = new byte[] { 0x00, 0x0F };
    /// 	cmdPermaLock.CriteriaIndex = 0;
    /// </example>
    public class Command_BlockPermaLock : Command
    {
        #region Method Declarations


        /// <summary>
        /// Presence flags for the permalock parameters; DoLock, like the select switches, is
        /// written only when it is also true.
        /// </summary>
        private Dictionary<string, bool> _paramPresentDict;
        public override COMMAND_TYPE getCommandType() { return COMMAND_TYPE.COMMAND_BLOCKPERMALOCK; }

        /// <summary> Initializes a new instance of the Command_BlockPermaLock class. </summary>
        public Command_BlockPermaLock()
        {
            // Seeds every key read by ToString with false, so a fresh command writes only its
            // name.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Password"] = false;
            _paramPresentDict["DoLock"] = false;
            _paramPresentDict["Bank"] = false;
            _paramPresentDict["BlockPtr"] = false;
            _paramPresentDict["BlockRange"] = false;
            _paramPresentDict["BlockMask"] = false;
            _paramPresentDict["CriteriaIndex"] = false;
        }
        #endregion

        #region Fields

        private string m_Password;
        /// <summary>
        /// False until set, and only a true value reaches the text.
        /// </summary>
        private bool m_DoLock;
        private ENUM_MEMORY_BANK m_Bank;
        private short m_BlockPtr;
        private short m_BlockRange;
        /// <summary>
        /// Holds whatever array reference the setter was given.
        /// </summary>
        private byte[] m_BlockMask;
        private short m_CriteriaIndex;

        /// <summary>    8 hex-digit (4 byte) password for tag authentication and access. </summary>
        public string Password
        {
            set { m_Password = value; _paramPresentDict["Password"] = true; }
            get { return m_Password; }
        }

        /// <summary>    Specifies (true) whether the block is locked permanently (true) or are locked alterable (false, i.e., perma unlocked). </summary>
        public bool DoLock
        {
            // As with the select switches, false is omitted from the text. It reads back as false
            // only because FromString assigns false when the switch is absent.
            set { m_DoLock = value; _paramPresentDict["DoLock"] = true; }
            get { return m_DoLock; }
        }

        /// <summary>    Specify the memory bank in the Gen2 tag to perform this operation. </summary>
        public ENUM_MEMORY_BANK Bank
        {
            set { m_Bank = value; _paramPresentDict["Bank"] = true; }
            get { return m_Bank; }
        }

        /// <summary>    Specify the block starting address (word aligned) for this operation. </summary>
        public short BlockPtr
        {
            // No alignment or range check is made on the pointer.
            set { m_BlockPtr = value; _paramPresentDict["BlockPtr"] = true; }
            get { return m_BlockPtr; }
        }

        /// <summary>    Specify the block range to be lock/unlock to perform this operation. </summary>
        public short BlockRange
        {
            // Stored and written as given, with no check against BlockPtr or the mask size.
            set { m_BlockRange = value; _paramPresentDict["BlockRange"] = true; }
            get { return m_BlockRange; }
        }

        /// <summary>    Specify the tag memory bits that are considered as a map. </summary>
        public byte[] BlockMask
        {
            // The setter keeps the caller's array without copying it, so later changes to that
            // array appear in the next ToString. A null array is still marked as set.
            set { m_BlockMask = value; _paramPresentDict["BlockMask"] = true; }
            get { return m_BlockMask; }
        }

        /// <summary> index Value [-1, 0, 1, 2, 3, 4, 5, 6, 7]. </summary>
        public short CriteriaIndex
        {
            // Any short is kept; the listed range is not checked.
            set { m_CriteriaIndex = value; _paramPresentDict["CriteriaIndex"] = true; }
            get { return m_CriteriaIndex; }
        }
        #endregion

        #region To From String

        /// <summary>
        /// Lower-cased to 'blockpermalock'.
        /// </summary>
        public static string commandName = "BlockPermaLock";
        public Param_ReportConfig ReportConfig;
        public Param_AccessConfig AccessConfig;

        /// <summary>
        /// Order is name, configurations, password, the bare DoLock switch, bank, block pointer,
        /// range, mask, then index. DoLock therefore appears between the password and the bank in
        /// the text.
        /// </summary>
        public override String ToString()
        {
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append(Command_BlockPermaLock.commandName.ToLower());

            if (this.ReportConfig != null)
            {
                cmdStr.Append((this.ReportConfig.ToString().ToLower()));
            }

            if (this.AccessConfig != null)
            {
                cmdStr.Append((this.AccessConfig.ToString().ToLower()));
            }

            if (_paramPresentDict["Password"])
            {
                cmdStr.Append(" " + ".Password".ToLower() + " ");
                cmdStr.Append(Password);
            }

            // Written only when true; a DoLock that is set but false leaves no trace in the text.
            if (_paramPresentDict["DoLock"] && DoLock)
            {
                cmdStr.Append(" " + ".DoLock".ToLower());
            }

            if (_paramPresentDict["Bank"])
            {
                cmdStr.Append(" " + ".Bank".ToLower() + " ");
                // The bank is written as its lower-cased enum description, as in the erase
                // command.
                cmdStr.Append(ENUMUtil.GetDescription(Bank).ToLower());
            }

            if (_paramPresentDict["BlockPtr"])
            {
                cmdStr.Append(" " + ".BlockPtr".ToLower() + " ");
                cmdStr.Append(BlockPtr);
            }

            if (_paramPresentDict["BlockRange"])
            {
                cmdStr.Append(" " + ".BlockRange".ToLower() + " ");
                cmdStr.Append(BlockRange);
            }

            if (_paramPresentDict["BlockMask"])
            {
                cmdStr.Append(" " + ".BlockMask".ToLower() + " ");
                // The mask is converted with the 'byteArray' kind and the HEX format, the same
                // pair FromString passes to ParseArrayFromString, so the two calls must change
                // together.
                cmdStr.Append(ASCIIUtil.ConvertArrayToString(BlockMask, "byteArray", "HEX"));
            }

            if (_paramPresentDict["CriteriaIndex"])
            {
                cmdStr.Append(" " + ".CriteriaIndex".ToLower() + " ");
                cmdStr.Append(CriteriaIndex);
            }
            return cmdStr.ToString();
        }

        /// <summary>
        /// Reads the permalock line. DoLock is always reassigned, and the other fields only when
        /// they appear in the input.
        /// </summary>
        public override void FromString(String str)
        {
            string nodeVal = null;
            // Removes arguments from string
            string strWithoutArgs = str.Split(',')[0];
            // Split node by dot
            string[] nodes = strWithoutArgs.Split(new char[] { '.' });

            // The configurations are rebuilt from the whole input before any field is read.
            ReportConfig = new Param_ReportConfig();
            ReportConfig.FromString(str);
            AccessConfig = new Param_AccessConfig();
            AccessConfig.FromString(str);

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Password");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                Password = nodeVal;
            }

            // Presence of the bare switch alone makes DoLock true. Its absence sets false and
            // still marks the flag present.
            if (ASCIIUtil.IsNodePresent(nodes, "DoLock"))
            {
                DoLock = true;
            }
            else
            {
                DoLock = false;
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Bank");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                string _result = (string)ASCIIUtil.ParseValueTypeFromString(nodeVal, "String", "");
                // Mapped from text by name through ENUMUtil, matching the erase command's handling
                // of Bank.
                Bank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(_result);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "BlockPtr");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                BlockPtr = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "BlockRange");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                BlockRange = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "BlockMask");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // The cast requires the parser to return a byte[]; the 'byteArray' kind and HEX
                // format mirror the ToString side.
                BlockMask = (byte[])ASCIIUtil.ParseArrayFromString(nodeVal, "byteArray", "HEX");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "CriteriaIndex");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                CriteriaIndex = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }
        }
        #endregion
    }

    #endregion

    #region Command_SetSelectRecords

    /// <summary>
    ///     Command to Configure Selection criteria parameters
    /// </summary>
    /// <example>
    /// 	// setup selection criteria to apply 
    /// 	Command_SetSelectRecords cmdSelect = new Command_SetSelectRecords();
    /// 	cmdSelect.SelectRecord = new Param_SelectRecord[2];
    /// 	cmdSelect.NoExec = true;
    /// 
    /// 	// select index 0: select tags starting with byte 0x55, where the tag IDs are identical thru 16 bits total. After this command, tags with EPC "55AA-0102-..." will be selected, the others (111-0102-..." and "222-0102-..."
    /// 	// whose leading bytes are "11," and "22," as noted in the tag list below) will not.
    /// 	cmdSelect.SelectRecord[0] = new Param_SelectRecord();
    /// 	cmdSelect.SelectRecord[0].Target = ENUM_TARGET.TARGET_SELECT_N3;
    /// 	cmdSelect.SelectRecord[0].Action = ENUM_ACTION.ACTION_INVA_NOTHING;
    /// 	cmdSelect.SelectRecord[0].MaskBank = ENUM_MEMORY_BANK.MEMORY_BANK_EPC;
    /// 	cmdSelect.SelectRecord[0].MaskStartPos = 1;
    /// 	cmdSelect.SelectRecord[0].MatchLength = 7;
    /// 	cmdSelect.SelectRecord[0].MatchPattern = new byte[] { 0x55 };// select for "55",
    /// 	cmdSelect.SelectRecord[0].DoTruncate = false;
    /// 
    /// 	// select index 1: select SLs of tags whose leading bits are "000," wherever you find them in EPCs
    /// 	// monitoring bit flags in selecting works.
    /// 	cmdSelect.SelectRecord[1] = new Param_SelectRecord();
    /// 	cmdSelect.SelectRecord[1].Target = ENUM_TARGET.TARGET_SELECT;
    /// 	cmdSelect.SelectRecord[1].Action = ENUM_ACTION.ACTION_INVA_NOTHING;
    /// 	cmdSelect.SelectRecord[1].MaskBank = ENUM_MEMORY_BANK.MEMORY_BANK_EPC;
    /// 	cmdSelect.SelectRecord[1].MaskStartPos = 32;
    /// 	cmdSelect.SelectRecord[1].MatchLength = 3;
    /// 	cmdSelect.SelectRecord[1].MatchPattern = new byte[] { 0x00 };// select for "000",
    /// 
    /// 	// setup selection criteria to apply 
    /// 	Command_SetSelectRecords cmdSelect = new Command_SetSelectRecords();
    /// 	cmdSelect.SelectRecord = new Param_SelectRecord[2];
    /// 	cmdSelect.NoExec = true;
    /// 	// select index 0: select tags starting with byte 0xF2, keeping tags starting with "F2," deasserting SLs on others without changing it on other tags.
    /// 	cmdSelect.SelectRecord[0] = new Param_SelectRecord();
    /// 	cmdSelect.SelectRecord[0].Target = ENUM_TARGET.TARGET_SELECT;
    /// 	cmdSelect.SelectRecord[0].Action = ENUM_ACTION.ACTION_INVA_NOSL_ASRT_SL;
    /// 	cmdSelect.SelectRecord[0].MaskBank = ENUM_MEMORY_BANK.MEMORY_BANK_EPC;
    /// 	cmdSelect.SelectRecord[0].MaskStartPos = 32;
    /// 	cmdSelect.SelectRecord[0].MatchLength = 8;
    /// 	cmdSelect.SelectRecord[0].MatchPattern = new byte[] { 0xF2 };     // select for "F2",
    /// 	cmdSelect.SelectRecord[0].DoTruncate = false;
    /// 
    /// 	// In the following command iterations, tags' SLs are de-asserted whose leading bits differ from "010(101).",
    /// 	// tags whose leading bits are "010(101)" maintain their SL state prior to the cmdSelect command.
    /// 	// these hypothetical tags below, after executing the above select, have have SLs set as
    /// 	// follows in the tags below:
    /// 	//
    /// 	// Tag EPC			SL after select cmd
    /// 	// "f20100..."		set
    /// 	// ...
    /// 	// "f20101..."		set
    /// 	// ...
    /// 	// "ab0100..."		cleared
    /// 	// "cd0101..."		cleared
    /// 	// ...
    /// 	//
    /// 	// setup selection criteria to apply
    /// 	// select index 1: select SLs of tags whose 33rd (0-based) bit is clear.
    /// 	cmdSelect.SelectRecord[1] = new Param_SelectRecord();
    /// 	cmdSelect.SelectRecord[1].Target = ENUM_TARGET.TARGET_SELECT_SL;
    /// 	cmdSelect.SelectRecord[1].Action = ENUM_ACTION.ACTION_INVA_SL_ASRT_NOTHING;
    /// 	cmdSelect.SelectRecord[1].MaskBank = ENUM_MEMORY_BANK.MEMORY_BANK_EPC;
    /// 	cmdSelect.SelectRecord[1].MaskStartPos = 32;
    /// 	cmdSelect.SelectRecord[1].MatchLength = 1;
    /// 	cmdSelect.SelectRecord[1].MatchPattern = new byte[] { 0x00 };     // select for "0",
    /// 	cmdSelect.SelectRecord[1].DoTruncate = false;
    /// 	// Lower nibble of second byte of encoded EPC is thus required to be "0100," hence SL is set for the tag.
    /// 
    /// </example>
    public class Command_SetSelectRecords : Command
    {
        #region Method Declarations


        /// <summary>
        /// Tracks only NoExec. The record array is written whenever it is non-null, without a
        /// presence flag.
        /// </summary>
        private Dictionary<string, bool> _paramPresentDict;
        private bool m_NoExec;
        /// <summary>
        /// Reports this object as the select-records command.
        /// </summary>
        public override COMMAND_TYPE getCommandType() { return COMMAND_TYPE.COMMAND_SETSELECTRECORDS; }
        /// <summary>True if this command result will contain inventory counters and inventory and access statistics updates will be stopped while this command is executing.</summary>
        public bool NoExec
        {
            // Marks NoExec present even for false, but ToString writes it only when it is true.
            set { m_NoExec = value; _paramPresentDict["NoExec"] = true; }
            get { return m_NoExec; }
        }

        /// <summary> Initializes a new instance of the Command_SetSelectRecords class. </summary>
        public Command_SetSelectRecords()
        {
            // The NoExec key must exist before ToString reads it, so it is seeded false here.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["NoExec"] = false;
        }
        #endregion

        #region Fields

        #endregion

        #region To From String

        /// <summary>
        /// Lower-cased to 'setselectrecords' as the first word of the line.
        /// </summary>
        public static string commandName = "SetSelectRecords";
        /// <summary>
        /// Public array whose entries may be null. Null entries are skipped on output, and
        /// FromString replaces the whole array only when it finds at least one record.
        /// </summary>
        public Param_SelectRecord[] SelectRecord;

        /// <summary>
        /// Each non-null record is written as ' .' plus its own text, which starts with
        /// 'selectrecord'. Two records therefore give 'setselectrecords .selectrecord ...
        /// .selectrecord ...', followed by ' .noexec' if NoExec is true.
        /// </summary>
        public override string ToString()
        {
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append(Command_SetSelectRecords.commandName.ToLower());

            if (this.SelectRecord != null)
            {
                // Null entries leave no placeholder, so record positions are not preserved: an
                // array {null, r} is written with only r's text.
                int size = this.SelectRecord.Length;
                for (int i = 0; i < size; i++)
                {
                    if (this.SelectRecord[i] != null)
                    {
                        // The record's text is not lower-cased again here.
                        // Param_SelectRecord.ToString already lower-cases its names and enum
                        // descriptions, but not its hex pattern.
                        cmdStr.Append((" ." + this.SelectRecord[i].ToString()));
                    }
                }
            }

            if (_paramPresentDict["NoExec"] && NoExec)
            {
                cmdStr.Append(" " + ".NoExec".ToLower());
            }
            return cmdStr.ToString();
        }

        /// <summary>
        /// Rebuilds the record array and the NoExec switch from a line produced by ToString.
        /// </summary>
        public override void FromString(String str)
        {
            // Removes arguments from string
            string strWithoutArgs = str.Split(',')[0];

            // Split node by dot
            string[] nodes = strWithoutArgs.Split(new char[] { '.' });

            // Gets multiple nodes
            string[] _optNodes = ASCIIUtil.GetNodes(str, "SelectRecord");
            // GetNodes receives the whole input, not the comma-trimmed part. Element 0 is skipped
            // and each later element becomes one record, so three pieces give a two-record array;
            // with no pieces or only one, the existing array is kept as it was.
            if ((_optNodes != null) && (_optNodes.Length > 1))
            {
                SelectRecord = new Param_SelectRecord[_optNodes.Length - 1];
                for (int i = 1; i < _optNodes.Length; i++)
                {
                    SelectRecord[i - 1] = new Param_SelectRecord();
                    // Each record parses its own piece with Param_SelectRecord.FromString.
                    SelectRecord[i - 1].FromString(_optNodes[i]);
                }
            }

            // The split nodes include the record pieces as well as the command's own, so NoExec is
            // looked up across the whole trimmed line.
            if (ASCIIUtil.IsNodePresent(nodes, "NoExec"))
            {
                NoExec = true;
            }
            else
            {
                NoExec = false;
            }
        }
        #endregion
    }

    /// <summary> Represents a selection criteria record. </summary>
    public class Param_SelectRecord
    {
        #region Method Declarations


        /// <summary>
        /// Presence flags for each record field. ToString writes only fields whose setters have
        /// run, and writes the two truncate switches only when they are true.
        /// </summary>
        private Dictionary<string, bool> _paramPresentDict;
        /// <summary> Initializes a new instance of the Param_SelectRecord class. </summary>
        public Param_SelectRecord()
        {
            // Every key read by ToString is seeded false, so a fresh record writes only
            // 'selectrecord'.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["Target"] = false;
            _paramPresentDict["Action"] = false;
            _paramPresentDict["MaskBank"] = false;
            _paramPresentDict["MaskStartPos"] = false;
            _paramPresentDict["MatchPattern"] = false;
            _paramPresentDict["MatchLength"] = false;
            _paramPresentDict["DoTruncate"] = false;
            _paramPresentDict["NoTruncate"] = false;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Target and Action hold their enum's zero value until set, but are written only after
        /// their setters run.
        /// </summary>
        private ENUM_TARGET m_Target;
        private ENUM_ACTION m_Action;
        private ENUM_MEMORY_BANK m_MaskBank;
        private short m_MaskStartPos;
        /// <summary>
        /// The setter keeps the caller's array reference without copying it.
        /// </summary>
        private byte[] m_MatchPattern;
        /// <summary>
        /// Independent of the pattern's length; nothing here checks one against the other.
        /// </summary>
        private short m_MatchLength;
        private bool m_DoTruncate;
        private bool m_NoTruncate;

        /// <summary>    select (S0-SL; S1-SL) flag or inventoried (S2; S3) flag. </summary>
        public ENUM_TARGET Target
        {
            // Any enum value is accepted; no UNKNOWN-style check is made on the target.
            set { m_Target = value; _paramPresentDict["Target"] = true; }
            get { return m_Target; }
        }

        /// <summary>    Select tag population partition to be matched or not. Setting/resetting SL vs. inventoried flag of optionally matched and unmatched tags. </summary>
        public ENUM_ACTION Action
        {
            set { m_Action = value; _paramPresentDict["Action"] = true; }
            get { return m_Action; }
        }

        /// <summary>    Specifies the Gen2 tag memory bank type: EPC, TID or USER memory.   </summary>
        public ENUM_MEMORY_BANK MaskBank
        {
            set { m_MaskBank = value; _paramPresentDict["MaskBank"] = true; }
            get { return m_MaskBank; }
        }

        /// <summary>    Starting address in the mask bank for the match criteria.   </summary>
        public short MaskStartPos
        {
            set { m_MaskStartPos = value; _paramPresentDict["MaskStartPos"] = true; }
            get { return m_MaskStartPos; }
        }

        /// <summary>    Byte pattern or value that needs to be matched. </summary>
        public byte[] MatchPattern
        {
            set { m_MatchPattern = value; _paramPresentDict["MatchPattern"] = true; }
            get { return m_MatchPattern; }
        }

        /// <summary>    Number of bytes to match at the starting position. </summary>
        public short MatchLength
        {
            set { m_MatchLength = value; _paramPresentDict["MatchLength"] = true; }
            get { return m_MatchLength; }
        }

        /// <summary>    Flag for truncate or no truncate reply from tags. </summary>
        public bool DoTruncate
        {
            // DoTruncate and NoTruncate are separate switches; both can be true at once, and both
            // are then written.
            set { m_DoTruncate = value; _paramPresentDict["DoTruncate"] = true; }
            get { return m_DoTruncate; }
        }

        /// <summary>    Flag for truncate or no truncate reply from tags. </summary>
        public bool NoTruncate
        {
            set { m_NoTruncate = value; _paramPresentDict["NoTruncate"] = true; }
            get { return m_NoTruncate; }
        }

        #endregion

        #region To From String

        /// <summary>
        /// This word begins each record's text inside the select-records line, after the ' .' that
        /// Command_SetSelectRecords adds.
        /// </summary>
        public static string commandName = "SelectRecord";

        /// <summary>
        /// Writes 'selectrecord', then target, action, mask bank, start position, pattern, length
        /// and the true truncate switches. MaskStartPos 32 and MatchLength 8 alone give
        /// 'selectrecord .maskstartpos 32 .matchlength 8'.
        /// </summary>
        public override string ToString()
        {
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append(Param_SelectRecord.commandName.ToLower());

            if (_paramPresentDict["Target"])
            {
                cmdStr.Append(" " + ".Target".ToLower() + " ");
                // Target, action and mask bank are written as lower-cased enum descriptions.
                cmdStr.Append(ENUMUtil.GetDescription(Target).ToLower());
            }

            if (_paramPresentDict["Action"])
            {
                cmdStr.Append(" " + ".Action".ToLower() + " ");
                cmdStr.Append(ENUMUtil.GetDescription(Action).ToLower());
            }

            if (_paramPresentDict["MaskBank"])
            {
                cmdStr.Append(" " + ".MaskBank".ToLower() + " ");
                cmdStr.Append(ENUMUtil.GetDescription(MaskBank).ToLower());
            }

            if (_paramPresentDict["MaskStartPos"])
            {
                cmdStr.Append(" " + ".MaskStartPos".ToLower() + " ");
                // Written in decimal through StringBuilder.Append(short).
                cmdStr.Append(MaskStartPos);
            }

            if (_paramPresentDict["MatchPattern"])
            {
                cmdStr.Append(" " + ".MatchPattern".ToLower() + " ");
                // The pattern is written with the 'Hex' format, the same format FromString passes
                // back to ParseArrayFromString, so the two calls must stay paired.
                cmdStr.Append(ASCIIUtil.ConvertArrayToString(MatchPattern, "byteArray", "Hex"));
            }

            if (_paramPresentDict["MatchLength"])
            {
                cmdStr.Append(" " + ".MatchLength".ToLower() + " ");
                cmdStr.Append(MatchLength);
            }

            if (_paramPresentDict["DoTruncate"] && DoTruncate)
            {
                cmdStr.Append(" " + ".DoTruncate".ToLower());
            }

            // Checked after DoTruncate, so a record with both switches true ends with '
            // .dotruncate .notruncate'.
            if (_paramPresentDict["NoTruncate"] && NoTruncate)
            {
                cmdStr.Append(" " + ".NoTruncate".ToLower());
            }
            return cmdStr.ToString();
        }

        /// <summary>
        /// Not an override, because the record does not derive from Command. It parses one record
        /// piece, assigns fields only when they are found, and always reassigns the two truncate
        /// switches.
        /// </summary>
        public void FromString(String str)
        {
            string nodeVal = null;
            // Removes arguments from string
            string strWithoutArgs = str.Split(',')[0];
            // Split node by dot
            string[] nodes = strWithoutArgs.Split('.');

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Target");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Target is read as an int and mapped to ENUM_TARGET; the unboxing cast needs a
                // boxed int from the parser.
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                Target = ENUMUtil.GetEnumFromString<ENUM_TARGET>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "Action");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Action follows the same int-then-enum path as Target, with the same unboxing
                // requirement.
                int val = (int)ASCIIUtil.ParseValueTypeFromString(nodeVal, "int", "");
                Action = ENUMUtil.GetEnumFromString<ENUM_ACTION>(val);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "MaskBank");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // The mask bank is read as text and mapped by name, as Bank is in the block
                // commands.
                string _result = (string)ASCIIUtil.ParseValueTypeFromString(nodeVal, "String", "");
                MaskBank = ENUMUtil.GetEnumFromString<ENUM_MEMORY_BANK>(_result);
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "MaskStartPos");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Unboxing cast, so the parser must return a boxed short.
                MaskStartPos = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "MatchPattern");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // The Hex format mirrors ToString, and the cast needs a byte[] result.
                MatchPattern = (byte[])ASCIIUtil.ParseArrayFromString(nodeVal, "byteArray", "Hex");
            }

            nodeVal = ASCIIUtil.GetNodeValue(nodes, "MatchLength");
            if (!ASCIIUtil.isNullOrBlank(nodeVal))
            {
                // Read independently of MatchPattern; a pattern and length that disagree are both
                // accepted.
                MatchLength = (short)ASCIIUtil.ParseValueTypeFromString(nodeVal, "short", "");
            }

            // Presence alone sets the switch and absence sets false, so both truncate flags are
            // marked present after parsing.
            if (ASCIIUtil.IsNodePresent(nodes, "DoTruncate"))
            {
                DoTruncate = true;
            }
            else
            {
                DoTruncate = false;
            }

            // NoTruncate is detected separately, so input containing both switches sets both to
            // true.
            if (ASCIIUtil.IsNodePresent(nodes, "NoTruncate"))
            {
                NoTruncate = true;
            }
            else
            {
                NoTruncate = false;
            }
        }
        #endregion
    }
    #endregion
}
