using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;




namespace LARA_Configurator
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        Communication TCPComm = new Communication();
        Komunikace komunikace = new Komunikace();
        language jazyky = new language();
        private const int MAX_SETTINGS_STRING = 16;

        /// <summary>
        /// Capacity of the station list. The flat arrays in Stations_Str hold 40 × 12 = 480 name
        /// bytes and 40 × 20 = 800 file-name bytes.
        /// </summary>
        private const int MAX_STATIONS = 40;
        private const int MAX_LEN_STAT_NAME = 12;   //12 
        private const int MAX_LEN_STAT_FILE_NAME = 20;

        private UdpClient client_ref;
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

        public int verzeA = 0;
        public int verzeB = 0;
        public int verzeC = 0;

        Form4 form4ref;

        /// <summary>
        /// Rows are messages and columns are the four languages. Every row needs all four columns
        /// so a language index is valid for every message.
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
                                       { "Staniceka existuje, prejmenovat?" , "Postenī pastāv, pārdēvēt?" , "Postenī pastāv, pārdēvēt?", "Stacio ekzistas, renomigi al?" },
                                       { "Nedostatek pameti" , "Trūkstošā atmiņa?" ,"Brist på minne?", "Mankas memoro?" },
                                       { "Chyba nastaveni COM, COM zprava nedorazila, zkontroluj CRC mismatch" , "Kļūdaina nastading" ,"", "Kļūdaina nastading" },
                                     };

        byte[] XOR_mask_FW = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        byte[] XOR_mask = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        
        /// <summary>
        /// Four bytes each, one per IPv4 octet.
        /// </summary>
        public System.Byte[] P_IP = new System.Byte[4];
        public System.Byte[] P_Mask = new System.Byte[4];
        public System.Byte[] P_Gateway = new System.Byte[4];

        private AktualizaceFW_Str AKTUALIZACE;
        public struct AktualizaceFW_Str
        {
            public ushort Silent;
        }

        private Stations_Str STATIONS;
        /// <summary>
        /// Each name, file and URL array is one flat buffer with fixed-width slots. Slot i of
        /// Stations_Name starts at i * MAX_LEN_STAT_NAME, so station 3 starts at byte 36.
        /// </summary>
        public struct Stations_Str
        {
            public byte Stations_Count;
            public byte Activ_Station;
            public byte[] Stations_Name;    // [ MAX_STATIONS * MAX_LEN_STAT_NAME ];
            public byte[] Stations_File;    // [ MAX_STATIONS * MAX_LEN_STAT_FILE_NAME ]; 
            /// <summary>
            /// Uses the file-name width, so each URL slot is 20 bytes.
            /// </summary>
            public byte[] Station_Urls; //     [ MAX_STATIONS * MAX_LEN_STAT_FILE_NAME ]; 
            /// <summary>
            /// One entry per station slot, up to MAX_STATIONS.
            /// </summary>
            public UInt16[] List_Stat;  //     [MAX_STATIONS];
        }

        public BroadCastTest_Str[] LaraDevices;
        /// <summary>
        /// The byte counts in the field comments assume this field order. Keep the order when
        /// adding or moving fields.
        /// </summary>
        public struct BroadCastTest_Str
        {
            public UInt32 ADRESA;
            public UInt32 FWver; //Verze Prog.
            public UInt16 HWver; //Verze HW
            public UInt16 LARA_ONLINE;  //je online
            public UInt32 LARA_WIFI_DISCOVER;
            public UInt32 Ano; //Ano = 0xaa55cc33
            /// <summary>
            /// IP, Mask and Gateway are 4 bytes each, 12 bytes together.
            /// </summary>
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
        }

    }
}
