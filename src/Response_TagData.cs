/*
 * Parses the tag data reply of the inventory and access commands: the metadata carries the report
 * fields of Param_ReportConfig, and the response carries the tag's EPC and, for an access
 * command, the access result.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Tag Data Metadata
	/// Format of Tag Data Metadata
	/// {
	///     Antenna: XXX, PC: XXXX (hex), RSSI: XXX, Phase: XXX, ChannelIndex: XXX,
	///     TagSeenCount: XXX, FirstSeenTime: XXX, LastSeenTime: XXX
	/// }
	/// </summary>
	public class METADATA_TagData : MetaData
	{
		public short Antenna;
		public ushort PC;
		public short RSSI;
		public short Phase;
		public short ChannelIndex;
		public int TagSeenCount;
		public long FirstSeenTime;
		public long LastSeenTime;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.TAGDATA;
		}

		public static METADATA_TagData FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			METADATA_TagData metaData = new METADATA_TagData();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Antenna");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Antenna = (short)ASCIIUtil.ParseValueTypeFromString(foundNode, "short", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "PC");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.PC = (ushort)ASCIIUtil.ParseValueTypeFromString(foundNode, "ushort", "HEX");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "RSSI");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.RSSI = (short)ASCIIUtil.ParseValueTypeFromString(foundNode, "short", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Phase");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.Phase = (short)ASCIIUtil.ParseValueTypeFromString(foundNode, "short", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "ChannelIndex");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.ChannelIndex = (short)ASCIIUtil.ParseValueTypeFromString(foundNode, "short", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "TagSeenCount");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.TagSeenCount = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "FirstSeenTime");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.FirstSeenTime = (long)ASCIIUtil.ParseValueTypeFromString(foundNode, "long", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "LastSeenTime");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				metaData.LastSeenTime = (long)ASCIIUtil.ParseValueTypeFromString(foundNode, "long", "");
			}

			return metaData;
		}
	}

	/// <summary>
	/// Tag Data Response
	/// Format of Tag Data Response
	/// {
	///     EPC: XXXX (hex), Operation: XXX, Status: XXX, MemoryBank: XXX, Data: XXXX,
	///     WordsSucceeded: XXX, BlockPermaLockResult: XXX
	/// }
	/// Only EPC is given for an inventory; accessOperation stays null without an Operation.
	/// </summary>
	public class Response_TagData : ResponseMsg
	{
		public METADATA_TagData metaData;
		public byte[] EPC;
		public AccessOperation accessOperation;

		public override RESPONSE_TYPE getResponseType()
		{
			return RESPONSE_TYPE.TAGDATA;
		}

		public static Response_TagData FromString(string str, MetaData mData)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Response_TagData response = new Response_TagData();
			response.metaData = (METADATA_TagData)mData;

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "EPC");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				response.EPC = (byte[])ASCIIUtil.ParseArrayFromString(foundNode, "byteArray", "HEX");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Operation");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				AccessOperation accessOp = new AccessOperation();
				accessOp.opration = foundNode;

				foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Status");
				if (!ASCIIUtil.isNullOrBlank(foundNode))
				{
					accessOp.operationStatus = foundNode;
				}

				foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "MemoryBank");
				if (!ASCIIUtil.isNullOrBlank(foundNode))
				{
					accessOp.memoryBank = foundNode;
				}

				foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Data");
				if (!ASCIIUtil.isNullOrBlank(foundNode))
				{
					accessOp.memoryBankData = foundNode;
				}

				foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "WordsSucceeded");
				if (!ASCIIUtil.isNullOrBlank(foundNode))
				{
					accessOp.wordsOperationSucceeded = (short)ASCIIUtil.ParseValueTypeFromString(foundNode, "short", "");
				}

				foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "BlockPermaLockResult");
				if (!ASCIIUtil.isNullOrBlank(foundNode))
				{
					accessOp.BlockPermaLocakResult = foundNode;
				}

				response.accessOperation = accessOp;
			}

			return response;
		}
	}
}
