/*
 * Builds and parses the query-parameters command text. Each setter stores its value and marks its
 * key in a presence dictionary. ToString writes only marked options, in a fixed order, and
 * FromString assigns parsed options through the same setters, so they become marked. Options that
 * were never set keep their defaults and are left out of the text.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace BELMEZA
{
	public class Command_SetQueryParams:Command
	{
		public static string commandName = "SetQueryParams";
		/// <summary>
		/// The constructor seeds every key with false, so ToString's lookups never miss. A setter
		/// marks its key even for a default value, so Population = 0 still writes '.population 0'.
		/// </summary>
		private Dictionary<string, bool> _paramPresentDict;
		private ENUM_SL_FLAG m_QuerySelect;
		private ENUM_SESSION m_QuerySession;
		private ENUM_STATE m_QueryTarget;
		private int m_Population;
		private bool m_NoExec;

		public override COMMAND_TYPE getCommandType()
        {
            return COMMAND_TYPE.COMMAND_SETQUERYPARAMS;
        }
		public Command_SetQueryParams() : base()
		{
			_paramPresentDict = new Dictionary<string,bool>();
			_paramPresentDict["QuerySelect"] = false;
			_paramPresentDict["QuerySession"] = false;
			_paramPresentDict["QueryTarget"] = false;
			_paramPresentDict["Population"] = false;
			_paramPresentDict["NoExec"] = false;
		}
		public bool NoExec
        {
            get { return m_NoExec; }
            set { m_NoExec = value; _paramPresentDict["NoExec"] = true; }
        }

		public ENUM_SL_FLAG QuerySelect
        {
            get { return m_QuerySelect; }
            set { m_QuerySelect = value; _paramPresentDict["QuerySelect"] = true; }
        }

		public ENUM_SESSION QuerySession
        {
            get { return m_QuerySession; }
            set { m_QuerySession = value; _paramPresentDict["QuerySession"] = true; }
        }

		public ENUM_STATE QueryTarget
        {
            get { return m_QueryTarget; }
            set { m_QueryTarget = value; _paramPresentDict["QueryTarget"] = true; }
        }

		public int Population
        {
            get { return m_Population; }
            set { m_Population = value; _paramPresentDict["Population"] = true; }
        }

		/// <summary>
		/// Writes the lowercased name, then ' .option value' pairs, with enums shown as their
		/// lowercased description. With only Population = 4 and NoExec = true set, the result is
		/// 'setqueryparams .population 4 .noexec'.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(commandName.ToLower());
			if(_paramPresentDict["QuerySelect"])
			{
				sb.Append(" "+".QuerySelect".ToLower()+" ");
				sb.Append(ENUMUtil.GetDescription(QuerySelect).ToLower());
			}
			if(_paramPresentDict["QuerySession"])
			{
				sb.Append(" "+".QuerySession".ToLower()+" ");
				sb.Append(ENUMUtil.GetDescription(QuerySession).ToLower());
			}
			if(_paramPresentDict["QueryTarget"])
			{
				sb.Append(" "+".QueryTarget".ToLower()+" ");
				sb.Append(ENUMUtil.GetDescription(QueryTarget).ToLower());
			}
			if(_paramPresentDict["Population"])
			{
				sb.Append(" "+".Population".ToLower()+" ");
				sb.Append(Population);
			}
			
			if(_paramPresentDict["NoExec"] && NoExec == true)
				sb.Append(" "+".NoExec".ToLower());
			
			return sb.ToString();
		}
		/// <summary>
		/// Only the first comma-separated segment is split on dots, so for 'a.b,c' the nodes are
		/// 'a' and 'b'. A valued option is assigned only when a non-blank value is found; an absent
		/// one keeps its previous value. Enum options are read as integers and then mapped to their
		/// members.
		/// </summary>
		public override void FromString(string str)
		{
			string strVal = null;
			string[] ss = str.Split(new char[]{','});
			string[] cnodes = ss[0].Split(new char[]{'.'});
			strVal = ASCIIUtil.GetNodeValue(cnodes, "QuerySelect");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				int val =(int) ASCIIUtil.ParseValueTypeFromString(strVal,"int","");
				QuerySelect = ENUMUtil.GetEnumFromString<ENUM_SL_FLAG>(val);
			}
			strVal = ASCIIUtil.GetNodeValue(cnodes, "QuerySession");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				int val =(int) ASCIIUtil.ParseValueTypeFromString(strVal,"int","");
				QuerySession = ENUMUtil.GetEnumFromString<ENUM_SESSION>(val);
			}
			strVal = ASCIIUtil.GetNodeValue(cnodes, "QueryTarget");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				int val =(int) ASCIIUtil.ParseValueTypeFromString(strVal,"int","");
				QueryTarget = ENUMUtil.GetEnumFromString<ENUM_STATE>(val);
			}
			strVal = ASCIIUtil.GetNodeValue(cnodes, "Population");
			if(!ASCIIUtil.isNullOrBlank(strVal))
			{
				Population =(int) ASCIIUtil.ParseValueTypeFromString(strVal,"int","");
			}
			// NoExec is always assigned, so after parsing it is marked, but a false value still
			// writes nothing.
			if(ASCIIUtil.IsNodePresent(cnodes,"NoExec"))
				NoExec = true;
			else
				NoExec = false;
		}
	}
}
