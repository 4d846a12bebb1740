/*
 * Parses the capabilities reply of getcapabilities: the metadata gives the count of capabilities,
 * and the response one name with its value.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Capabilities Metadata
	/// Format of Capabilities Metadata
	/// {
	///     Count: XXX
	/// }
	/// </summary>
	public class METADATA_Capabilities : MetaData
	{
		public int Count;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.CAPABILITIES;
		}

		public static METADATA_Capabilities FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_Capabilities metaData = new METADATA_Capabilities();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Count");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Count = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Capabilities Response
	/// Format of Capabilities Response
	/// {
	///     Name: XXX, Value: XXX
	/// }
	/// </summary>
	public class Response_Capabilities : ResponseMsg
	{
		public METADATA_Capabilities metaData;
		public string Name;
		public string Value;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.CAPABILITIES;
		}

		public static Response_Capabilities FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_Capabilities response = new Response_Capabilities();
			response.metaData = (METADATA_Capabilities)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Name");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Name = foundNode;
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Value");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Value = foundNode;
			}

			return response;
		}
	}
}
