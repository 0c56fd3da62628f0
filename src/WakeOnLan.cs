/*
 * Sends a Wake-on-LAN magic packet from a console program and can then wait for the woken host to
 * answer pings. Main reads named flags from the command line, checks the MAC and the optional IP,
 * prints a summary, and calls WakeUp. WakeUp builds the 102-byte packet through GetMagicPacket and
 * sends it by UDP to the port held in the static PORT_BROADCAST field. When an IP is given, Main
 * pings it until it replies, then plays a sound through PLAY_AUDIO and may start a program through
 * EXECUTE_FILE after an optional delay. Input errors play PLAY_AUDIO_ERROR and reprint the usage
 * text, and exceptions are caught once at the end of Main.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

internal static class WakeOnLan
{
    /// <summary>
    /// Passed to ShowWindow when the -minimized flag is given, so the console window is shown
    /// minimized.
    /// </summary>
    private const int SW_SHOWMINIMIZED = 2;

    /// <summary>
    /// UDP destination port for the magic packet. Main sets it to 2304 before parsing and then lets
    /// -port replace it. WakeUp reads this field, so if WakeUp is called without Main having run,
    /// the port is the int default of 0.
    /// </summary>
    public static int PORT_BROADCAST;

    /// <summary>
    /// Byte count of one MAC address. It sets the packet header length, the number of parts
    /// GetMagicPacket needs after splitting, and the length of each of the 16 repeats.
    /// </summary>
    public const int MAC_ADDR_BYTES = 6;

    /// <summary>
    /// MCI command interface used by PLAY_AUDIO to open and play a sound file. VBByRefStr passes
    /// each string by reference in the way Visual Basic does, which is why the callers hold both
    /// the command and the return text in local variables passed with ref.
    /// </summary>
    [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.I4)]
    private static extern int mciSendString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpstrCommand,
        [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpstrReturnString, [MarshalAs(UnmanagedType.I4)] int uReturnLength,
        [MarshalAs(UnmanagedType.I4)] int hwndCallback);

    /// <summary>
    /// Retrieves a handle to the console window associated with the calling process.
    /// </summary>
    [DllImport("kernel32.dll")]
    private static extern IntPtr GetConsoleWindow();

    /// <summary>
    /// Sets the specified window's show state.
    /// </summary>
    /// <param name="hWnd"> A handle to the window.</param>
    /// <param name="nCmdShow">Controls how the window is to be shown. This parameter is ignored
    /// the first time an application calls ShowWindow, if the program that launched the
    /// application provides a STARTUPINFO structure.
    /// </param>
    [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    [STAThread]
    public static void Main()
    {
        try
        {
            // UTF-8 output is needed so the warning and block symbols in the messages print as
            // characters.
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Console.Title = "Wake on LAN | SAMPLE-WORKS.EXAMPLE";

            // Resizing can throw when the console cannot take that size. The catch below then
            // reports it as an exception.
            Console.WindowWidth = 60;
            Console.WindowHeight = 20;

            int i;

            // Element 0 is the program path, so the flags start at index 1.
            var args = Environment.GetCommandLineArgs();
            string MAC = String.Empty;
            string IP = string.Empty;
            string WAV = string.Empty;
            string MINIMIZED = string.Empty;
            string AUTOCLOSE = string.Empty;
            string EXE = string.Empty;
            string EXEPARA = string.Empty;
            int EXETIME = 0;

            // UBound of 0 means only the program path is present, so no flags were given. The
            // usage text is shown and the program waits for Enter.
            if (Information.UBound(args) <= 0)
            {
                PLAY_AUDIO_ERROR();
                // wrong parameter
                Console.ForegroundColor = ConsoleColor.White;
                Console.BackgroundColor = ConsoleColor.Red;
                Console.WriteLine(" ⚠️ WRONG PARAMETER");

                Console.WindowWidth = 100;
                Console.BackgroundColor = ConsoleColor.Black;

                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine(" WAKE ON LAN");
                Console.ForegroundColor = ConsoleColor.DarkGray;
                Console.WriteLine(" © SAMPLE-WORKS.EXAMPLE");
                Console.WriteLine(" ──────────────────");
                Console.ForegroundColor = ConsoleColor.White;

                Console.WriteLine("");
                Console.WriteLine(" wol.exe [parameter]"); Console.WriteLine("");

                Console.WriteLine(" /?                                   show help");
                Console.WriteLine(" -minimized                           console window starts minimized");
                Console.WriteLine(" -mac         ##-##-##-##-##-##       mac address required field");
                Console.WriteLine(" -port        2304                    optional port default:2304");
                Console.WriteLine(" -ip          192.168.2.1             IPv4 optional ping loop");
                Console.WriteLine(" -sound       \"..\\*.mp3\"              wake up sound mp3 file for successfull ping sound");
                Console.WriteLine(" -sound       default                 default wake up sound successfull ping sound");
                Console.WriteLine(" -autoclose                           close console window after successfull ping");
                Console.WriteLine(" -execute     \"..\\*.exe\"              execute file after after successfull ping");
                Console.WriteLine(" -exepara     \"parameter\"             optional execute parameter");
                Console.WriteLine(" -exewait     2000                    optional wait time before execute milliseconds (2000 = 2sec)");

                Console.ReadLine();
                return;
            }
            else
            {
                // Help is recognised only as the first argument and only in these two exact
                // spellings. A "/?" placed after other flags is ignored by the loop below.
                if (args[1] == "/?" || args[1] == "/help")
                {
                    // show help
                    Console.WindowWidth = 100;
                    Console.BackgroundColor = ConsoleColor.Black;

                    Console.ForegroundColor = ConsoleColor.Cyan;
                    Console.WriteLine(" WAKE ON LAN");
                    Console.ForegroundColor = ConsoleColor.DarkGray;
                    Console.WriteLine(" © SAMPLE-WORKS.EXAMPLE");
                    Console.WriteLine(" ──────────────────");
                    Console.ForegroundColor = ConsoleColor.White;

                    Console.WriteLine("");
                    Console.WriteLine(" wol.exe [parameter]"); Console.WriteLine("");

                    Console.WriteLine(" /?                                   show help");
                    Console.WriteLine(" -minimized                           console window starts minimized");
                    Console.WriteLine(" -mac         ##-##-##-##-##-##       mac address required field");
                    Console.WriteLine(" -port        2304                    optional port default:2304"); 
                    Console.WriteLine(" -ip          192.168.2.1             IPv4 optional ping loop");
                    Console.WriteLine(" -sound       \"..\\*.mp3\"              wake up sound mp3 file for successfull ping sound");
                    Console.WriteLine(" -sound       default                 default wake up sound successfull ping sound");
                    Console.WriteLine(" -autoclose                           close console window after successfull ping");
                    Console.WriteLine(" -execute     \"..\\*.exe\"              execute file after after successfull ping");
                    Console.WriteLine(" -exepara     \"parameter\"             optional execute parameter");
                    Console.WriteLine(" -exewait     2000                    optional wait time before execute milliseconds (2000 = 2sec)");

                    Console.ReadLine();
                    return;
                }

                // The default is assigned before the argument loop so that a later "-port" value
                // overrides it. The port is printed below only when it differs from this value.
                PORT_BROADCAST = 2304;

                // Every argument is compared in lower case against each flag. A flag that takes a
                // value reads the next element, so for a repeated flag the last one wins. For
                // example, "-port 9 -port 7" leaves PORT_BROADCAST at 7.
                for (i = 0; i <= Information.UBound(args); i++)
                {
                    // Colons become dashes and spaces are removed, so "01:02:03:04:05:06" is
                    // stored and printed as "01-02-03-04-05-06". A dotted four-digit form passes
                    // through unchanged and is rewritten later in GetMagicPacket.
                    if (args[i].ToLower() == "-mac")
                        MAC = Strings.Replace(Strings.Replace(args[i + 1], ":", "-"), " ", "");

                    // Conversions.ToInteger throws on text that is not a number. That exception
                    // ends the run through the catch at the bottom of Main.
                    if (args[i].ToLower() == "-port")
                        PORT_BROADCAST = Conversions.ToInteger(args[i + 1]);

                    if (args[i].ToLower() == "-ip")
                        IP = Strings.Replace(args[i + 1], " ", "");

                    if (args[i].ToLower() == "-sound")
                        WAV = args[i + 1];

                    // This flag and -autoclose take no value. They only set a marker string that
                    // is tested later.
                    if (args[i].ToLower() == "-minimized")
                        MINIMIZED = "-minimized";

                    if (args[i].ToLower() == "-autoclose")
                        AUTOCLOSE = "-autoclose";

                    if (args[i].ToLower() == "-execute")
                        EXE = args[i + 1];

                    if (args[i].ToLower() == "-exepara")
                        EXEPARA = args[i + 1];

                    if (args[i].ToLower() == "-exewait")
                        EXETIME = Conversions.ToInteger(args[i + 1]);
                }

                // The window is minimized before validation, so the error screens below also
                // appear minimized.
                if (MINIMIZED == "-minimized")
                {
                    ShowWindow(GetConsoleWindow(), SW_SHOWMINIMIZED);
                }

                // The MAC is required. An empty MAC fails here, because isValidMACAddress returns
                // false for "".
                if (!isValidMACAddress(MAC))
                {
                    PLAY_AUDIO_ERROR();
                    // wrong MAC address
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.BackgroundColor = ConsoleColor.Red;
                    Console.WriteLine(" ⚠️ WRONG MAC ADDRESS [" + MAC + "]");

                    Console.WindowWidth = 100;
                    Console.BackgroundColor = ConsoleColor.Black;

                    Console.ForegroundColor = ConsoleColor.Cyan;
                    Console.WriteLine(" WAKE ON LAN");
                    Console.ForegroundColor = ConsoleColor.DarkGray;
                    Console.WriteLine(" © SAMPLE-WORKS.EXAMPLE");
                    Console.WriteLine(" ──────────────────");
                    Console.ForegroundColor = ConsoleColor.White;

                    Console.WriteLine("");
                    Console.WriteLine(" wol.exe [parameter]"); Console.WriteLine("");

                    Console.WriteLine(" /?                                   show help");
                    Console.WriteLine(" -minimized                           console window starts minimized");
                    Console.WriteLine(" -mac         ##-##-##-##-##-##       mac address required field");
                    Console.WriteLine(" -port        2304                    optional port default:2304");
                    Console.WriteLine(" -ip          192.168.2.1             IPv4 optional ping loop");
                    Console.WriteLine(" -sound       \"..\\*.mp3\"              wake up sound mp3 file for successfull ping sound");
                    Console.WriteLine(" -sound       default                 default wake up sound successfull ping sound");
                    Console.WriteLine(" -autoclose                           close console window after successfull ping");
                    Console.WriteLine(" -execute     \"..\\*.exe\"              execute file after after successfull ping");
                    Console.WriteLine(" -exepara     \"parameter\"             optional execute parameter");
                    Console.WriteLine(" -exewait     2000                    optional wait time before execute milliseconds (2000 = 2sec)");

                    Console.ReadLine();
                    return;
                }

                // The IP is optional, so it is validated only when given. The check accepts
                // whatever IPAddress.TryParse accepts, which includes IPv6 text.
                if (IP != "" && !isValidIPAddress(IP))
                {
                    PLAY_AUDIO_ERROR();
                    // wrong IP address
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.BackgroundColor = ConsoleColor.Red;
                    Console.WriteLine(" ⚠️ WRONG IP ADDRESS [" + IP + "]");

                    Console.WindowWidth = 100;
                    Console.BackgroundColor = ConsoleColor.Black;

                    Console.ForegroundColor = ConsoleColor.Cyan;
                    Console.WriteLine(" WAKE ON LAN");
                    Console.ForegroundColor = ConsoleColor.DarkGray;
                    Console.WriteLine(" © SAMPLE-WORKS.EXAMPLE");
                    Console.WriteLine(" ──────────────────");
                    Console.ForegroundColor = ConsoleColor.White;

                    Console.WriteLine("");
                    Console.WriteLine(" wol.exe [parameter]"); Console.WriteLine("");

                    Console.WriteLine(" /?                                   show help");
                    Console.WriteLine(" -minimized                           console window starts minimized");
                    Console.WriteLine(" -mac         ##-##-##-##-##-##       mac address required field");
                    Console.WriteLine(" -port        2304                    optional port default:2304");
                    Console.WriteLine(" -ip          192.168.2.1             IPv4 optional ping loop");
                    Console.WriteLine(" -sound       \"..\\*.mp3\"              wake up sound mp3 file for successfull ping sound");
                    Console.WriteLine(" -sound       default                 default wake up sound successfull ping sound");
                    Console.WriteLine(" -autoclose                           close console window after successfull ping");
                    Console.WriteLine(" -execute     \"..\\*.exe\"              execute file after after successfull ping");
                    Console.WriteLine(" -exepara     \"parameter\"             optional execute parameter");
                    Console.WriteLine(" -exewait     2000                    optional wait time before execute milliseconds (2000 = 2sec)");

                    Console.ReadLine();

                    return;
                }

                // The summary lists only the options that were set. The port is listed only when
                // it differs from the default of 2304.
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine(""); Console.WriteLine(" WAKE ON LAN");
                Console.ForegroundColor = ConsoleColor.DarkGray;
                Console.WriteLine(" © SAMPLE-WORKS.EXAMPLE");
                Console.ForegroundColor = ConsoleColor.DarkGray;
                Console.WriteLine(" ──────────────────");
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine(" MAC  [" + MAC + "]");
                if (IP != "")
                    Console.WriteLine(" IP   [" + IP + "]");

                if (WAV != "")
                    Console.WriteLine(" SND  [" + WAV + "]");

                if (EXE != "")
                    Console.WriteLine(" EXE  [" + EXE + " " + EXEPARA + "]");

                if (EXETIME !=0)
                    Console.WriteLine(" MSEC [" + Conversions.ToString(EXETIME) + "]");

                if (PORT_BROADCAST != 2304)
                    Console.WriteLine(" PORT [" + Conversions.ToString(PORT_BROADCAST) + "]");

                Console.ForegroundColor = ConsoleColor.DarkGray;
                Console.WriteLine(" ──────────────────");
                // The printed port is the value WakeUp will use, because both read PORT_BROADCAST.
                Console.ForegroundColor = ConsoleColor.Cyan; Console.WriteLine(""); Console.WriteLine(" ▌ SEND WOL MAGIC PACKET > " + MAC + " " + Conversions.ToString(PORT_BROADCAST)); Console.WriteLine("");
                WakeUp(MAC);
                // The pause runs whether or not an IP was given. Without an IP, Main ends here
                // without waiting for Enter, so the window closes after about two seconds.
                System.Threading.Thread.Sleep(2000);

                if (IP != "")
                {
                    Console.ForegroundColor = ConsoleColor.Gray;
                    Console.WriteLine("");
                    // Ping here is the Visual Basic My network helper, which returns false while
                    // the host does not answer. The loop has no delay of its own, so each failed
                    // attempt prints one timestamped line and the next attempt starts at once. It
                    // ends only when a reply comes.
                    while (wol_synology.My.MyProject.Computer.Network.Ping(IP) == false)
                    {
                        Console.ForegroundColor = ConsoleColor.White;
                        Console.BackgroundColor = ConsoleColor.Red;
                        Console.WriteLine(" PING [" + IP + "] - NOT CONNECTED❗" + DateTime.Now.ToString("HH:mm:ss"));
                    }

                    Console.ForegroundColor = ConsoleColor.White;
                    Console.BackgroundColor = ConsoleColor.Green;
                    Console.WriteLine(""); Console.WriteLine(" PING [" + IP + "] CONNECTED");
                    // An empty WAV plays nothing. "default" plays the built-in resource, and any
                    // other value is treated as a file path.
                    PLAY_AUDIO(WAV);

                    if (EXE != "")
                    {
                        Console.WriteLine("");
                        Console.ForegroundColor = ConsoleColor.White;
                        Console.BackgroundColor = ConsoleColor.Black;
                        // EXETIME is in milliseconds. A value of 2000 waits two seconds before the
                        // program is started, and 0 starts it at once.
                        if (EXETIME !=0)
                        {
                            Console.WriteLine(" ▌ EXECUTE WAIT ... " + Conversions.ToString(EXETIME) + " msec");
                            System.Threading.Thread.Sleep(EXETIME);
                        }
                        Console.WriteLine(" ▌ EXECUTE [" + EXE + " " + EXEPARA + "]");
                        EXECUTE_FILE(EXE, EXEPARA);
                    }

                    // This pause runs before the -autoclose check, so the window stays open at
                    // least two seconds after the connected message.
                    System.Threading.Thread.Sleep(2000);
                    // With -autoclose the run ends without waiting for Enter. Otherwise ReadLine
                    // keeps the window open.
                    if (AUTOCLOSE == "-autoclose")
                        return;
                    Console.ReadLine();
                }
            }
        }

        catch (Exception ex)
        {
            // Any failure in parsing, the send or the ping lands here. The message is shown and
            // the window waits for Enter. A console that cannot be resized, which may be what
            // failed above, keeps its width.
            try { Console.WindowWidth = 120; } catch (Exception) { }
            // The red background stays set for the message, because the exception may arrive in
            // the middle of any colour change above.
            Console.ForegroundColor = ConsoleColor.White; Console.BackgroundColor = ConsoleColor.Red;
            Console.WriteLine(" ❗ EXCEPTION " + ex.Message); Console.ReadLine();
        }
    }

    private static void EXECUTE_FILE(string EXE, string PARA)
    {
        // The path and parameter are joined into one command line with a space between them, so an
        // empty parameter leaves a trailing space. Shell starts the program in a normal focused
        // window and returns without waiting for it.
        Interaction.Shell(EXE + " " + PARA, AppWinStyle.NormalFocus);
    }

    /// <summary>
    /// Accepts three layouts. The first is six two-digit hex groups separated by ":" or "-", where
    /// each separator is checked on its own, so "01:02-03:04-05:06" also passes. The second is
    /// three four-digit hex groups separated by dots. The anchors wrap both alternatives, so any
    /// extra text before or after fails.
    /// </summary>
    private static bool isValidMACAddress(string str)
    {
        System.Text.RegularExpressions.Regex regexMAC;

        // ##-##-##-##-##-##
        // ##:##:##:##:##:##
        // ####.####.#### (cisco)

        regexMAC = new System.Text.RegularExpressions.Regex("^(([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})|([0-9a-fA-F]{4}\\.[0-9a-fA-F]{4}\\.[0-9a-fA-F]{4}))$");

        // Empty input is rejected before the regex is consulted.
        if (str == "")
        {
            return false;
        }
        else if (regexMAC.Match(str).Success)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private static bool isValidIPAddress(string str)
    {
        IPAddress ip;
        // Only success is reported. The parsed address is discarded, and Main keeps the original
        // text for printing and pinging.
        return IPAddress.TryParse(str, out ip);
    }

    public static void PLAY_AUDIO(string MP3)
    {
        // An empty path means no sound was requested, so nothing is played.
        if (MP3 != "")          // not empty
        {
            // The comparison is case-insensitive, so "Default" also selects the embedded sound.
            // That sound plays in the background, so the call returns at once.
            if (Strings.LCase(MP3) == "default") // play default sound
            {
                wol_synology.My.MyProject.Computer.Audio.Play(wol_synology.My.Resources.Resources.online, AudioPlayMode.Background);
            }
            else
            {
                string myRet;
                string command;
                // The path is wrapped in quotes so that MCI reads a path containing spaces as a
                // single name.
                command = "\"" + MP3 + "\"";
                command = "open " + command + " alias myDevice";
                // An empty return buffer with a length of 0 means no reply text is requested from
                // MCI.
                myRet = "";
                mciSendString(ref command, ref myRet, 0, 0);
                // The file is opened under the alias myDevice first, and "play" then refers to it
                // by that alias. Without "wait", MCI play returns before playback ends.
                command = "play myDevice";
                myRet = "";
                mciSendString(ref command, ref myRet, 0, 0);
            }
        }
    }

    public static void PLAY_AUDIO_ERROR()
    {
        // Plays the embedded error sound in the background, so the error text is printed while the
        // sound is still playing.
        wol_synology.My.MyProject.Computer.Audio.Play(wol_synology.My.Resources.Resources._error, AudioPlayMode.Background);
    }

    /// <summary>
    /// Builds the packet as six 0xFF bytes followed by the six MAC bytes repeated 16 times, which
    /// gives 6 + 16 × 6 = 102 bytes.
    /// </summary>
    public static byte[] GetMagicPacket(string macAddress)
    {
        // WOL packet contains a 6-bytes header and 16 times a 6-bytes sequence containing the MAC address.
        byte[] packet = new byte[17 * 6];

        // Body of magic packet contains 16 times the MAC address.
        // The Cisco form ####.####.#### is first written as ##-##-##-##-##-##.
        macAddress = System.Text.RegularExpressions.Regex.Replace(macAddress, "^(..)(..)\\.(..)(..)\\.(..)(..)$", "$1-$2-$3-$4-$5-$6");
        // A dotted form such as "0102.0304.0506" has already become "01-02-03-04-05-06" here, so
        // all accepted layouts split into six parts. Commas and semicolons are also accepted as
        // separators in this method.
        string[] list = macAddress.Split(':', ',', ';', '-');
        byte[] bytes_mac = new byte[MAC_ADDR_BYTES];
        // Any other number of parts throws. Main then reports this through its exception handler.
        if (list.Length != MAC_ADDR_BYTES)
        {
            throw new Exception("MAC Address incorrect!!!");
        }
        else
        {
            for (int i = 0; i < MAC_ADDR_BYTES; i++)
            {
                // The header is filled in the same loop, because it has the same length as the
                // MAC.
                packet[i] = 0xFF;
                string x = list[i];
                // A "0x" prefix is removed and the next two characters are used. For example,
                // "0x1A" is read as "1A".
                if (x.StartsWith("0x"))
                    x = x.Substring(2, 2);
                // Parsed as hex. For example, "1A" becomes 26. The checked cast throws
                // OverflowException for a value above 255, such as "1FF", so it cannot wrap to a
                // wrong byte.
                bytes_mac[i] = checked((byte)int.Parse(x, System.Globalization.NumberStyles.HexNumber));
            }

            // Copy i starts at offset 6 + i × 6. The last copy, i = 15, fills offsets 96 to 101,
            // which ends exactly at the array length of 102.
            for (int i = 0; i <= 15; i++)
            {
                for (int j = 0; j < MAC_ADDR_BYTES; j++)
                    packet[6 + i * MAC_ADDR_BYTES + j] = bytes_mac[j];
            }
        }

        return packet;
    }

    /// <summary>
    /// Valid MAC TO WOL format  
    /// 01:02:03:04:05:06
    /// 01-02-03-04-05-06
    /// 0102.0304.0506
    /// </summary>
    public static void WakeUp(string macAddress)
    {
        // A UDP datagram socket is used because the packet is sent to an address rather than over
        // a connection.
        // The socket is closed when the send is done or has failed.
        using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            // The packet is built before any send, so a malformed MAC throws here and nothing is
            // sent.
            byte[] magicPacket = GetMagicPacket(macAddress);
            // WOL_BROADCAST, when set, names the address to send to instead of the broadcast address.
            string broadcast = Environment.GetEnvironmentVariable("WOL_BROADCAST");
            // IPAddress.Parse throws on text that is not an address, so an invalid WOL_BROADCAST
            // value ends the send with an exception.
            IPEndPoint ep = new IPEndPoint(broadcast == null ? IPAddress.Broadcast : IPAddress.Parse(broadcast), PORT_BROADCAST);
            s.SendTo(magicPacket, ep);
        }
    }

    /// <summary>
    /// This method prints a fixed sample run with hard-coded values and no network access.
    /// </summary>
    public static void SIMULATE()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Console.Title = "Wake on LAN | SAMPLE-WORKS.EXAMPLE";

        // The width is set to 100 as on the real screens. This can throw, since nothing here
        // catches it.
        Console.WindowWidth = 100;

        Console.WriteLine("");
        Console.ForegroundColor = ConsoleColor.Cyan; Console.WriteLine(" WAKE ON LAN");
        Console.ForegroundColor = ConsoleColor.DarkGray;
        Console.WriteLine(" © SAMPLE-WORKS.EXAMPLE");
        Console.ForegroundColor = ConsoleColor.DarkGray; Console.WriteLine(" ──────────────────");
        Console.ForegroundColor = ConsoleColor.White;
        // The values, including the ping timestamps below, are written as fixed text. They follow
        // the layout Main prints for a run that sets an IP, a sound, a program and a wait time.
        Console.WriteLine(" MAC: [" + "01:02:03:04:05:06" + "]");
        Console.WriteLine(" IP:  [" + "192.168.2.10" + "]");
        Console.WriteLine(" SND: [" + "d:\\online.mp3" + "]");
        Console.WriteLine(" EXE: [" + "explorer.exe \\\\192.168.2.10\\nas" + "]");
        Console.ForegroundColor = ConsoleColor.DarkGray; Console.WriteLine(" ──────────────────");

        Console.ForegroundColor = ConsoleColor.Cyan; Console.WriteLine(""); Console.WriteLine(" ▌ SEND WOL MAGIC PACKET > " + "01:02:03:04:05:06"); Console.WriteLine("");

        Console.ForegroundColor = ConsoleColor.White;
        Console.BackgroundColor = ConsoleColor.Red;
        Console.WriteLine(" PING [" + "192.168.2.10" + "] - NOT CONNECTED❗11:10:06");
        Console.WriteLine(" PING [" + "192.168.2.10" + "] - NOT CONNECTED❗11:10:07");
        Console.WriteLine(" PING [" + "192.168.2.10" + "] - NOT CONNECTED❗11:10:08");
        Console.ForegroundColor = ConsoleColor.White;

        Console.BackgroundColor = ConsoleColor.Green;
        Console.WriteLine(""); Console.WriteLine(" PING [" + "192.168.2.10" + "] CONNECTED");
        Console.WriteLine("");
        Console.ForegroundColor = ConsoleColor.White;
        Console.BackgroundColor = ConsoleColor.Black;
        Console.WriteLine(" ▌ EXECUTE WAIT ... 2000 msec");
        Console.WriteLine(" ▌ EXECUTE [" + "explorer.exe \\\\192.168.2.10\\nas" + "]");

        // Waits for Enter so the sample output stays on screen.
        Console.ReadLine();
    }
}
