/*
 * Parses the locate reply of locatetag: the metadata gives the EPC being located, as
 * Command_LocateTag sends it, and the response how near the tag is in percent.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Tag Proximity Percent Metadata
	/// Format of Tag Proximity Percent Metadata
	/// {
	///     EPC: XXX (hex)
	/// }
	/// </summary>
	public class METADATA_TagProximityPercent : MetaData
	{
		public byte[] EPC;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.TAGPROXIMITYPERCENT;
		}

		public static METADATA_TagProximityPercent FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_TagProximityPercent metaData = new METADATA_TagProximityPercent();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "EPC");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.EPC = (byte[])ASCIIUtil.ParseArrayFromString(foundNode, "byteArray", "HEX");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Tag Proximity Percent Response
	/// Format of Tag Proximity Percent Response
	/// {
	///     Percent: XXX
	/// }
	/// </summary>
	public class Response_TagProximityPercent : ResponseMsg
	{
		public METADATA_TagProximityPercent metaData;
		public int Percent;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.TAGPROXIMITYPERCENT;
		}

		public static Response_TagProximityPercent FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_TagProximityPercent response = new Response_TagProximityPercent();
			response.metaData = (METADATA_TagProximityPercent)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Percent");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Percent = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return response;
		}
	}
}
