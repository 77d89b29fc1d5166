// STAND-IN: this is not a LARA device nor its firmware. It is a small program of our own that
// plays one device on this machine so that LARA Configurator can be run and tested without the
// hardware. It answers the configurator's TCP packets on port 61695 the way the configurator's
// parsing code reads them, keeps the settings and the 40 station slots that it is sent in
// memory, checks the admin login and password that every packet carries, prints each
// remote-control command, settings save and firmware upload, and answers the UDP device search.
//
// mono LaraDevice.exe [IP] [--password P] [--fw a.b.c] [--hw 1|2] [--name NAME] [--mac 00:11:22:33:44:55]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LaraDevice
{
    public class Device
    {
        public const int Port = 61695;
        private const int CONFIG_LEN = 116;     // settings as the load reply carries them from byte 11
        private const int SLOT_LEN = 40;        // one station: name 13, file 21, IP 4, port 2
        private const int PAGE = 20;            // stations in one page packet

        // The same obfuscation as the configurator's CODE/DECODE, with the same mask.
        private static readonly byte[] XOR_mask = new byte[16];

        private readonly IPAddress ip;
        private readonly int fwVer;             // a*10000 + b*1000 + c, as the configurator reads it
        private readonly byte hwVer = 1;
        private readonly byte[] mac = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x01 };
        private readonly byte[] config = new byte[CONFIG_LEN];
        private readonly byte[] stations = new byte[40 * SLOT_LEN];
        private byte stationCount;
        private byte[] image;
        private TcpListener listener;
        private UdpClient udp;

        /// <summary>Where the device prints what it gets.</summary>
        public TextWriter Log = Console.Out;

        public Device(params string[] args)
        {
            string address = "127.0.0.1", password = "PASSWORD", name = "LARA", fw = "1.2.1";
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--password": password = args[++i]; break;
                    case "--fw": fw = args[++i]; break;
                    case "--hw": hwVer = byte.Parse(args[++i]); break;
                    case "--name": name = args[++i]; break;
                    case "--mac": mac = args[++i].Split(':', '-').Select(x => Convert.ToByte(x, 16)).ToArray(); break;
                    default: address = args[i]; break;
                }
            }
            ip = IPAddress.Parse(address);
            int[] v = fw.Split('.').Select(int.Parse).ToArray();
            fwVer = v[0] * 10000 + v[1] * 1000 + v[2];

            // Plain defaults: admin "admin", user "user", DHCP, this device's address, UTC + 01:00.
            Put(config, 2, "admin", 17);
            Put(config, 19, password, 17);
            Put(config, 36, "user", 17);
            Put(config, 53, "user", 17);
            ip.GetAddressBytes().CopyTo(config, 70);
            new byte[] { 255, 0, 0, 0 }.CopyTo(config, 74);
            Put(config, 90, name, 17);
            config[111] = 2;
        }

        public static void Main(string[] args)
        {
            Device device = new Device(args);
            device.Start();
            Console.WriteLine("LARA device stand-in on " + device.ip + ":" + Port + " (TCP) and the search on UDP " + Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener = new TcpListener(ip, Port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, Port));
            Run(AcceptLoop);
            Run(SearchLoop);
        }

        public void Stop()
        {
            listener.Stop();
            udp.Close();
        }

        private static void Run(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        private static void Put(byte[] data, int offset, string text, int width)
        {
            byte[] b = Encoding.GetEncoding(1250).GetBytes(text);
            Array.Clear(data, offset, width);
            Array.Copy(b, 0, data, offset, Math.Min(b.Length, width));
        }

        private static void Code(byte[] data, int len)
        {
            for (int i = 0; i < len; i++) data[i] ^= XOR_mask[i % XOR_mask.Length];
        }

        private static UInt16 Word(byte[] p, int i)
        {
            return (UInt16)((p[i] << 8) | p[i + 1]);
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Run(() => Serve(client));
                }
            }
            catch (Exception) { }  // stopped
        }

        /// <summary>Answers the packets of one connection until the configurator closes it.</summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 5000;
                try
                {
                    byte[] head;
                    while ((head = Read(stream, 10)) != null)
                    {
                        byte[] plain = (byte[])head.Clone();
                        Code(plain, 10);
                        int len = PacketLength(plain);
                        if (len == 0) return;
                        byte[] rest = Read(stream, len - 10);
                        if (rest == null) return;
                        byte[] packet = head.Concat(rest).ToArray();
                        Code(packet, len - 2);

                        byte[] reply = Answer(packet);
                        Code(reply, reply.Length);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        private static byte[] Read(NetworkStream stream, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0, n; got < count; got += n)
            {
                n = stream.Read(data, got, count - got);
                if (n == 0) return null;
            }
            return data;
        }

        /// <summary>The length of each packet that the configurator sends, by its type and command.</summary>
        private static int PacketLength(byte[] p)
        {
            if (p[0] != 0xFF || p[1] != 0xFA || p[2] != 0xFA || p[3] != 0xFF) return 0;
            if (p[7] == 0x80) return 11;                        // test packet
            switch (p[9])
            {
                case 0x00: return 51;                           // remote control
                case 0x02: return 45;                           // load config
                case 0x04: return 166;                          // save config
                case 0x06: case 0x0C: return 47;                // load stations, page 0 and 1
                case 0x08: return 1002;                         // save stations
                case 0x0A: return 572;                          // firmware
                default: return 0;
            }
        }

        private byte[] Answer(byte[] p)
        {
            byte[] r;
            if (p[7] == 0x80)
            {
                r = Reply(p, 15, 0x01, 0x00, 0x03);
                r[11] = (byte)(fwVer >> 16);
                r[12] = (byte)(fwVer >> 8);
                r[13] = (byte)fwVer;
                r[14] = hwVer;
                return r;
            }

            lock (config)
            {
                bool login = p.Skip(11).Take(34).SequenceEqual(config.Skip(2).Take(34));
                byte wrong = (byte)(login ? 0 : 1);
                switch (p[9])
                {
                    case 0x00:
                        if (!login) return Reply(p, 11, 0xC1, 0x00, 1);
                        Log.WriteLine("remote control: " + p[45] + " " + CommandName(p[45]));
                        return Reply(p, 11, 0xC1, 0x01, 0);
                    case 0x02:
                        r = Reply(p, 11 + CONFIG_LEN, 0xC1, 0x03, wrong);
                        if (login) config.CopyTo(r, 11);
                        return r;
                    case 0x04:
                        if (login)
                        {
                            Array.Copy(p, 45, config, 0, CONFIG_LEN);
                            Log.WriteLine("settings saved: device name " + Encoding.GetEncoding(1250).GetString(config, 90, 17).TrimEnd('\0'));
                        }
                        return Reply(p, 11, 0xC1, 0x05, wrong);
                    case 0x06:
                    case 0x0C:
                        int page = (p[9] == 0x06) ? 0 : 1;
                        r = Reply(p, 13 + PAGE * SLOT_LEN, 0xC1, 0x07, wrong);
                        r[11] = (byte)page;
                        r[12] = stationCount;
                        Array.Copy(stations, page * PAGE * SLOT_LEN, r, 13, PAGE * SLOT_LEN);
                        return r;
                    case 0x08:
                        if (login)
                        {
                            stationCount = p[46];
                            Array.Copy(p, 47, stations, p[45] * PAGE * SLOT_LEN, PAGE * SLOT_LEN);
                            Log.WriteLine("stations saved: page " + p[45] + ", " + stationCount + " stations");
                        }
                        return Reply(p, 11, 0xC1, 0x09, wrong);
                    default:
                        return Reply(p, 11, 0xC1, 0x0B, login ? Firmware(p) : wrong);
                }
            }
        }

        /// <summary>
        /// Takes one firmware packet into the image; after the last one it checks the image's
        /// CRC. 0 acknowledged, 2 a wrong CRC.
        /// </summary>
        private byte Firmware(byte[] p)
        {
            int packet = Word(p, 45), count = Word(p, 47), len = Word(p, 56);
            int size = (p[49] << 24) | (p[50] << 16) | (p[51] << 8) | p[52];
            if (packet == 1) image = new byte[size];
            Array.Copy(p, 58, image, (packet - 1) * 512, len);
            if (packet < count) return 0;

            // The configurator's CRC_check: bits least significant first into a register that
            // starts at 1, shifted left, XORed with 4227 when its top bit was set.
            UInt16 crc = 1;
            foreach (byte b in image)
            {
                for (int j = 0; j < 8; j++)
                {
                    bool top = (crc & 0x8000) != 0;
                    crc = (UInt16)((crc << 1) | ((b >> j) & 1));
                    if (top) crc ^= 4227;
                }
            }
            bool match = crc == Word(p, 53);
            Log.WriteLine("firmware: size " + size + ", CRC " + Word(p, 53) + ", computed " + crc + (match ? ", match" : ", mismatch") + ", silent " + p[55]);
            return (byte)(match ? 0 : 2);
        }

        private static string CommandName(byte command)
        {
            switch (command)
            {
                case 3: return "PLAY";
                case 4: return "STOP";
                case 6: return "VOL+";
                case 7: return "VOL-";
                case 9: return "MUTE";
                case 10: return "NEXT";
                case 11: return "PREVIOUS";
                default: return "?";
            }
        }

        private static byte[] Reply(byte[] p, int len, byte b8, byte b9, byte b10)
        {
            byte[] r = new byte[len];
            r[0] = 0xFF;
            r[1] = 0xFA;
            r[2] = 0xFA;
            r[3] = 0xFF;
            r[4] = p[4];
            r[5] = p[5];
            r[6] = (byte)len;
            r[8] = b8;
            r[9] = b9;
            r[10] = b10;
            return r;
        }

        /// <summary>
        /// Answers each search datagram, to the address that sent it, with this device's record:
        /// the configurator's BroadCastTest_Str fields in their order, little-endian.
        /// </summary>
        private void SearchLoop()
        {
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] question;
                try
                {
                    question = udp.Receive(ref sender);
                }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                if (question.Length != 80 || BitConverter.ToUInt32(question, 16) == 0xaa55cc33) continue;

                MemoryStream record = new MemoryStream();
                BinaryWriter w = new BinaryWriter(record);
                lock (config)
                {
                    w.Write((UInt32)0);                 // ADRESA
                    w.Write((UInt32)fwVer);
                    w.Write((UInt16)hwVer);
                    w.Write((UInt16)1);                 // LARA_ONLINE
                    w.Write((UInt32)0);                 // LARA_WIFI_DISCOVER
                    w.Write(0xaa55cc33);                // Ano
                    w.Write(ip.GetAddressBytes());
                    w.Write(config, 74, 4);             // Mask
                    w.Write(config, 78, 4);             // Gateway
                    w.Write((byte)0);                   // MyID1
                    w.Write((UInt32)0);                 // CRC_private
                    w.Write(config, 90, 17);            // Local_Zone: the device name
                    w.Write(new byte[7 + 4]);           // its last 7 bytes, Intrf_Name
                    w.Write((byte)24);                  // HourFormat
                    w.Write((UInt32)0);                 // Index_Ver_SW
                    w.Write((UInt32)0);                 // MyCode
                    w.Write(mac);
                }
                try
                {
                    udp.Send(record.ToArray(), (int)record.Length, sender);
                }
                catch (SocketException) { }
            }
        }
    }
}
