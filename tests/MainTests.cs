/*
 * End-to-end checks of wol.exe's command-line jobs, each run through Wol.Run, which starts the
 * program under Mono and returns all it printed. Each test passes flags and then checks the
 * printed lines, and sometimes a side effect: a UDP packet caught by Wol.Listen, a file created,
 * or sound data written. A listener's free port goes to wol through -port, so any packet lands
 * only there. With enter set to false nothing is typed into wol, so it must end by itself;
 * otherwise Run fails after 30 s.
 */
using System.IO;
using System.Net;
using Xunit;

/// <summary>The jobs of WakeOnLan.Main that end before anything is sent.</summary>
public class WrongInputTests
{
    [Fact]
    public void NoFlagsShowsWrongParameterAndTheHelp()
    {
        // With no flags, Run still presses Enter for the final wait; the help table is recognised
        // by its -exewait row.
        string output = Wol.Run("");

        Assert.Contains(" ⚠️ WRONG PARAMETER", output);
        Assert.Contains(" -exewait     2000", output);
    }

    [Theory]
    [InlineData("/?")]
    [InlineData("/help")]
    public void HelpShowsTheHelpTable(string flag)
    {
        string output = Wol.Run(flag);

        Assert.Contains(" wol.exe [parameter]", output);
        Assert.Contains(" -mac         ##-##-##-##-##-##", output);
        Assert.DoesNotContain("WRONG", output);
    }

    [Theory]
    [InlineData("-mac 01-02-03", " ⚠️ WRONG MAC ADDRESS [01-02-03]")]
    [InlineData("-ip 127.0.0.1", " ⚠️ WRONG MAC ADDRESS []")]
    [InlineData("-mac 01-02-03-04-05-06 -ip 1.2.3.999", " ⚠️ WRONG IP ADDRESS [1.2.3.999]")]
    public void WrongAddressShowsTheHelpAndSendsNothing(string flags, string warning)
    {
        // Available is read only after Run has returned, so wol has already exited; 0 means no
        // packet ever arrived.
        using (var listener = Wol.Listen())
        {
            string output = Wol.Run(flags + " -port " + Wol.Port(listener));

            Assert.Contains(warning, output);
            Assert.Contains(" wol.exe [parameter]", output);
            Assert.Equal(0, listener.Available);
        }
    }

    [Theory]
    [InlineData("-port abc -mac 01-02-03-04-05-06")]
    [InlineData("-mac 01-02-03-04-05-06 -ip")]
    public void FailureShowsTheException(string flags)
    {
        // One flag has a non-numeric value and the other has no value at all.
        Assert.Contains(" ❗ EXCEPTION ", Wol.Run(flags));
    }

    [Fact]
    public void FailureToResizeATerminalShowsTheException()
    {
        // On a terminal (script gives wol one) Mono cannot set the window's width.
        var command = Wol.Command("-mac 01-02-03-04-05-06");
        // script -qec runs the same mono command on a pseudo terminal and discards the session log
        // into /dev/null.
        command.Arguments = "-qec 'mono " + command.Arguments + "' /dev/null";
        command.FileName = "script";
        command.EnvironmentVariables["TERM"] = "xterm";

        Assert.Contains(" ❗ EXCEPTION ", Wol.Run(command));
    }
}

/// <summary>The jobs of WakeOnLan.Main that send the magic packet.</summary>
public class WakeTests
{
    [Fact]
    public void SendsTheMagicPacketToThePortAndEnds()
    {
        using (var listener = Wol.Listen())
        {
            int port = Wol.Port(listener);
            // Without -ip there is nothing to ping, so wol must end without Enter; the
            // colon-separated MAC is expected back with dashes.
            string output = Wol.Run("-mac 01:02:03:04:05:06 -port " + port, enter: false);

            Assert.Contains(" MAC  [01-02-03-04-05-06]", output);
            Assert.Contains(" PORT [" + port + "]", output);
            IPEndPoint from = null;
            // Receive blocks for at most the listener's 10 s timeout.
            Assert.Equal(Wol.MagicPacket(1, 2, 3, 4, 5, 6), listener.Receive(ref from));
        }
    }

    [Fact]
    public void PingsTheHostUntilItIsConnected()
    {
        string output = Wol.Run("-mac 01-02-03-04-05-06 -ip 127.0.0.1");

        Assert.Contains(" PING [127.0.0.1] CONNECTED", output);
        Assert.DoesNotContain("EXCEPTION", output);
    }

    [Fact]
    public void StartsTheProgramAfterTheWait()
    {
        string file = Path.GetTempFileName();
        // The path starts out absent, so its existence afterwards proves /bin/touch ran with the
        // -exepara value.
        File.Delete(file);

        string output = Wol.Run("-mac 01-02-03-04-05-06 -ip 127.0.0.1 -execute /bin/touch -exepara " + file + " -exewait 300");

        Assert.Contains(" ▌ EXECUTE WAIT ... 300 msec", output);
        Assert.Contains(" ▌ EXECUTE [/bin/touch " + file + "]", output);
        Assert.True(File.Exists(file));
        File.Delete(file);
    }

    [Fact]
    public void DefaultSoundPlaysOnTheSoundDevice()
    {
        // Removing stale output keeps an earlier run from satisfying the length check.
        File.Delete("/tmp/wol-sound.raw");
        var command = Wol.Command("-mac 01-02-03-04-05-06 -ip 127.0.0.1 -sound default -autoclose");
        command.EnvironmentVariables["ALSA_CONFIG_PATH"] = Wol.Beside("asound.conf");

        string output = Wol.Run(command, enter: false);

        Assert.DoesNotContain("ALSA lib", output);
        Assert.NotEqual(0, new FileInfo("/tmp/wol-sound.raw").Length);
    }

    [Fact]
    public void SoundFileIsPlayedThroughMci()
    {
        string file = Path.Combine(Path.GetTempPath(), "wol sound.mp3");
        // The path contains a space and is quoted in the flags; the printed command is expected to
        // show it unquoted.
        File.WriteAllText(file, "");

        string output = Wol.Run("-mac 01-02-03-04-05-06 -ip 127.0.0.1 -sound \"" + file + "\" -autoclose", enter: false);

        Assert.Contains("play " + file, output);
        Assert.DoesNotContain("EXCEPTION", output);
        File.Delete(file);
    }

    [Fact]
    public void MinimizedShowsTheWindowWith2AndStillSends()
    {
        using (var listener = Wol.Listen())
        {
            string output = Wol.Run("-minimized -mac 01-02-03-04-05-06 -port " + Wol.Port(listener), enter: false);

            Assert.Contains("ShowWindow(0x1, 2)", output);
            IPEndPoint from = null;
            // 102 bytes: 6 bytes of 0xFF plus 16 copies of the 6-byte MAC.
            Assert.Equal(102, listener.Receive(ref from).Length);
        }
    }

    [Fact]
    public void AutocloseEndsWithoutEnter()
    {
        Assert.Contains(" PING [127.0.0.1] CONNECTED", Wol.Run("-mac 01-02-03-04-05-06 -ip 127.0.0.1 -autoclose", enter: false));
    }
}
