/*
 * Parses the regulatory config reply of getregion: the metadata gives the region, and the response
 * the hopping state and the enabled channels as Command_SetRegulatory sets them.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Regulatory Config Metadata
	/// Format of Regulatory Config Metadata
	/// {
	///     Region: XXX
	/// }
	/// </summary>
	public class METADATA_RegulatoryConfig : MetaData
	{
		public string Region;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.REGULATORYCONFIG;
		}

		public static METADATA_RegulatoryConfig FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_RegulatoryConfig metaData = new METADATA_RegulatoryConfig();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Region");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Region = foundNode;
			}

			return metaData;
		}
	}

	/// <summary>
	/// Regulatory Config Response
	/// Format of Regulatory Config Response
	/// {
	///     HoppingOn: true | false, EnabledChannels: XXX XXX ...
	/// }
	/// </summary>
	public class Response_RegulatoryConfig : ResponseMsg
	{
		public METADATA_RegulatoryConfig metaData;
		public bool HoppingOn;
		public string EnabledChannels;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.REGULATORYCONFIG;
		}

		public static Response_RegulatoryConfig FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_RegulatoryConfig response = new Response_RegulatoryConfig();
			response.metaData = (METADATA_RegulatoryConfig)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "HoppingOn");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.HoppingOn = (bool)ASCIIUtil.ParseValueTypeFromString(foundNode, "bool", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "EnabledChannels");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.EnabledChannels = foundNode;
			}

			return response;
		}
	}
}
