/*
 * Checks that command objects print the expected command lines and parse back from them, and that
 * replies and notifications parse into typed fields, including hex bytes, enum Description text
 * and fields that follow a comma and a space.
 */
using BELMEZA;
using Xunit;

public class JobTests
{
    [Fact]
    public void BuildsAndParsesBackCommandLines()
    {
        var inv = (Command_Inventory)ASCIICommandFactory.GetCommandObject(ENUM_COMMAND.Command_Inventory);
        inv.ReportConfig = new Param_ReportConfig { IncPC = true };
        inv.NoExec = true;
        // Options print after the command name with a leading dot, and .incpc comes before
        // .noexec.
        Assert.Equal("inventory .incpc .noexec", inv.ToString());

        var lockCmd = new Command_BlockPermaLock { BlockPtr = 1, BlockMask = new byte[] { 0x0F, 0xA0 } };
        var back = (Command_BlockPermaLock)CommandFactory.getCommandInstance("blockpermalock");
        back.FromString(lockCmd.ToString());
        Assert.Equal(new byte[] { 0x0F, 0xA0 }, back.BlockMask);

        var proto = new Command_ProtocolConfig { IncOperEndSummaryNotify = true };
        // The first space-separated word of the printed line is the command name, which the
        // factory uses to make an object of the same type.
        var protoBack = CommandFactory.getCommandInstance(proto.ToString().Split(' ')[0]);
        protoBack.FromString(proto.ToString());
        Assert.True(((Command_ProtocolConfig)protoBack).IncOperEndSummaryNotify);

        var report = new Command_SetReportConfig();
        report.FromString("setreportconfig .noexec");
        Assert.True(report.NoExec);
        // Parsing again without .noexec must clear the flag, so FromString keeps no value from an
        // earlier parse.
        report.FromString("setreportconfig");
        Assert.False(report.NoExec);
    }

    [Fact]
    public void ParsesReplies()
    {
        var meta = ResponseMetaDataFactory.getMetaDataInstance("read", "Antenna: 1, PC: 3000, RSSI: -55");
        var tag = (Response_TagData)ResponseFactory.getResponseInstance("EPC: 3000ABCD, Operation: read, Status: success, WordsSucceeded: 2", meta);
        // The hex EPC text 3000ABCD is split into bytes of two digits each, giving 30 00 AB CD.
        Assert.Equal(new byte[] { 0x30, 0x00, 0xAB, 0xCD }, tag.EPC);
        Assert.Equal((ushort)0x3000, tag.metaData.PC);
        Assert.Equal(-55, tag.metaData.RSSI);
        Assert.Equal(2, tag.accessOperation.wordsOperationSucceeded);

        var lpMeta = ResponseMetaDataFactory.getMetaDataInstance("getsupportedlinkprofiles", "Count: 2");
        // M4, 64/3 and Dense are matched against each enum value's Description, giving MV_4,
        // DR_64_3 and SMI_DI.
        var lp = (Response_SupportedLinkProfiles)ResponseFactory.getResponseInstance("Modulation: M4, DivideRatio: 64/3, SpectralMask: Dense", lpMeta);
        Assert.Equal(ENUM_MODULATION.MV_4, lp.Modulation);
        Assert.Equal(ENUM_DEVIDE_RATIO.DR_64_3, lp.DivideRatio);
        Assert.Equal(ENUM_SPECTRAL_MASK_INDICATOR.SMI_DI, lp.SpectralMask);

        // An unknown command name gives no metadata, and a null metadata gives no response rather
        // than an exception.
        Assert.Null(ResponseMetaDataFactory.getMetaDataInstance("nosuch", "Count: 1"));
        Assert.Null(ResponseFactory.getResponseInstance("Count: 1", null));
        Assert.Equal("read", Response_Status.FromString("cmd: read,status: OK").command);
    }

    [Fact]
    public void ParsesNotificationsWithSpacesAfterCommas()
    {
        var bat = (Notification_BatteryEvent)NotificationFactory.getNotificationInstance("BatteryEvent", "Cause: Low, Level: 20, Charging: true");
        Assert.Equal(20, bat.Level);
        Assert.True(bat.Charging);
        var pow = (Notification_PowerEvent)NotificationFactory.getNotificationInstance("PowerEvent", "Cause: X, Voltage: 3.9, Current: 120, Power: 0.47");
        Assert.Equal(0.47, pow.Power);
        var batch = (Notification_BatchModeEvent)NotificationFactory.getNotificationInstance("BatchModeEvent", "Cause: X, BatchMode: auto");
        Assert.Equal(ENUM_BATCH_MODE.AUTO, batch.BatchMode);
        Assert.Equal("auto", ENUMUtil.GetDescription(ENUM_BATCH_MODE.AUTO));
    }
}
