/*
 * Builds the response object for a reply from the response type of its already parsed metadata
 * rather than from the reply text. Each case passes both the raw text and the metadata to the
 * FromString of the matching response class. A null metadata object, or a type with no case, gives
 * a null response.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// ResponseFactory gets corresponding Response objects.
	/// </summary>
	public class ResponseFactory
	{
		/// <summary>
		/// This method returns the corresponding Response object.
		/// </summary>
		/// <param name="resposeStr">ASCII string response from the RFIDReader</param>
		/// <param name="mData">The MetaData object corresponding to teh ASCII String response</param>
		/// <returns>Corresponsing Response object</returns>
		public static ResponseMsg getResponseInstance(string resposeStr, MetaData mData)
		{
			ResponseMsg responsMsg = null; 
			// Without metadata there is no type to switch on, so the metadata must be parsed
			// first.
			if(mData != null)
			{
				switch(mData.getResponseType())
				{
					case RESPONSE_TYPE.TAGDATA: 
						responsMsg = Response_TagData.FromString(resposeStr, mData); 
						break;
                    case RESPONSE_TYPE.SUPPORTEDREGIONS: 
                        responsMsg = Response_SupportedRegions.FromString(resposeStr, mData); 
                        break;
                    case RESPONSE_TYPE.REGULATORYCONFIG: 
                        responsMsg = Response_RegulatoryConfig.FromString(resposeStr, mData); 
                        break;
                    case RESPONSE_TYPE.SUPPORTEDLINKPROFILES: 
                        responsMsg = Response_SupportedLinkProfiles.FromString(resposeStr, mData);
					break;
				case RESPONSE_TYPE.VERSIONINFO:
						responsMsg = Response_VersionInfo.FromString(resposeStr,mData);
						break;
				case RESPONSE_TYPE.TAGPROXIMITYPERCENT:
						responsMsg = Response_TagProximityPercent.FromString(resposeStr,mData);
						break;
				case RESPONSE_TYPE.CAPABILITIES:
						responsMsg = Response_Capabilities.FromString(resposeStr,mData);
						break;
                    case RESPONSE_TYPE.ATTRIBUTEINFO:
						responsMsg = Response_AttributeInfo.FromString(resposeStr,mData);
						break;
	
				}
			}
			return responsMsg;
		}
	}
}
