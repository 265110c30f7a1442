// Stands in for the RFID reader device: a console program that answers the configurator's reader
// protocol (the requests CommonLibrary.Communication.Protocol sends) on TCP, and its search on UDP
// port 2110. Written from the configurator's own requests, replies and file formats.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ReaderStandIn
{
    /// <summary>
    /// The reader: keeps the downloaded settings (KWRC.rfr), tag list (KWRC.tag) and firmware
    /// image, hands them back on upload, guards them with the passwords in the stored settings,
    /// reports the tags "in front of it" from a text file (UID and card type in hex, one tag a
    /// line) and performs the factory reset once a resettable tag of its tag list is held over it.
    /// Usage: mono Reader.exe [--ip 127.0.0.1] [--port 2101 ...] [--tags tags.txt] [--state dir]
    /// [--mac 12 hex digits] [--fw 1.5.0]. Without --port it listens on 2101 and 2102; with
    /// --state it keeps its files in that folder across runs.
    /// </summary>
    internal class Reader
    {
        // NG codes sent back (the numbers of CommonLibrary.Common.Enums.NGCode).
        private const int InvalidRequest = 1, Protected = 2, PasswordNotMatch = 3, ResetNotAccepted = 4, DataMisMatch = 6, ProjectSizeError = 7, NoProgram = 9;

        // Offsets in KWRC.rfr (32-byte header, then the settings) and KWRC.tag (36-byte header,
        // then 56 bytes a tag), as the configurator writes them.
        private const int SettingsSize = 256, NameOffset = 32, MaskOffset = 56, DownloadModeOffset = 136, UploadModeOffset = 157, PasswordSize = 20;
        private const int TagHeaderSize = 36, TagSize = 56, FirmwareMaxSize = 786688, PacketSize = 1024;

        private readonly object sync = new object();
        private readonly string ip;
        private readonly List<int> ports;
        private readonly string mac;
        private readonly string tagsPath;
        private readonly string stateDir;
        private byte[] settings;
        private byte[] tagList;
        private byte[] version;
        private bool unlockedDownload;
        private bool unlockedUpload;
        private bool resetPending;
        private int counter;
        private string[] lastRead;
        private HashSet<string> present = new HashSet<string>();
        private readonly Queue<string[]> newReads = new Queue<string[]>();

        /// <summary>
        /// A transfer in progress on one connection.
        /// </summary>
        private class Transfer
        {
            public int Type;
            public int Size;
            public int NextPacket;
            public MemoryStream Data = new MemoryStream();
        }

        private static int Main(string[] args)
        {
            string ip = "127.0.0.1", tags = null, state = null, mac = null, fw = "1.5.0";
            List<int> ports = new List<int>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ip": ip = args[i + 1]; break;
                    case "--port": ports.Add(int.Parse(args[i + 1])); break;
                    case "--tags": tags = args[i + 1]; break;
                    case "--state": state = args[i + 1]; break;
                    case "--mac": mac = args[i + 1]; break;
                    case "--fw": fw = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            if (ports.Count == 0)
            {
                ports.AddRange(new[] { 2101, 2102 });
            }
            Reader reader = new Reader(ip, ports, mac, tags, state, fw);
            reader.Start();
            Console.WriteLine("reader {0} listening on {1} TCP {2}, UDP 2110, firmware {3}", reader.mac, ip, string.Join("/", ports), reader.VersionText());
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private Reader(string ip, List<int> ports, string mac, string tagsPath, string stateDir, string fw)
        {
            this.ip = ip;
            this.ports = ports;
            this.mac = mac ?? "0200" + string.Concat(IPAddress.Parse(ip).GetAddressBytes().Select(b => b.ToString("X2")));
            this.tagsPath = tagsPath;
            this.stateDir = stateDir;
            this.version = fw.Split('.').Select(part => Convert.ToByte(part, 16)).ToArray();
            if (stateDir != null)
            {
                Directory.CreateDirectory(stateDir);
                this.settings = this.Load("KWRC.rfr");
                this.tagList = this.Load("KWRC.tag");
                byte[] firmware = this.Load("KW2D.bin");
                if (firmware != null)
                {
                    this.version = new[] { firmware[6], firmware[7], firmware[8] };
                }
            }
        }

        private void Start()
        {
            foreach (int port in this.ports)
            {
                TcpListener listener = new TcpListener(IPAddress.Parse(this.ip), port);
                // A restart may find connections of the last run still closing on this port.
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Start();
                new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
            }
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(this.ip), 2110));
            new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = udp.Receive(ref sender);
                    if (request.Length >= 10 && IsFrameValid(request) && Encoding.ASCII.GetString(request, 1, 2) == "SR")
                    {
                        byte[] answer = this.SearchAnswer();
                        udp.Send(answer, answer.Length, sender);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Answers the requests of one connection until the client closes it.
        /// </summary>
        private void Serve(TcpClient client)
        {
            Transfer[] transfer = new Transfer[2];
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte[] head = ReadExactly(stream, 7);
                        int size;
                        if (head == null || !int.TryParse(Encoding.ASCII.GetString(head, 3, 4), out size) || size < 10)
                        {
                            return;
                        }
                        byte[] rest = ReadExactly(stream, size - 7);
                        if (rest == null)
                        {
                            return;
                        }
                        byte[] frame = head.Concat(rest).ToArray();
                        string code = Encoding.ASCII.GetString(frame, 1, 2);
                        byte[] body = frame.Skip(7).Take(size - 10).ToArray();
                        byte[] reply;
                        lock (this.sync)
                        {
                            reply = IsFrameValid(frame) ? this.Handle(code, body, transfer) : Ng(code, InvalidRequest);
                        }
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                lock (this.sync)
                {
                    // Firmware 1.0.0 and older forget an unlock when the connection ends.
                    if (this.version[0] < 1 || (this.version[0] == 1 && this.version[1] == 0 && this.version[2] == 0))
                    {
                        this.unlockedDownload = this.unlockedUpload = false;
                    }
                }
            }
        }

        /// <summary>
        /// Carries out one request. transfer[0] is the download and transfer[1] the upload of this
        /// connection.
        /// </summary>
        private byte[] Handle(string code, byte[] body, Transfer[] transfer)
        {
            string text = Encoding.ASCII.GetString(body);
            switch (code)
            {
                case "RI":
                    {
                        int error = (this.settings == null ? 2 : 0) | (this.tagList == null ? 4 : 0);
                        string crcs = this.tagList == null ? new string('0', 16) : BitConverter.ToUInt32(this.tagList, 0).ToString("X8") + BitConverter.ToUInt32(this.tagList, 8).ToString("X8");
                        string info = this.VersionHex() + Encoding.ASCII.GetString(this.SettingsBytes(NameOffset, 20)) + (this.IsProtected(DownloadModeOffset) ? "1" : "0")
                            + (this.IsProtected(UploadModeOffset) ? "1" : "0") + error.ToString("X2") + crcs + this.mac + "0000";
                        return Ok(code, Encoding.ASCII.GetBytes(info));
                    }
                case "UP":
                    {
                        int modeOffset = text.StartsWith("D") ? DownloadModeOffset : UploadModeOffset;
                        if (this.IsProtected(modeOffset) && !this.SettingsBytes(modeOffset + 1, PasswordSize).SequenceEqual(body.Skip(1).Take(PasswordSize)))
                        {
                            return Ng(code, PasswordNotMatch);
                        }
                        this.unlockedDownload |= modeOffset == DownloadModeOffset;
                        this.unlockedUpload |= modeOffset == UploadModeOffset;
                        return Ok(code, new byte[0]);
                    }
                case "D1":
                    {
                        int type = text[0] - '0';
                        int size = int.Parse(text.Substring(1, 8));
                        if (this.IsProtected(DownloadModeOffset) && !this.unlockedDownload)
                        {
                            return Ng(code, Protected);
                        }
                        bool sizeOk = type == 0 ? size == SettingsSize : type == 1 ? size >= TagHeaderSize && (size - TagHeaderSize) % TagSize == 0 : type == 3 && size > 9 && size <= FirmwareMaxSize;
                        if (!sizeOk)
                        {
                            return Ng(code, type == 0 || type == 1 || type == 3 ? ProjectSizeError : InvalidRequest);
                        }
                        // A download once allowed stays allowed until the tag list ends the flow,
                        // even when the settings it brings switch protection on.
                        this.unlockedDownload = true;
                        transfer[0] = new Transfer() { Type = type, Size = size };
                        return Ok(code, new byte[0]);
                    }
                case "D2":
                    {
                        Transfer download = transfer[0];
                        if (download == null || download.Type != text[0] - '0' || download.NextPacket != int.Parse(text.Substring(1, 4)))
                        {
                            return Ng(code, InvalidRequest);
                        }
                        download.Data.Write(body, 6, body.Length - 6);
                        download.NextPacket++;
                        bool isLast = text[5] == '0';
                        if (download.Data.Length > download.Size || (isLast && download.Data.Length != download.Size))
                        {
                            transfer[0] = null;
                            return Ng(code, DataMisMatch);
                        }
                        if (isLast)
                        {
                            transfer[0] = null;
                            this.Store(download.Type, download.Data.ToArray());
                        }
                        return Ok(code, new byte[0]);
                    }
                case "U1":
                    {
                        int type = text[0] - '0';
                        if (this.IsProtected(UploadModeOffset) && !this.unlockedUpload)
                        {
                            return Ng(code, Protected);
                        }
                        if (type != 0 && type != 1)
                        {
                            return Ng(code, InvalidRequest);
                        }
                        byte[] data = type == 0 ? this.settings : this.tagList;
                        if (data == null)
                        {
                            return Ng(code, NoProgram);
                        }
                        this.unlockedUpload = true;
                        transfer[1] = new Transfer() { Type = type, Size = data.Length };
                        transfer[1].Data.Write(data, 0, data.Length);
                        return Ok(code, Encoding.ASCII.GetBytes(data.Length.ToString("D8")));
                    }
                case "U2":
                    {
                        Transfer upload = transfer[1];
                        int offset = int.Parse(text.Substring(1, 4)) * PacketSize;
                        if (upload == null || upload.Type != text[0] - '0' || offset > upload.Size)
                        {
                            return Ng(code, InvalidRequest);
                        }
                        int length = Math.Min(PacketSize, upload.Size - offset);
                        bool more = offset + length < upload.Size;
                        if (!more && upload.Type == 1)
                        {
                            // The tag list closes every transfer flow, and with it the unlock.
                            this.unlockedDownload = this.unlockedUpload = false;
                        }
                        return Ok(code, Encoding.ASCII.GetBytes(more ? "1" : "0").Concat(upload.Data.ToArray().Skip(offset).Take(length)).ToArray());
                    }
                case "RU":
                case "RN":
                    return Ok(code, this.MonitorAnswer(code == "RN"));
                case "R1":
                    // The reset is taken once a tag marked resettable (setting bit 1) in the
                    // stored tag list is held over the reader.
                    if (!this.ReadTagsFile().Any(tag => this.FindTag(tag[0]) >= 0 && (this.tagList[this.FindTag(tag[0])] & 2) != 0))
                    {
                        return Ng(code, ResetNotAccepted);
                    }
                    this.resetPending = true;
                    return Ok(code, Encoding.ASCII.GetBytes("00000"));
                case "R2":
                    if (!this.resetPending)
                    {
                        return Ng(code, ResetNotAccepted);
                    }
                    this.resetPending = false;
                    if (text.StartsWith("1"))
                    {
                        this.settings = this.tagList = null;
                        this.unlockedDownload = this.unlockedUpload = false;
                        this.Save("KWRC.rfr", null);
                        this.Save("KWRC.tag", null);
                    }
                    return Ok(code, new byte[0]);
                default:
                    return Ng(code, InvalidRequest);
            }
        }

        /// <summary>
        /// Keeps a downloaded file: settings, tag list (which ends the unlock) or firmware image
        /// (whose bytes 6 to 8 become the reported version).
        /// </summary>
        private void Store(int type, byte[] data)
        {
            if (type == 0)
            {
                this.settings = data;
                this.Save("KWRC.rfr", data);
            }
            else if (type == 1)
            {
                this.tagList = data;
                this.Save("KWRC.tag", data);
                this.unlockedDownload = this.unlockedUpload = false;
            }
            else
            {
                this.version = new[] { data[6], data[7], data[8] };
                this.Save("KW2D.bin", data);
            }
        }

        /// <summary>
        /// Monitor answer: the counter of reads, the last tag read (UID size, UID, card type) and
        /// its authority from the stored tag list (0 when not in it); with names, also the tag
        /// list's character code and the tag's two names.
        /// </summary>
        private byte[] MonitorAnswer(bool withNames)
        {
            string[] tag = this.Poll();
            string uid = tag == null ? string.Empty : tag[0];
            byte cardType = tag == null ? (byte)'0' : Convert.ToByte(tag[1], 16);
            int entry = this.FindTag(uid);
            int authority = entry < 0 ? 0 : this.tagList[entry + 19];
            List<byte> answer = new List<byte>(Encoding.ASCII.GetBytes(this.counter.ToString("X2") + (uid.Length / 2).ToString("X2") + uid.PadRight(20, '0')));
            answer.Add(cardType);
            answer.AddRange(Encoding.ASCII.GetBytes(authority.ToString("X2")));
            if (withNames)
            {
                answer.AddRange(Encoding.ASCII.GetBytes((this.tagList == null ? 0 : this.tagList[14]).ToString("X1")));
                answer.AddRange(entry < 0 ? new byte[18] : this.tagList.Skip(entry + 20).Take(18));
                answer.AddRange(new byte[2]);
                answer.AddRange(entry < 0 ? new byte[18] : this.tagList.Skip(entry + 38).Take(18));
                answer.AddRange(new byte[2 + 121]);
            }
            return answer.ToArray();
        }

        /// <summary>
        /// Re-reads the tags file. A tag that was not there at the last poll is a new read; each
        /// poll takes one new read, counts it, and reports the last read.
        /// </summary>
        private string[] Poll()
        {
            List<string[]> now = this.ReadTagsFile();
            foreach (string[] tag in now.Where(t => !this.present.Contains(t[0])))
            {
                this.newReads.Enqueue(tag);
            }
            this.present = new HashSet<string>(now.Select(t => t[0]));
            if (this.newReads.Count > 0)
            {
                this.lastRead = this.newReads.Dequeue();
                this.counter = (this.counter + 1) % 256;
            }
            return this.lastRead;
        }

        /// <summary>
        /// The tags in front of the reader now: UID and card type, from the tags file.
        /// </summary>
        private List<string[]> ReadTagsFile()
        {
            List<string[]> now = new List<string[]>();
            if (this.tagsPath != null && File.Exists(this.tagsPath))
            {
                foreach (string line in File.ReadAllLines(this.tagsPath))
                {
                    string[] parts = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length >= 2 && !parts[0].StartsWith("#"))
                    {
                        now.Add(new[] { parts[0].ToUpperInvariant(), parts[1] });
                    }
                }
            }
            return now;
        }

        /// <summary>
        /// Offset of the stored tag list entry with this UID (hex text), or -1.
        /// </summary>
        private int FindTag(string uid)
        {
            if (this.tagList == null || uid.Length == 0)
            {
                return -1;
            }
            int count = BitConverter.ToInt16(this.tagList, 32);
            for (int i = 0; i < count; i++)
            {
                int entry = TagHeaderSize + (i * TagSize);
                int size = this.tagList[entry + 1];
                if (string.Concat(this.tagList.Skip(entry + 2).Take(size).Select(b => b.ToString("X2"))) == uid)
                {
                    return entry;
                }
            }
            return -1;
        }

        /// <summary>
        /// Search answer: address, mask (from the stored settings), MAC, first port, reader type
        /// and name.
        /// </summary>
        private byte[] SearchAnswer()
        {
            byte[] mask = this.settings == null ? new byte[] { 255, 255, 255, 0 } : this.SettingsBytes(MaskOffset, 4);
            string head = string.Concat(IPAddress.Parse(this.ip).GetAddressBytes().Concat(mask).Select(b => b.ToString("X2"))) + this.mac + this.ports[0].ToString("D4") + "A";
            return Ok("SR", Encoding.ASCII.GetBytes(head).Concat(this.SettingsBytes(NameOffset, 20)).Concat(Encoding.ASCII.GetBytes("00000")).ToArray());
        }

        private bool IsProtected(int modeOffset)
        {
            return this.settings != null && this.settings[modeOffset] == 1;
        }

        private byte[] SettingsBytes(int offset, int length)
        {
            return this.settings == null ? new byte[length] : this.settings.Skip(offset).Take(length).ToArray();
        }

        private string VersionHex()
        {
            return string.Concat(this.version.Select(b => b.ToString("X2")));
        }

        private string VersionText()
        {
            return string.Join(".", this.version.Select(b => Convert.ToString(b, 16)));
        }

        private byte[] Load(string name)
        {
            string path = Path.Combine(this.stateDir, name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        private void Save(string name, byte[] data)
        {
            if (this.stateDir == null)
            {
                return;
            }
            string path = Path.Combine(this.stateDir, name);
            if (data == null)
            {
                File.Delete(path);
            }
            else
            {
                File.WriteAllBytes(path, data);
            }
        }

        private static byte[] Ok(string code, byte[] body)
        {
            return Frame(code, (byte)'1', body);
        }

        private static byte[] Ng(string code, int ngCode)
        {
            return Frame(code, (byte)'2', Encoding.ASCII.GetBytes(ngCode.ToString("X2")));
        }

        /// <summary>
        /// STX, code, total length (4 digits), '1' or '2', body, BCC (XOR of the bytes before it,
        /// 2 hex digits), CR.
        /// </summary>
        private static byte[] Frame(string code, byte status, byte[] body)
        {
            int size = 3 + 4 + 1 + body.Length + 3;
            byte[] frame = new byte[size];
            frame[0] = 0x02;
            Encoding.ASCII.GetBytes(code.PadRight(2).Substring(0, 2) + size.ToString("D4"), 0, 6, frame, 1);
            frame[7] = status;
            body.CopyTo(frame, 8);
            Encoding.ASCII.GetBytes(Bcc(frame, size - 3).ToString("X2"), 0, 2, frame, size - 3);
            frame[size - 1] = 0x0D;
            return frame;
        }

        private static bool IsFrameValid(byte[] frame)
        {
            return Encoding.ASCII.GetString(frame, frame.Length - 3, 2) == Bcc(frame, frame.Length - 3).ToString("X2");
        }

        private static byte Bcc(byte[] data, int count)
        {
            byte bcc = 0;
            for (int i = 0; i < count; i++)
            {
                bcc ^= data[i];
            }
            return bcc;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }
    }
}
