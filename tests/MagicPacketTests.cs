using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public class MagicPacketTests
{
    [Fact]
    public void MagicPacketIsTheMacSixteenTimesWithout0xPrefixes()
    {
        Assert.Equal(Wol.MagicPacket(0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0xFF), WakeOnLan.GetMagicPacket("0x0A-0B-0C-0D-0E-0xFF"));
    }

    [Theory]
    [InlineData("01-02-03")]
    [InlineData("01-02-03-04-05-100")]
    public void MagicPacketRejectsAWrongMac(string mac)
    {
        Assert.ThrowsAny<Exception>(() => WakeOnLan.GetMagicPacket(mac));
    }
}

public class SimulateTests
{
    [DllImport("libc")] private static extern int dup(int fd);
    [DllImport("libc")] private static extern int dup2(int fd, int fd2);
    [DllImport("libc")] private static extern int close(int fd);

    /// <summary>
    /// SIMULATE sets Console.OutputEncoding, on which Mono opens its console streams anew on the
    /// standard handles, so Console.SetOut cannot catch what it prints: for the call, standard output
    /// goes to a file and standard input comes from /dev/null.
    /// </summary>
    [Fact]
    public void SimulatePrintsItsSampleRun()
    {
        string file = Path.GetTempFileName();
        using (var output = File.OpenWrite(file))
        using (var input = File.OpenRead("/dev/null"))
        {
            int stdout = dup(1), stdin = dup(0);
            dup2(output.SafeFileHandle.DangerousGetHandle().ToInt32(), 1);
            dup2(input.SafeFileHandle.DangerousGetHandle().ToInt32(), 0);
            try
            {
                WakeOnLan.SIMULATE();
                Console.Out.Flush();
            }
            finally
            {
                dup2(stdout, 1);
                dup2(stdin, 0);
                close(stdout);
                close(stdin);
            }
        }

        string printed = File.ReadAllText(file);
        File.Delete(file);
        Assert.Contains(" PING [192.168.2.10] - NOT CONNECTED❗11:10:08", printed);
        Assert.Contains(" ▌ EXECUTE [explorer.exe \\\\192.168.2.10\\nas]", printed);
    }
}
