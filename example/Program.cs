/*
 * Builds an inventory and a read command from the factory and prints them, then parses a tag reply
 * with its metadata, a status line and a battery notification.
 */
using System;
using BELMEZA;

var inventory = (Command_Inventory)ASCIICommandFactory.GetCommandObject(ENUM_COMMAND.Command_Inventory);
inventory.ReportConfig = new Param_ReportConfig { IncPC = true, IncRSSI = true };
Console.WriteLine(inventory);

var read = (Command_Read)ASCIICommandFactory.GetCommandObject(ENUM_COMMAND.Command_Read);
read.AccessConfig = new Param_AccessConfig { Power = 270 };
read.Offset = 2;
Console.WriteLine(read);

// The metadata is parsed first, chosen by the command name, and then handed to the response
// factory; PC is read as hex, so 3000 gives 0x3000.
MetaData meta = ResponseMetaDataFactory.getMetaDataInstance("inventory", "Antenna: 1, PC: 3000, RSSI: -55");
var tag = (Response_TagData)ResponseFactory.getResponseInstance("EPC: 3000ABCD", meta);
Console.WriteLine("EPC " + BitConverter.ToString(tag.EPC) + ", antenna " + tag.metaData.Antenna + ", RSSI " + tag.metaData.RSSI);

var status = Response_Status.FromString("cmd: inventory,status: OK");
Console.WriteLine(status.command + " ->" + status.Status);

var battery = Notification_BatteryEvent.FromString("Cause: Low, Level: 20, Charging: true");
Console.WriteLine("battery " + battery.Level + "%, charging " + battery.Charging);
