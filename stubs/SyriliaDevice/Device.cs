// Stand-in for a Syrilia AV device (SHARE2, SHARE2U, CAM300, the FENVEBEX and LANDANIA devices),
// which can't be had here. It reads commands framed as <CMD P1 P2> (RS232) or $CMD_P1_P2$ (IP),
// keeps its state and answers one line per report, then ACK or NACK, as the SIMPL+ modules expect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SyriliaDevice
{
    public class Device : IDisposable
    {
        private static readonly HashSet<string> Layouts = new HashSet<string>(StringComparer.Ordinal)
        {
            "S1", "S2", "TB1", "TB2", "BS1", "BS2", "PPTR1", "PPTR2", "PPTL1", "PPTL2", "PPBR1", "PPBR2",
            "PPBL1", "PPBL2", "SS1", "SS2",
            "FullA", "FullA_BfullB", "LBottomA", "LBottomA_BfullB", "CHighA", "CHighA_SBelowB", "CLowB",
            "CLowB_SCornerA", "CenterInCenterA", "CenterInCenterA_BfullB", "LHighB", "LHighB_SCornerA",
            "LowB", "LowB_SCornerA", "HighA", "HighA_BfullB",
            "TwoWay_PictureByPicture", "TwoWay_PictureByPicture_Dup", "TwoWayCollaboration",
            "TwoWayCollaboration_Dup", "TwoWay_Equal", "TwoWay_Equal_Dup", "ThreeWay_PictureByPicture",
            "ThreeWay_PictureByPicture_Dup", "ThreeWay_Equal", "ThreeWay_Equal_Dup", "FourWay_Equal",
            "FourWay_Equal_Dup", "FiveWay_Equal", "FiveWay_Equal_Dup", "SixWay_Equal", "SixWay_Equal_Dup"
        };

        private static readonly string[] AudioLevelNames = { "AIN1", "AIN2", "AIN3", "AIN4", "AOUT1", "AOUT2", "AOUT3", "AOUT4" };
        private static readonly string[] AudioSourceNames = { "AOUTHDMI", "AOUTANALOG", "AOUTUSB1", "AOUTUSB2" };

        private readonly bool fenvebex;
        private readonly string lineEnd;
        private readonly object stateLock = new object();
        private readonly FrameReader serialReader = new FrameReader();
        private readonly List<TcpListener> listeners = new List<TcpListener>();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private volatile bool disposed;

        // State (guarded by stateLock).
        private string view;
        private bool blackout;
        private int[] inversion;                       // inputs 1..4 at [0..3]
        private int[] zoom;                            // cameras 1..2 at [0..1]
        private Dictionary<int, int>[] presets;        // cameras 1..2 at [0..1]: preset number -> zoom
        private int[] audioLevels;                     // AIN1..4, AOUT1..4
        private int[] audioSources;                    // AOUTHDMI, AOUTANALOG, AOUTUSB1, AOUTUSB2
        private bool input2Usb;

        public event Action<string> Received;
        public event Action<string> Replied;
        public event Action<string> SerialOut;

        public Device(bool fenvebex = false)
        {
            this.fenvebex = fenvebex;
            lineEnd = fenvebex ? "\r" : "\r\n";
            ResetState();
        }

        public void SerialIn(string data)
        {
            List<string> frames;
            lock (serialReader)
            {
                frames = serialReader.Add(data);
            }
            foreach (string frame in frames)
            {
                string reply = Handle(frame);
                Action<string> handler = SerialOut;
                if (handler != null)
                {
                    handler(reply);
                }
            }
        }

        public void ListenTcp(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            lock (listeners)
            {
                listeners.Add(listener);
            }
            Thread thread = new Thread(() => AcceptLoop(listener));
            thread.IsBackground = true;
            thread.Name = "SyriliaDevice accept " + port;
            thread.Start();
        }

        public void Dispose()
        {
            disposed = true;
            lock (listeners)
            {
                foreach (TcpListener listener in listeners)
                {
                    listener.Stop();
                }
                listeners.Clear();
            }
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        private void AcceptLoop(TcpListener listener)
        {
            while (!disposed)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                lock (clients)
                {
                    if (disposed)
                    {
                        client.Close();
                        return;
                    }
                    clients.Add(client);
                }
                Thread thread = new Thread(() => ClientLoop(client));
                thread.IsBackground = true;
                thread.Name = "SyriliaDevice client";
                thread.Start();
            }
        }

        private void ClientLoop(TcpClient client)
        {
            FrameReader reader = new FrameReader();
            byte[] buffer = new byte[1024];
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    int count = stream.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                    {
                        break;
                    }
                    foreach (string frame in reader.Add(Encoding.ASCII.GetString(buffer, 0, count)))
                    {
                        byte[] reply = Encoding.ASCII.GetBytes(Handle(frame));
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // The client went away or the device was disposed.
            }
            finally
            {
                lock (clients)
                {
                    clients.Remove(client);
                }
                client.Close();
            }
        }

        // Answers one whole frame: raises Received and Replied, returns the reply text with line ends.
        private string Handle(string frame)
        {
            Action<string> received = Received;
            if (received != null)
            {
                received(frame);
            }
            List<string> lines;
            lock (stateLock)
            {
                lines = Execute(frame);
            }
            StringBuilder text = new StringBuilder();
            Action<string> replied = Replied;
            foreach (string line in lines)
            {
                if (replied != null)
                {
                    replied(line);
                }
                text.Append(line).Append(lineEnd);
            }
            return text.ToString();
        }

        // Runs one command under the state lock and returns its reply lines.
        private List<string> Execute(string frame)
        {
            string body = frame.Substring(1, frame.Length - 2);
            string[] parts;
            if (frame[0] == '$')
            {
                parts = Layouts.Contains(body) ? new[] { body } : body.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                parts = body.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
            List<string> lines = new List<string>();
            if (parts.Length == 0 || !Run(parts[0], parts, lines))
            {
                lines.Clear();
                lines.Add("NACK");
            }
            else
            {
                lines.Add("ACK");
            }
            return lines;
        }

        // Returns false for an unknown command or bad parameters (then nothing has changed).
        private bool Run(string command, string[] parts, List<string> lines)
        {
            int count = parts.Length - 1;
            int a, b;
            if (Layouts.Contains(command) && count == 0)
            {
                view = command;
                lines.Add("VIEW => " + view);
                return true;
            }
            if (command.Length == 3 && command.StartsWith("IN", StringComparison.Ordinal) && count == 0
                && command[2] >= '1' && command[2] <= '4')
            {
                view = command.Substring(2);
                lines.Add("VIEW => " + view);
                return true;
            }
            int level = Array.IndexOf(AudioLevelNames, command);
            if (level >= 0)
            {
                if (count != 1 || !Number(parts[1], 0, 255, out a))
                {
                    return false;
                }
                audioLevels[level] = a;
                lines.Add(command + " => " + a);
                return true;
            }
            int source = Array.IndexOf(AudioSourceNames, command);
            if (source >= 0)
            {
                if (count != 1 || !Number(parts[1], 0, 255, out a))
                {
                    return false;
                }
                audioSources[source] = a;
                lines.Add(command + " => " + a);
                return true;
            }
            switch (command)
            {
                case "BLK":
                case "SHW":
                    if (count != 0)
                    {
                        return false;
                    }
                    blackout = command == "BLK";
                    lines.Add("BLACK => " + (blackout ? "enabled" : "disabled"));
                    return true;
                case "SW":
                    if (count != 0)
                    {
                        return false;
                    }
                    char last = view.Length > 0 ? view[view.Length - 1] : ' ';
                    if (last == '1' || last == '2')
                    {
                        view = view.Substring(0, view.Length - 1) + (last == '1' ? "2" : "1");
                    }
                    lines.Add("VIEW => " + view);
                    return true;
                case "PAN":
                case "TILT":
                    // PAN and TILT only check their arguments in this stub and change no state,
                    // while the camera they stand for moves.
                    return count == 2 && Number(parts[1], 1, 2, out a) && Number(parts[2], -1, 1, out b);
                case "ZOOM":
                    if (count != 2 || !Number(parts[1], 1, 2, out a) || !Number(parts[2], 100, 500, out b))
                    {
                        return false;
                    }
                    zoom[a - 1] = b;
                    return true;
                case "SAVEPRESET":
                    if (count != 2 || !Number(parts[1], 1, 2, out a) || !Number(parts[2], 0, 65535, out b))
                    {
                        return false;
                    }
                    presets[a - 1][b] = zoom[a - 1];
                    return true;
                case "PRESET":
                    int saved;
                    if (count != 2 || !Number(parts[1], 1, 2, out a) || !Number(parts[2], 0, 65535, out b)
                        || !presets[a - 1].TryGetValue(b, out saved))
                    {
                        return false;
                    }
                    zoom[a - 1] = saved;
                    return true;
                case "INV":
                    if (count != 2 || !Number(parts[1], 1, 4, out a) || !Number(parts[2], 0, 2, out b))
                    {
                        return false;
                    }
                    inversion[a - 1] = b;
                    lines.Add("INV" + a + " => " + b);
                    return true;
                case "SWUSB":
                case "SWHDMI":
                    if (count != 0)
                    {
                        return false;
                    }
                    input2Usb = command == "SWUSB";
                    return true;
                case "SAVE":
                case "RST":
                    return count == 0;
                case "RSTR":
                    if (count != 0)
                    {
                        return false;
                    }
                    ResetState();
                    return true;
                case "GET":
                    if (count != 0)
                    {
                        return false;
                    }
                    Report(lines);
                    return true;
                default:
                    return false;
            }
        }

        private void Report(List<string> lines)
        {
            lines.Add("VIEW => " + view);
            lines.Add("BLACK => " + (blackout ? "enabled" : "disabled"));
            // The firmware versions, IP, MAC and netmask in this report are fixed text in this
            // stub, where a real unit reports its own values.
            lines.Add("StreamerApp => 2.1.0");
            lines.Add("DeviceID => 1");
            lines.Add("FX3 => 1.4");
            lines.Add("FPGA => 3.2");
            lines.Add("EDID => Default");
            lines.Add("KEYPAD => Enabled");
            lines.Add((fenvebex ? "CAM" : "Input 1") + " => 1920x1080@60");
            lines.Add((fenvebex ? "CONT" : "Input 2") + " => " + (input2Usb ? "USB 1280x720@30" : "1920x1080@60"));
            lines.Add("Input 3 => 1280x720@60");
            lines.Add("Input 4 => 3840x2160@30");
            lines.Add("IP => 127.0.0.1");
            lines.Add("MAC => 00:1A:2B:3C:4D:5E");
            lines.Add("NETMASK => 255.255.255.0");
            for (int i = 0; i < AudioLevelNames.Length; i++)
            {
                lines.Add(AudioLevelNames[i] + " => " + audioLevels[i]);
            }
            lines.Add("ACFG => 0");
            for (int i = 0; i < inversion.Length; i++)
            {
                lines.Add("INV" + (i + 1) + " => " + inversion[i]);
            }
            for (int i = 0; i < AudioSourceNames.Length; i++)
            {
                lines.Add(AudioSourceNames[i] + " => " + audioSources[i]);
            }
        }

        private void ResetState()
        {
            lock (stateLock)
            {
                view = "S1";
                blackout = false;
                inversion = new int[4];
                zoom = new[] { 100, 100 };
                presets = new[] { new Dictionary<int, int>(), new Dictionary<int, int>() };
                audioLevels = new int[8];
                audioSources = new[] { 1, 1, 1, 1 };
                input2Usb = false;
            }
        }

        private static bool Number(string text, int min, int max, out int value)
        {
            return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value)
                && value >= min && value <= max;
        }

        // Gathers whole frames, <...> or $...$, from text that arrives in pieces; bytes between frames are dropped.
        private class FrameReader
        {
            private readonly StringBuilder buffer = new StringBuilder();

            public List<string> Add(string data)
            {
                List<string> frames = new List<string>();
                buffer.Append(data);
                string text = buffer.ToString();
                int pos = 0;
                while (true)
                {
                    int start = text.IndexOfAny(new[] { '<', '$' }, pos);
                    if (start < 0)
                    {
                        pos = text.Length;
                        break;
                    }
                    char close = text[start] == '<' ? '>' : '$';
                    int end = text.IndexOf(close, start + 1);
                    if (close == '>')
                    {
                        // A new '<' before the '>' starts the frame again.
                        int restart = text.IndexOf('<', start + 1);
                        if (restart >= 0 && (end < 0 || restart < end))
                        {
                            pos = restart;
                            continue;
                        }
                    }
                    if (end < 0)
                    {
                        pos = start;
                        break;
                    }
                    frames.Add(text.Substring(start, end - start + 1));
                    pos = end + 1;
                }
                buffer.Remove(0, pos);
                return frames;
            }
        }
    }
}
