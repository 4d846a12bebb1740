/*
 * Parses the link profile reply of getsupportedlinkprofiles: the metadata gives the profile count,
 * and the response one profile with its enum values read from their Description text.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Supported Link Profiles Metadata
	/// Format of Supported Link Profiles Metadata
	/// {
	///     Count: XXX
	/// }
	/// </summary>
	public class METADATA_SupportedLinkProfiles : MetaData
	{
		public int Count;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.SUPPORTEDLINKPROFILES;
		}

		public static METADATA_SupportedLinkProfiles FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_SupportedLinkProfiles metaData = new METADATA_SupportedLinkProfiles();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Count");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Count = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Supported Link Profiles Response
	/// Format of Supported Link Profiles Response
	/// {
	///     Index: XXX, Modulation: FM0 | M2 | M4 | M8, ForwardLinkModulation: PR_ASK | SSB_ASK | DSB_ASK,
	///     DivideRatio: 8 | 64/3, BDR: XXX, PIE: XXX, MinTari: XXX, MaxTari: XXX,
	///     SpectralMask: unKnown | Single | Multi | Dense
	/// }
	/// </summary>
	public class Response_SupportedLinkProfiles : ResponseMsg
	{
		public METADATA_SupportedLinkProfiles metaData;
		public int Index;
		public ENUM_MODULATION Modulation;
		public ENUM_FORWARD_LINK_MODULATION ForwardLinkModulation;
		public ENUM_DEVIDE_RATIO DivideRatio;
		public int BDR;
		public int PIE;
		public int MinTari;
		public int MaxTari;
		public ENUM_SPECTRAL_MASK_INDICATOR SpectralMask;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.SUPPORTEDLINKPROFILES;
		}

		public static Response_SupportedLinkProfiles FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_SupportedLinkProfiles response = new Response_SupportedLinkProfiles();
			response.metaData = (METADATA_SupportedLinkProfiles)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Index");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Index = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Modulation");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.Modulation = ENUMUtil.GetEnumFromString<ENUM_MODULATION>(foundNode);
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "ForwardLinkModulation");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.ForwardLinkModulation = ENUMUtil.GetEnumFromString<ENUM_FORWARD_LINK_MODULATION>(foundNode);
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "DivideRatio");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.DivideRatio = ENUMUtil.GetEnumFromString<ENUM_DEVIDE_RATIO>(foundNode);
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "BDR");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.BDR = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "PIE");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.PIE = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "MinTari");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.MinTari = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "MaxTari");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.MaxTari = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "SpectralMask");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.SpectralMask = ENUMUtil.GetEnumFromString<ENUM_SPECTRAL_MASK_INDICATOR>(foundNode);
			}

			return response;
		}
	}
}
