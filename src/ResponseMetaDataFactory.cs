/*
 * Chooses how to parse the metadata text that follows a command name in a reader reply, by the
 * name of that command. Commands that return tags, from simulateinventory through gettags, all
 * share the tag data parser, and each other listed query has its own metadata class. The
 * RESPONSE_TYPE of the returned object is what ResponseFactory switches on.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// ResponseMetaDataFactory gets corresponding metadata object.
	/// </summary>
	public class ResponseMetaDataFactory
	{
		/// <summary>
		/// This method returns the corresponding metadata object.
		/// </summary>
		/// <param name="Command">Name of the command preceding this metadata. Ex: Inventory</param>
		/// <param name="metaDataStr">Metadata that is enclosed within the curly braces and 
		/// follows the command name. Ex: inventory: {impinj: {epc: ...}}</param>
		/// <returns>Corresponsing metadata object</returns>
		public static MetaData getMetaDataInstance(string Command, string metaDataStr)
		{
			MetaData metaData = null; 
			// Trim removes surrounding spaces, but the match is still case-sensitive, so
			// "Inventory" yields null; a null Command throws NullReferenceException here.
			switch(Command.Trim())
			{
				case "simulateinventory": 
				case "inventory":
				case "read":
				case "write":
				case "lock":
				case "kill":
				case "blockerase":
				case "blockpermalock":
				case "execaccesssequence":
				case "gettags":
					metaData = METADATA_TagData.FromString(metaDataStr);
					break;
                case "getallsupportedregions":
                    metaData = METADATA_SupportedRegions.FromString(metaDataStr);
                    break;
                case "getregion":
                    metaData = METADATA_RegulatoryConfig.FromString(metaDataStr);
                    break;
                case "getsupportedlinkprofiles":
                    metaData = METADATA_SupportedLinkProfiles.FromString(metaDataStr);
                	break;
				case "getversion": 
                    metaData = METADATA_VersionInfo.FromString(metaDataStr);
					break;
				case "locatetag": 
                    metaData = METADATA_TagProximityPercent.FromString(metaDataStr);
					break;
				case "getcapabilities": 
                    metaData = METADATA_Capabilities.FromString(metaDataStr);
					break;
				case "getattrinfo": 
                    metaData = METADATA_AttributeInfo.FromString(metaDataStr);
					break;
			}
			// Null for any other command, for example "connect" or "setattr", which have no
			// metadata class here.
			return metaData;
		}
	}
}
