/*
 * Parses the supported regions reply of getallsupportedregions: the metadata gives the region count
 * and the response the region names.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Supported Regions Metadata
	/// Format of Supported Regions Metadata
	/// {
	///     Count: XXX
	/// }
	/// </summary>
	public class METADATA_SupportedRegions : MetaData
	{
		public int Count;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.SUPPORTEDREGIONS;
		}

		public static METADATA_SupportedRegions FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_SupportedRegions metaData = new METADATA_SupportedRegions();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Count");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Count = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Supported Regions Response
	/// Format of Supported Regions Response
	/// {
	///     Regions: XXX XXX ...
	/// }
	/// </summary>
	public class Response_SupportedRegions : ResponseMsg
	{
		public METADATA_SupportedRegions metaData;
		public string[] Regions;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.SUPPORTEDREGIONS;
		}

		public static Response_SupportedRegions FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_SupportedRegions response = new Response_SupportedRegions();
			response.metaData = (METADATA_SupportedRegions)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Regions");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Regions = foundNode.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			}

			return response;
		}
	}
}
