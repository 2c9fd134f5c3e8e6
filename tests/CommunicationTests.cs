using System;
using System.Collections.Generic;
using System.IO;
using DeviceDataSet;
using Setpoint;
using System.Text;
using System.Threading;
using Communication;
using RelayStandIn;
using Xunit;

public class CommunicationTests
{
    // Opens the program's end of a new line as FormSerialPort does.
    private static CSerialPort OpenPort(Pty line, int readConstant)
    {
        CSerialPort port = new CSerialPort(false);
        Assert.True(port.Open(Encoding.ASCII.GetBytes(@"\\.\" + line.SlavePath), 9600, 8, 1, 0));
        port.SetReadTimeOut(300, 10, readConstant);
        port.SetWriteTimeOut(200, 2000);
        return port;
    }

    private static T Bind<T>(T protocol, CSerialPort port) where T : CProtocol
    {
        protocol.BindConnection(port);
        protocol.SetAddress(1);
        return protocol;
    }

    // The M-3310's setpoint definitions, the stand-in's register map.
    internal static CSetpointsSet Definition(string file = "Setpoints_M3310.xml")
    {
        CSetpointsSet definition = new CSetpointsSet();
        CArchive.LoadSetpointsSetFromString(definition, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)));
        return definition;
    }

    private static Relay StartRelay(Pty line)
    {
        Relay relay = new Relay(line, Definition(), 310, 100, 0, 0);
        for (int register = 0x100; register < 0x110; register++) relay.Registers[register] = register * 3;
        new Thread(relay.Serve) { IsBackground = true }.Start();
        return relay;
    }

    [Fact]
    public void ModbusReadsAndWritesRegistersOfTheRelay()
    {
        Pty line = new Pty();
        Relay relay = StartRelay(line);
        CProtocol protocol = Bind(new CModbusProtocol(), OpenPort(line, 2000));

        int[] data = new int[4];
        Assert.True(protocol.ReadData(0x102, data, 4));
        Assert.Equal(new[] { 0x306, 0x309, 0x30C, 0x30F }, data);

        Assert.True(protocol.WriteData(0x104, new[] { 0xBEEF, 7, 65535 }, 3));
        Assert.Equal(0xBEEF, relay.Registers[0x104]);
        Assert.Equal(65535, relay.Registers[0x106]);
        Assert.Equal(0xBEEF, protocol.ReadData(0x104));

        // a register the relay does not have is refused by the relay, not taken as a time-out
        Assert.Equal(-1, protocol.ReadData(0xFF0));
        Assert.Equal(0x12, protocol.GetLastError());
        Assert.False(protocol.IsTimeout());
    }

    [Fact]
    public void TimeoutIsReportedOnceAndRecoveryToo()
    {
        Pty line = new Pty();
        CProtocol protocol = Bind(new CModbusProtocol(), OpenPort(line, 300));
        List<bool> status = new List<bool>();
        protocol.OnCommunicationTimeoutStatusChanged += (sender, e) => status.Add((bool)sender);

        Assert.Equal(-1, protocol.ReadData(0x100));
        Assert.True(protocol.IsTimeout());
        Assert.Equal(-1, protocol.ReadData(0x100));
        Assert.Equal(new[] { false }, status);

        StartRelay(line);
        Assert.Equal(0x300, protocol.ReadData(0x100));
        Assert.False(protocol.IsTimeout());
        Assert.Equal(new[] { false, true }, status);
    }

    [Fact]
    public void ReplyWithBadCrcGivesTheCheckErrorAndThrowsWhenAsked()
    {
        Pty line = new Pty();
        CProtocol protocol = Bind(new CModbusProtocol(), OpenPort(line, 2000));
        new Thread(() =>
        {
            byte[] request = new byte[8];
            for (int reply = 0; reply < 2; reply++)
            {
                for (int n = 0; n < 8; n += line.Read(request, n, 8 - n, -1)) { }
                line.Write(new byte[] { 1, 3, 2, 0x12, 0x34, 0xAA, 0xBB }, 7);
            }
        }) { IsBackground = true }.Start();

        Assert.False(protocol.ReadData(0x100, new int[1], 1));
        Assert.Equal(0x0f, protocol.GetLastError());
        Assert.False(protocol.IsTimeout());

        protocol.EnableException = true;
        Assert.ThrowsAny<System.Exception>(() => protocol.ReadData(0x100));
    }

    [Fact]
    public void AlvoliaReadsTheSameRegisters()
    {
        Pty line = new Pty();
        StartRelay(line);
        CProtocol protocol = Bind(new CAlvoliaProtocol(), OpenPort(line, 2000));

        int[] data = new int[3];
        Assert.True(protocol.ReadData(0x10D, data, 1, 2));
        Assert.Equal(new[] { 0, 0x327, 0x32A }, data);
    }
}
