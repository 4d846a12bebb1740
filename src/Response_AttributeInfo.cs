/*
 * Parses the attribute reply of getattrinfo: the metadata gives the attribute number, and the
 * response its type, value and offset as Command_SetAttr names them.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Attribute Info Metadata
	/// Format of Attribute Info Metadata
	/// {
	///     AttNum: XXX
	/// }
	/// </summary>
	public class METADATA_AttributeInfo : MetaData
	{
		public int attnum;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.ATTRIBUTEINFO;
		}

		public static METADATA_AttributeInfo FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_AttributeInfo metaData = new METADATA_AttributeInfo();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "AttNum");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.attnum = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Attribute Info Response
	/// Format of Attribute Info Response
	/// {
	///     AttType: XXX, AttValue: XXX, Offset: XXX
	/// }
	/// </summary>
	public class Response_AttributeInfo : ResponseMsg
	{
		public METADATA_AttributeInfo metaData;
		public string atttype;
		public int attvalue;
		public int offset;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.ATTRIBUTEINFO;
		}

		public static Response_AttributeInfo FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_AttributeInfo response = new Response_AttributeInfo();
			response.metaData = (METADATA_AttributeInfo)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "AttType");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.atttype = foundNode;
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "AttValue");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.attvalue = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Offset");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.offset = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return response;
		}
	}
}
