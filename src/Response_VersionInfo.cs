/*
 * Parses the version reply of getversion: the metadata gives the count of versions, and the
 * response one name with its version.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Version Info Metadata
	/// Format of Version Info Metadata
	/// {
	///     Count: XXX
	/// }
	/// </summary>
	public class METADATA_VersionInfo : MetaData
	{
		public int Count;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.VERSIONINFO;
		}

		public static METADATA_VersionInfo FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_VersionInfo metaData = new METADATA_VersionInfo();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Count");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Count = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Version Info Response
	/// Format of Version Info Response
	/// {
	///     Name: XXX, Version: XXX
	/// }
	/// </summary>
	public class Response_VersionInfo : ResponseMsg
	{
		public METADATA_VersionInfo metaData;
		public string Name;
		public string Version;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.VERSIONINFO;
		}

		public static Response_VersionInfo FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_VersionInfo response = new Response_VersionInfo();
			response.metaData = (METADATA_VersionInfo)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Name");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Name = foundNode;
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Version");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Version = foundNode;
			}

			return response;
		}
	}
}
