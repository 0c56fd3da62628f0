using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

/// <summary>
/// Starts the built wol.exe under Mono with its flags, as its users start it, with WOL_BROADCAST set
/// to 127.0.0.1 so that every magic packet stays on this machine.
/// </summary>
internal static class Wol
{
    internal static ProcessStartInfo Command(string flags)
    {
        var command = new ProcessStartInfo("mono", "\"" + Beside("wol.exe") + "\" " + flags)
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        command.EnvironmentVariables["WOL_BROADCAST"] = "127.0.0.1";
        return command;
    }

    /// <summary>
    /// A file of the tests' output folder, where the build puts wol.exe, the stand-ins and asound.conf
    /// (the test assembly itself runs from a shadow copy).
    /// </summary>
    internal static string Beside(string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);

    internal static string Run(string flags, bool enter = true) => Run(Command(flags), enter);

    /// <summary>
    /// Runs wol to its end and returns all it printed. With enter, Enter is pressed for the wait at its
    /// end; without, standard input stays open and wol has to end by itself.
    /// </summary>
    internal static string Run(ProcessStartInfo command, bool enter = true)
    {
        using (var process = Process.Start(command))
        {
            var output = process.StandardOutput.ReadToEndAsync();
            var errors = process.StandardError.ReadToEndAsync();
            if (enter)
                process.StandardInput.WriteLine();
            if (!process.WaitForExit(30000))
            {
                process.Kill();
                Assert.Fail("wol did not end: " + output.Result);
            }
            return output.Result + errors.Result;
        }
    }

    /// <summary>A UDP listener on 127.0.0.1 and a free port, for the port flag.</summary>
    internal static UdpClient Listen() =>
        new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)) { Client = { ReceiveTimeout = 10000 } };

    internal static int Port(UdpClient listener) => ((IPEndPoint)listener.Client.LocalEndPoint).Port;

    /// <summary>6 times 0xFF, then the MAC 16 times.</summary>
    internal static byte[] MagicPacket(params byte[] mac) =>
        Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(copy => copy)).ToArray();
}
