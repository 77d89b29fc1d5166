/*
 * Finds devices on the local network and keeps the shared state of the configurator window. A
 * search click broadcasts an empty request of BROADCAST_LEN bytes, and a background receive thread
 * parses each reply with ReadBroadCast. Only replies carrying the 0xaa55cc33 marker are appended
 * to LaraDevices, on the window's thread. BroadcastTimer then passes the collected list to the
 * search dialog and ends the search after a fixed number of ticks. The same class also holds the
 * packet masks, the status-text lookup and the layouts of the station, settings and
 * firmware-update records.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;




namespace LARA_Configurator
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The constructor gives this client a reference back to the form.
        /// </summary>
        Communication TCPComm = new Communication();
        language jazyky = new language();
        /// <summary>
        /// Settings strings are at most this long; the char[17] buffers in Nastaveni_Str are one
        /// longer.
        /// </summary>
        private const int MAX_SETTINGS_STRING = 16;

        /// <summary>
        /// Sets the first dimension of every per-station array in Stations_Str.
        /// </summary>
        private const int MAX_STATIONS = 40;
        private const int MAX_LEN_STAT_NAME = 12;   //12 
        private const int MAX_LEN_STAT_FILE_NAME = 20;

        private UdpClient client_ref;
        /// <summary>
        /// Reply count and new-reply flag for a search. The receive callback sets them and
        /// BroadcastTimer_Tick reads them. Both run on the window's thread, so they need no
        /// locking.
        /// </summary>
        public int RxCount = 0;
        public int RxIsNew = 0;

        private byte[] FwBuffer;
        private int BroadcastTimeout;
        private UInt32 FWver;
        private UInt16 HWver;
        private UInt16 LARA_ONLINE;
        private UInt32 ADRESA;
        private UInt16 HelpStatus = 0;
        private UInt16 HelpLogin = 0;
        private byte MyID1;

        int vysledek;
        byte s;
        UInt32 STOP_WARGNING = 0;

        byte StationEditMode = 0;

        public int verzeA = 1;
        public int verzeB = 2;
        public int verzeC = 1;

        Form4 form4ref;

        public Form1()
        {
            InitializeComponent();
            // Fixed-size buffer of 600002 bytes, allocated once per window.
            FwBuffer = new byte[600002];
            STATIONS = new Stations_Str();
            // Must follow InitializeComponent so that the communication object sees a form whose
            // controls already exist.
            TCPComm.MainForm = this;
        }

        /// <summary>
        /// One row per message and one column per language, four columns in each row.
        /// </summary>
        public string[,] Jazyky = {     
                                      { "Program nenalezl zařízení LARA" , "Nerasti LARA ierīces", "Programmet har inte funnit LARA enheten", "Mio aplikacio ne trovis LARA-n" },
                                       { "Program nenalezl zařízení LARA" , "Nerasti LARA ierīces", "Programmet har inte funnit LARA enheten", "Mio aplikacio ne trovis LARA-n" },
                                       { "Zařízení nenalezeno, resetujeme síť" , "Ierīce netika atrasta, atiestatam tīklu", "Enhet inte funnits, startar om nätverket", "Mi devas rekomenci la reton. Nun mi faras tion." },
                                       { "Zařízení nenalezeno, kontaktujte admina" , "Ierīce netika atrasta, sazinieties ar administratoru", "Enhet inte funnits, kontakta administratören", "Administranto, se bonvolu?" },
                                       { "Firmware je aktualní ver.:" , "Programmaparatūra ir tekoša ver.:", "Programvara uppdaterad ver.", "Programaro ĝisdatigita al versio" },
                                       { "Firmware je zabezpečený heslem" , "Programmaparatūra ir nodrošināta ar paroli", "Mjukvara skyddad med lösenord", "Programaro sauĝita per pasvorto" },
                                       { "Došlo k chybě načítání konfigurace", "Radās kļūda, kas ielādē konfigurāciju", "Fel som laddar konfigurationen", "Eraro dum konfigura laŭsmenta" },
                                       { "Heslo pro FW" , "Pagari paroli" , "Lösenord för FW", "Pasvortu por fortiga"},
                                       { "Staniceka existuje, prejmenovat?" , "Postenī pastāv, pārdēvēt?" , "Stationen finns, byta namn?", "Stacio ekzistas, renomigi al?" },
                                       { "Nedostatek pameti" , "Trūkstošā atmiņa?" ,"Brist på minne?", "Mankas memoro?" },
                                       { "Chyba nastaveni COM, COM zprava nedorazila, zkontroluj CRC mismatch" , "Kļūdaina nastading" ,"", "Kļūdaina nastading" },
                                     };

        /// <summary>
        /// Both masks are 16 bytes long and repeat over longer data. The firmware-file mask is kept
        /// apart from the packet mask.
        /// </summary>
        byte[] XOR_mask_FW = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        byte[] XOR_mask = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        
        public System.Byte[] P_IP = new System.Byte[4];
        public System.Byte[] P_Mask = new System.Byte[4];
        public System.Byte[] P_Gateway = new System.Byte[4];

        private AktualizaceFW_Str AKTUALIZACE;
        /// <summary>
        /// Holds the firmware-update state: sizes and CRC both as computed and as read from the
        /// file, the packet split, and the update status.
        /// </summary>
        public struct AktualizaceFW_Str
        {
            public ushort Silent;
            public uint SizeOfFW;
            public uint SizeOfFWfromFile;
            public uint PacketLen;
            public ushort NumOfPackets;
            public UInt16 CRC;
            public ushort CRCfromFile;
            public byte Status;
            public bool UpdateEnabled;
        }

        private Stations_Str STATIONS;
        /// <summary>
        /// Name and file texts are kept twice: as flat byte arrays whose sizes the trailing
        /// comments give, and as per-station char tables. Each char-table row is one char longer
        /// than the maximum length.
        /// </summary>
        public class Stations_Str
        {
            public byte Count;
            public byte Activ_Station;
            public byte[] Stations_Name;    // [ MAX_STATIONS * MAX_LEN_STAT_NAME ];
            public byte[] Stations_File;    // [ MAX_STATIONS * MAX_LEN_STAT_FILE_NAME ]; 
            public byte[] Station_Urls; //     [ MAX_STATIONS * MAX_LEN_STAT_FILE_NAME ]; 
            public UInt16[] List_Stat;  //     [MAX_STATIONS];

            public char[,] StatName = new char[MAX_STATIONS, MAX_LEN_STAT_NAME + 1];
            public char[,] FileName = new char[MAX_STATIONS, MAX_LEN_STAT_FILE_NAME + 1];
            public byte[,] IP = new byte[MAX_STATIONS, 4];
            public UInt16[] Port = new UInt16[MAX_STATIONS];
        }

        /// <summary>
        /// The device settings as the load and save config packets carry them.
        /// </summary>
        public class Nastaveni_Str
        {
            public byte Controll_Bit_01;
            public byte Controll_Bit_02;
            public byte Keylock_bits;
            public byte IR_lock_bits;
            /// <summary>
            /// Each text field is MAX_SETTINGS_STRING + 1 chars long.
            /// </summary>
            public char[] login_adm = new char[17];
            public char[] password_adm = new char[17];
            public char[] login = new char[17];
            public char[] password = new char[17];
            public char[] audio_zone_name = new char[17];
            public byte[] IP = new byte[4];
            public byte[] Mask = new byte[4];
            public byte[] Gateway = new byte[4];
            public byte[] IP_slim_server = new byte[4];
            public byte[] SNTP_IP = new byte[4];
            public byte[] HELIOS_IP = new byte[4];
            public UInt16 Port;
            public sbyte UTC;
        }

        /// <summary>
        /// Emptied by each search and grown by one element for every accepted reply.
        /// </summary>
        public BroadCastTest_Str[] LaraDevices;
        public struct BroadCastTest_Str
        {
            public UInt32 ADRESA;
            public UInt32 FWver; //Verze Prog.
            public UInt16 HWver; //Verze HW
            public UInt16 LARA_ONLINE;  //je online
            public UInt32 LARA_WIFI_DISCOVER;
            /// <summary>
            /// The receive thread rejects any reply whose Ano field is not exactly this value.
            /// </summary>
            public UInt32 Ano; //Ano = 0xaa55cc33
            public byte[] IP;   //4B
            public byte[] Mask; //4B
            public byte[] Gateway;  //4B
            //5 x UInt32 = 20B
            //MAX_SETTINGS_STRING = 16B
            public byte MyID1;  //8+20+16 = 44B
            public UInt32 CRC_private;  //48B

            public byte[] Local_Zone;   //24 B
            public byte[] Intrf_Name;   //4B
            public byte HourFormat;  //od verze 1.4.3, zde bude 24

            public UInt32 Index_Ver_SW; //fw verze 1.4.2 zde bude index
            public UInt32 MyCode;       //fw verze 1.4.2 a vyssi, zde bude smazaný private key
            public byte[] MAC;  //6B
        }

        /// <summary>
        /// Message n of the status texts in the current language.
        /// </summary>
        private string FillText(int n)
        {
            // Maps a message number to its per-language array and returns the entry for
            // jazyky.ActualLanguage. For example, 12 yields NOT_CONNECTED in the current language.
            // Numbers not listed, such as 0 or 13-27 except those shown, return an empty string
            // instead of throwing.
            string[] text;
            switch (n)
            {
                case 10: text = jazyky.STATUS; break;
                case 11: text = jazyky.CONNECTED; break;
                case 12: text = jazyky.NOT_CONNECTED; break;
                case 13: text = jazyky.FW_VERSION; break;
                case 14: text = jazyky.HW_VERSION; break;
                case 28: text = jazyky.SUCCESSFUL; break;
                case 29: text = jazyky.UNSUCCESSFUL; break;
                case 57: text = jazyky.ERROR; break;
                case 59: text = jazyky.INVALID_IP; break;
                case 64: text = jazyky.EMPTY_LOGIN; break;
                case 65: text = jazyky.EMPTY_PASSWORD; break;
                case 66: text = jazyky.PASSWORDS_DIFFER; break;
                case 67: text = jazyky.INVALID_MASK; break;
                case 69: text = jazyky.COMMUNICATING; break;
                case 70: text = jazyky.INVALID_REPLY; break;
                case 72: text = jazyky.CONNECTION_ERROR; break;
                case 73: text = jazyky.FW_NOT_SUPPORTED; break;
                case 74: text = jazyky.STATE_CONNECTED; break;
                case 75: text = jazyky.OPERATION_FAILED; break;
                case 78: text = jazyky.WRONG_LOGIN; break;
                case 82: text = jazyky.ALL_DONE; break;
                case 84: text = jazyky.SUCCESFULLY_LOADED; break;
                case 85: text = jazyky.REALLY_SAVE; break;
                case 86: text = jazyky.WARNING; break;
                case 92: text = jazyky.LOGIN; break;
                case 93: text = jazyky.INVALID_GATEWAY; break;
                default: return "";
            }
            return text[jazyky.ActualLanguage];
        }

        /// <summary>
        /// Packet obfuscation: the first len bytes XORed with XOR_mask. DECODE undoes it.
        /// </summary>
        public void CODE(byte[] data, int len)
        {
            // The mask index wraps every 16 bytes, so byte 17 is combined with mask byte 1. len
            // must not exceed data.Length, or the loop throws.
            for (int i = 0; i < len; i++) data[i] ^= XOR_mask[i % XOR_mask.Length];
        }

        public void DECODE(byte[] data, int len)
        {
            // XOR applied twice restores the input, so decoding reuses the encoder.
            CODE(data, len);
        }

        private void DECODE_file(byte[] data, int len)
        {
            // Same wrapping scheme as CODE, but it uses the firmware-file mask.
            for (int i = 0; i < len; i++) data[i] ^= XOR_mask_FW[i % XOR_mask_FW.Length];
        }

        /// <summary>
        /// Bytes of a search reply: the BroadCastTest_Str fields in their declared order.
        /// </summary>
        private const int BROADCAST_LEN = 80;

        private static BroadCastTest_Str ReadBroadCast(byte[] data)
        {
            // BinaryReader reads multi-byte fields little-endian and in declared order; the sizes
            // add up to 80 bytes. A shorter datagram makes a read throw EndOfStreamException,
            // which the receive loop catches and ignores.
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            BroadCastTest_Str dev = new BroadCastTest_Str();
            dev.ADRESA = r.ReadUInt32();
            dev.FWver = r.ReadUInt32();
            dev.HWver = r.ReadUInt16();
            dev.LARA_ONLINE = r.ReadUInt16();
            dev.LARA_WIFI_DISCOVER = r.ReadUInt32();
            dev.Ano = r.ReadUInt32();
            dev.IP = r.ReadBytes(4);
            dev.Mask = r.ReadBytes(4);
            dev.Gateway = r.ReadBytes(4);
            dev.MyID1 = r.ReadByte();
            dev.CRC_private = r.ReadUInt32();
            dev.Local_Zone = r.ReadBytes(24);
            dev.Intrf_Name = r.ReadBytes(4);
            dev.HourFormat = r.ReadByte();
            dev.Index_Ver_SW = r.ReadUInt32();
            dev.MyCode = r.ReadUInt32();
            dev.MAC = r.ReadBytes(6);
            return dev;
        }

        /// <summary>
        /// Receives the devices' answers to the search for as long as the window lives; each
        /// answer is added to LaraDevices on the window's thread.
        /// </summary>
        private void StartUDPReceive()
        {
            // Port 0 lets the system pick a free local port. The search request is sent from this
            // same socket, so replies come back to it.
            client_ref = new UdpClient(0);
            client_ref.EnableBroadcast = true;

            Thread prijem = new Thread(() =>
            {
                IPEndPoint odesilatel = new IPEndPoint(IPAddress.Any, 0);
                // IsDisposed is checked only between datagrams, because Receive blocks until one
                // arrives.
                while (!IsDisposed)
                {
                    try
                    {
                        // odesilatel is overwritten with each sender's endpoint, but only the
                        // payload is used.
                        BroadCastTest_Str dev = ReadBroadCast(client_ref.Receive(ref odesilatel));
                        if (dev.Ano == 0xaa55cc33)
                        {
                            // The list is changed on the window's thread so that the timer and the
                            // dialog never see a half-updated array.
                            BeginInvoke((Action)(() =>
                            {
                                // The array grows by exactly one element per reply. A device that
                                // answers twice is therefore added twice.
                                Array.Resize(ref LaraDevices, RxCount + 1);
                                LaraDevices[RxCount++] = dev;
                                RxIsNew = 1;
                            }));
                        }
                    }
                    catch { }
                }
            });
            prijem.IsBackground = true;
            prijem.Start();
        }

        private void vyhledat_Click(object sender, EventArgs e)
        {
            // The list, count and flag are reset before sending, so replies to earlier searches
            // are not mixed in. Late replies from a previous search can still arrive, though.
            LaraDevices = new BroadCastTest_Str[0];
            RxCount = 0;
            RxIsNew = 0;
            form4ref = new Form4(jazyky, TextBox_IP);

            // The target address comes from the BroadcastAddress entry in the application
            // settings. Port 61695 is fixed.
            IPAddress broadcast = IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"]);
            client_ref.Send(new byte[BROADCAST_LEN], BROADCAST_LEN, new IPEndPoint(broadcast, 61695));
            // Together with the 2000 ms timer interval, a value of 2 gives two ticks: 2→1, then
            // 1→0, which ends the search after about 4 s.
            BroadcastTimeout = 2;
            BroadcastTimer.Start();

            // ShowDialog blocks here but keeps processing messages, so timer ticks and BeginInvoke
            // callbacks keep running while the dialog is open.
            form4ref.ShowDialog(this);
            // Stops the timer in case the dialog was closed before the timeout. Otherwise a later
            // tick would use the disposed form4ref.
            BroadcastTimer.Stop();
            form4ref.Dispose();
        }

        private void BroadcastTimer_Tick(object sender, EventArgs e)
        {
            if (RxIsNew == 1)
            {
                RxIsNew = 0;
                // Passes the whole list and count each time, not only the newest reply.
                form4ref.AddDevices(LaraDevices, RxCount);
            }
            BroadcastTimeout--;
            // Using <= rather than == makes the search end even if the counter starts at 0 or
            // below.
            if (BroadcastTimeout <= 0)
            {
                BroadcastTimer.Stop();
                form4ref.SearchCompleted();
            }
        }

    }
}
