/*
 * Exchanges settings and station-list packets with a device over TCP port 61695 and shows the
 * results in the form's controls. Each Send*Packet method opens a fresh socket to the address in
 * TextBox_IP, waits up to 300 ms to connect, and builds a request that starts with the FF FA FA FF
 * header and carries the login and password. It then passes the request through CODE, sends it,
 * reads one reply, passes that through DECODE and closes the socket. ProcessACK_LOAD parses a
 * settings reply into a Nastaveni_Str and hands it to FillSettings, while ProcessACK_LOAD2 parses
 * one page of stations into STATIONS, which StationList_SelectedIndexChanged shows one entry at a
 * time. Connection and reply failures call ELAN_Disconnected, while a rejected login only marks
 * the login boxes red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;

namespace LARA_Configurator
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shows the selected STATIONS entry in the edit boxes and sets which of the list buttons
        /// are enabled; STATIONS must already hold data, as filled by ProcessACK_LOAD2.
        /// </summary>
        private void StationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then every control is left as it
            // was.
            if (StationList.SelectedIndex >= 0)
            {
                TL2.Enabled = true;
                TL3.Enabled = true;

                // UP is enabled for every entry except the first one.
                if (StationList.SelectedIndex > 0) UP.Enabled = true;
                else UP.Enabled = false;

                // DOWN is enabled for every entry except the last one: with 3 items, index 2 gives
                // 2 < 2, which is false, so it is disabled.
                if (StationList.SelectedIndex < (StationList.Items.Count - 1)) DOWN.Enabled = true;
                else DOWN.Enabled = false;

                UInt16 i;
                char[] str_data = new char[21];
                byte[] dData = new byte[21];

                // jmeno stanice
                for (i = 0; i < 13; i++) dData[i] = (byte)STATIONS.StatName[StationList.SelectedIndex, i];
                // Each of the 13 name chars is cast to byte, which keeps only its low 8 bits, and
                // the bytes are then decoded as windows-1250 so that Czech letters come back as
                // the device stored them.
                StationNameBox.Text = System.Text.Encoding.GetEncoding("windows-1250").GetString(dData);

                // IP adresa
                StationUrlBox.Text = STATIONS.IP[StationList.SelectedIndex, 0].ToString() + "." +
                                     STATIONS.IP[StationList.SelectedIndex, 1].ToString() + "." +
                                     STATIONS.IP[StationList.SelectedIndex, 2].ToString() + "." +
                                     STATIONS.IP[StationList.SelectedIndex, 3].ToString();
                // Port
                StationPortBox.Text = STATIONS.Port[StationList.SelectedIndex].ToString();

                // jmeno souboru
                for (i = 0; i < 21; i++) str_data[i] = STATIONS.FileName[StationList.SelectedIndex, i];
                // The 21 file-name chars go straight into the string, with no windows-1250 step.
                StationFileBox.Text = new string(str_data);

            }
        }

        #region This part is about Processing network packets 

        /// <summary>
        /// Marks the device as online by setting LARA_ONLINE and HelpStatus to 1, and fills the
        /// status, firmware and hardware labels from FWver and HWver, so both values must be set
        /// before this is called.
        /// </summary>
        public void ELAN_Connected()
        {
            LARA_ONLINE = 1;
            HelpStatus = 1;
            
            Stav_label.Text = FillText(10) + " " + FillText(11);
            Stav_label.ForeColor = System.Drawing.Color.Green;
            // FWver packs three version parts in decimal: 12345 gives 12345/10000 = 1, (12345 -
            // 10000)/1000 = 2 and 12345 % 1000 = 345, so the text is "1.2.345". With "D3", 10005
            // becomes "1.0.005".
            FW_label.Text = FillText(13) + ": " + (FWver / 10000).ToString() + "." +
                                                 ((FWver - (FWver / 10000) * 10000) / 1000).ToString() + "." +
                                                 (FWver % 1000).ToString("D3");
            // groupBox8 is shown only when HWver is 0x02. For 0x01 and for any other value it is
            // hidden, and the version text comes from the jazyky table for the current language.
            if(HWver == 0x01) 
            {
                HW_label.Text = FillText(14) + ": " + jazyky.VERSION_A[jazyky.ActualLanguage];
                groupBox8.Visible = false;
            }
            else if(HWver == 0x02) 
            {
                HW_label.Text = FillText(14) + ": " + jazyky.VERSION_B[jazyky.ActualLanguage];
                groupBox8.Visible = true;
            }
            else 
            {
                HW_label.Text = FillText(14) + ": " + jazyky.UNKNOWN[jazyky.ActualLanguage];
                groupBox8.Visible = false;
            }
            Ulozit_button.Enabled = true;
        }

        /// <summary>
        /// Sets LARA_ONLINE and HelpStatus back to 0 and resets the status, login, firmware and
        /// hardware labels to dashes in black.
        /// </summary>
        public void ELAN_Disconnected()
        {
            LARA_ONLINE = 0;
            HelpStatus = 0;
            
            Stav_label.Text = FillText(10) + " " + FillText(12);
            Stav_label.ForeColor = System.Drawing.Color.Black;
            Prihlaseni_label.Text = FillText(92) + ": ------";
            Prihlaseni_label.ForeColor = System.Drawing.Color.Black;
            FW_label.Text = FillText(13) + ": -------";
            FW_label.ForeColor = System.Drawing.Color.Black;
            HW_label.Text = FillText(14) + ": -------";
            HW_label.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Returns 0 when the reply has the FF FA FA FF header and bytes 8 to 10 equal 01 00 03,
        /// and returns 1 otherwise. Bytes 4 to 7 are not examined.
        /// </summary>
        public byte ProcessACK(byte[] sdata)         
		{
			if((sdata[0] == 0xFF)&&(sdata[1] == 0xFA)&&(sdata[2] == 0xFA)&&(sdata[3] == 0xFF))
			{
				// The array must hold at least 11 bytes, or indexing throws.
				if((sdata[8] == 0x01)&&(sdata[9] == 0x00)&&(sdata[10] == 0x03))
				{
					return 0; // success
				}
				else
					return 1; // nesprávný token
			}
			else
				return 1; // nesprávný token
		}

		/// <summary>
		/// Copies a settings reply into Nastaveni and then into the form. It returns 0 only when
		/// the header matches and bytes 8 and 9 are C1 03. Byte 10 is not looked at here, because
		/// the caller checks it before calling.
		/// </summary>
		public byte ProcessACK_LOAD(byte[] sdata, Nastaveni_Str Nastaveni)         
		{
			if((sdata[0] == 0xFF)&&(sdata[1] == 0xFA)&&(sdata[2] == 0xFA)&&(sdata[3] == 0xFF))
			{
				if((sdata[8] == 0xC1)&&(sdata[9] == 0x03))
				{
					Nastaveni.Controll_Bit_01 = sdata[11]; // řídící byte 1
                    Nastaveni.Controll_Bit_02 = sdata[12]; // rídící byte 2

					// The four 17-byte text fields sit back to back at offsets 13, 30, 47 and 64.
					// Each byte becomes one char with no text decoding.
					for(byte i = 0; i < 17; i++)
						Nastaveni.login_adm[i] = (char)sdata[13+i]; // přihlašovací jméno
					for(byte i = 0; i < 17; i++)
						Nastaveni.password_adm[i] = (char)sdata[30+i]; // heslo

					for(byte i = 0; i < 17; i++)
						Nastaveni.login[i] = (char)sdata[47+i]; // přihlašovací jméno
					for(byte i = 0; i < 17; i++)
						Nastaveni.password[i] = (char)sdata[64+i]; // heslo

					// The IP, mask and gateway are also copied into the form fields P_IP, P_Mask
					// and P_Gateway, so they outlive this Nastaveni.
					for(byte i = 0; i < 4; i++)
					{
						Nastaveni.IP[i] = sdata[81+i]; // IP adresa
                        P_IP[i] = sdata[81 + i]; // adresa v poznámočku u DHCP nastavení
					}
                    for (byte i = 0; i < 4; i++)
                    {
                        Nastaveni.Mask[i] = sdata[85 + i]; // maska sítě
                        P_Mask[i] = sdata[85 + i]; // adresa v poznámočku u DHCP nastavení
                    }
                    for (byte i = 0; i < 4; i++)
                    {
                        Nastaveni.Gateway[i] = sdata[89 + i]; // brána sítě
                        P_Gateway[i] = sdata[89 + i]; // adresa v poznámočku u DHCP nastavení
                    }

					// The port is big-endian: bytes 0x1F and 0x90 give (0x1F << 8) | 0x90 = 8080.
					Nastaveni.Port = (UInt16)((sdata[93] << 8) | (sdata[94])); // port

					Nastaveni.Keylock_bits = sdata[95]; // Keylock
					Nastaveni.IR_lock_bits = sdata[96]; // IR locky

                    for (byte i = 0; i < 4; i++)
                    {
                        Nastaveni.IP_slim_server[i] = sdata[97 + i]; // IP adresa
                    }

                    for (byte i = 0; i < 17; i++)
                        Nastaveni.audio_zone_name[i] = (char)sdata[101 + i]; // jmeno zony

                    for (byte i = 0; i < 4; i++)
                    {
                        Nastaveni.SNTP_IP[i] = sdata[118 + i]; // SNTP
                    }
                    // The byte is read as signed, so 0xFE becomes -2, which FillSettings shows as
                    // "UTC - 01:00".
                    Nastaveni.UTC = (sbyte)sdata[122];                    // UTC korekce

                    for (byte i = 0; i < 4; i++)
                    {
                        Nastaveni.HELIOS_IP[i] = sdata[123 + i]; // HELIOS
                    }

					// FillSettings runs only after every field above is copied, so the form never
					// shows a half-filled record.
					FillSettings(Nastaveni); // vypln stranky v configu
				
 					return 0;
				}
				else return 1;
			}
			else return 1;
		}

        /// <summary>
        /// Copies one page of station records from a reply into Stations. It returns 0 when the
        /// header matches and bytes 8 and 9 are C1 07, and returns 1 otherwise.
        /// </summary>
        public byte ProcessACK_LOAD2(byte[] sdata, Stations_Str Stations)
		{
			if((sdata[0] == 0xFF)&&(sdata[1] == 0xFA)&&(sdata[2] == 0xFA)&&(sdata[3] == 0xFF))
			{
				if((sdata[8] == 0xC1)&&(sdata[9] == 0x07))
				{
					byte i;
					UInt16 a, x;
                    // Each record is 40 bytes of data (13 for the name, 21 for the file name, 4
                    // for the IP and 2 for the port), and records start ODPL bytes apart.
                    UInt16 ODPL = MAX_STATIONS;

					// Byte 11 selects the page: 0 fills the first MAX_LEN_STAT_FILE_NAME entries
					// and 1 fills the next ones.
					x = sdata[11];
                    // Count is taken from byte 12 before the page check, so it is updated for any
                    // page value.
                    Stations.Count = sdata[12];
					if(x == 0)
					{
						// zde je predhozeno
						for(a = 0; a < MAX_LEN_STAT_FILE_NAME; a++)
						{
							// jmeno
							for(i = 0; i < 13; i++)
								Stations.StatName[a, i] = (char)sdata[13 + i + ODPL*a];
							// jmeno souboru
                            for (i = 0; i < 21; i++)
								Stations.FileName[a, i] = (char)sdata[26 + i + ODPL*a];
							// IP adresa
                            for (i = 0; i < 4; i++)
								Stations.IP[a, i] = sdata[47 + i + ODPL*a];
							// port
							Stations.Port[a] = (UInt16)((sdata[51+ODPL*a] << 8) | (sdata[52+ODPL*a]));
						}
					}
					// For page 1, record a is stored at index a + MAX_LEN_STAT_FILE_NAME. Any page
					// value other than 0 or 1 copies no records but still returns 0.
					if(x == 1)
					{
						// zde je predhozeno
						for(a = 0; a < MAX_LEN_STAT_FILE_NAME; a++)
						{
							// jmeno
							for(i = 0; i < 13; i++)
								Stations.StatName[a+MAX_LEN_STAT_FILE_NAME, i] = (char)sdata[13 + i + ODPL*a];
							// jmeno souboru
                            for (i = 0; i < 21; i++)
								Stations.FileName[a+MAX_LEN_STAT_FILE_NAME, i] = (char)sdata[26 + i + ODPL*a];
							// IP adresa
                            for (i = 0; i < 4; i++)
								Stations.IP[a+MAX_LEN_STAT_FILE_NAME, i] = sdata[47 + i + ODPL*a];
							// port
							Stations.Port[a+MAX_LEN_STAT_FILE_NAME] = (UInt16)((sdata[51+ODPL*a] << 8) | (sdata[52+ODPL*a]));
						}
					}
					return 0;
				}
				else return 1;
			}
			else return 1;
		}

        #endregion

        /// <summary>
        /// Tests one bit: b = 0x0A with pos = 1 gives 0x0A &amp; 0x02 = 2, which is non-zero, so
        /// the result is true. With pos = 0 the result is false.
        /// </summary>
        bool check(byte b, int pos)
        {
            if ((b & (1 << pos)) == 0) return false; else return true;
        }

        /// <summary>
        /// Writes every Nastaveni field into its control: texts, dotted addresses, the time zone
        /// and the checkboxes driven by the control bytes.
        /// </summary>
        public void FillSettings(Nastaveni_Str Nastaveni)
        {
            byte[] iBytes = new byte[17];
            string iStr;

            // login
            iStr = new string(Nastaveni.login_adm);
            login_adm_set_textbox.Text = iStr;

            // heslo
            iStr = new string(Nastaveni.password_adm);
            password_adm_set_textbox.Text = iStr;
            // Each password fills both its box and its confirmation box, so the two start out
            // equal.
            password_adm_conf_set_textbox.Text = iStr;

            // login
            iStr = new string(Nastaveni.login);
            login_set_textbox.Text = iStr;

            // heslo
            iStr = new string(Nastaveni.password);
            password_set_textbox.Text = iStr;
            password_conf_set_textbox.Text = iStr;

            // Each address prints as four decimal bytes joined by dots, for example 192.168.1.10.
            IP_set_textbox.Text = Nastaveni.IP[0].ToString("D") + "." + Nastaveni.IP[1].ToString("D") + "." + Nastaveni.IP[2].ToString("D") + "." + Nastaveni.IP[3].ToString("D");

            mask_set_textbox.Text = Nastaveni.Mask[0].ToString("D") + "." + Nastaveni.Mask[1].ToString("D") + "." + Nastaveni.Mask[2].ToString("D") + "." + Nastaveni.Mask[3].ToString("D");

            gate_set_textbox.Text = Nastaveni.Gateway[0].ToString("D") + "." + Nastaveni.Gateway[1].ToString("D") + "." + Nastaveni.Gateway[2].ToString("D") + "." + Nastaveni.Gateway[3].ToString("D");

            ip_server_box.Text = Nastaveni.IP_slim_server[0].ToString("D") + "." + Nastaveni.IP_slim_server[1].ToString("D") + "." +
                                 Nastaveni.IP_slim_server[2].ToString("D") + "." + Nastaveni.IP_slim_server[3].ToString("D");

            for (Int32 ininc = 0; ininc < 17; ininc++)
                iBytes[ininc] = (byte)Nastaveni.audio_zone_name[ininc];
            // The zone name is cast back to bytes and decoded as windows-1250, in the same way as
            // station names.
            iStr = System.Text.Encoding.GetEncoding("windows-1250").GetString(iBytes);
            zone_name_box.Text = iStr;

            // UTC is counted in half-hour steps: 0x02 is +01:00, 0x09 is +04:30 and -21 is -10:30.
            // A value that is not listed leaves pasmo's selection unchanged.
            if (Nastaveni.UTC == 0x00) pasmo.SelectedItem = "UTC + 00:00";
            else if (Nastaveni.UTC == 0x02) pasmo.SelectedItem = "UTC + 01:00";
            else if (Nastaveni.UTC == 0x04) pasmo.SelectedItem = "UTC + 02:00";
            else if (Nastaveni.UTC == 0x06) pasmo.SelectedItem = "UTC + 03:00";
            else if (Nastaveni.UTC == 0x08) pasmo.SelectedItem = "UTC + 04:00";
            else if (Nastaveni.UTC == 0x09) pasmo.SelectedItem = "UTC + 04:30";
            else if (Nastaveni.UTC == 0x0A) pasmo.SelectedItem = "UTC + 05:00";
            else if (Nastaveni.UTC == 0x0B) pasmo.SelectedItem = "UTC + 05:30";
            else if (Nastaveni.UTC == 0x0C) pasmo.SelectedItem = "UTC + 06:00";
            else if (Nastaveni.UTC == 0x0D) pasmo.SelectedItem = "UTC + 06:30";
            else if (Nastaveni.UTC == 0x0E) pasmo.SelectedItem = "UTC + 07:00";
            else if (Nastaveni.UTC == 0x0F) pasmo.SelectedItem = "UTC + 07:30";
            else if (Nastaveni.UTC == 0x10) pasmo.SelectedItem = "UTC + 08:00";
            else if (Nastaveni.UTC == 0x12) pasmo.SelectedItem = "UTC + 09:00";
            else if (Nastaveni.UTC == 0x13) pasmo.SelectedItem = "UTC + 09:30";
            else if (Nastaveni.UTC == 0x14) pasmo.SelectedItem = "UTC + 10:00";
            else if (Nastaveni.UTC == 0x15) pasmo.SelectedItem = "UTC + 10:30";
            else if (Nastaveni.UTC == 0x16) pasmo.SelectedItem = "UTC + 11:00";
            else if (Nastaveni.UTC == 0x17) pasmo.SelectedItem = "UTC + 11:30";
            else if (Nastaveni.UTC == 0x18) pasmo.SelectedItem = "UTC + 12:00";
            else if (Nastaveni.UTC == 0x19) pasmo.SelectedItem = "UTC + 12:30";
            else if (Nastaveni.UTC == 0x1A) pasmo.SelectedItem = "UTC + 13:00";
            else if (Nastaveni.UTC == -2) pasmo.SelectedItem = "UTC - 01:00";
            else if (Nastaveni.UTC == -4) pasmo.SelectedItem = "UTC - 02:00";
            else if (Nastaveni.UTC == -6) pasmo.SelectedItem = "UTC - 03:00";
            else if (Nastaveni.UTC == -8) pasmo.SelectedItem = "UTC - 04:00";
            else if (Nastaveni.UTC == -10) pasmo.SelectedItem = "UTC - 05:00";
            else if (Nastaveni.UTC == -12) pasmo.SelectedItem = "UTC - 06:00";
            else if (Nastaveni.UTC == -14) pasmo.SelectedItem = "UTC - 07:00";
            else if (Nastaveni.UTC == -16) pasmo.SelectedItem = "UTC - 08:00";
            else if (Nastaveni.UTC == -18) pasmo.SelectedItem = "UTC - 09:00";
            else if (Nastaveni.UTC == -21) pasmo.SelectedItem = "UTC - 10:30";
            else if (Nastaveni.UTC == -22) pasmo.SelectedItem = "UTC - 11:00";
            else if (Nastaveni.UTC == -24) pasmo.SelectedItem = "UTC - 12:00";

            SNTP_IP_box.Text = Nastaveni.SNTP_IP[0].ToString("D") + "." + Nastaveni.SNTP_IP[1].ToString("D") + "." +
                               Nastaveni.SNTP_IP[2].ToString("D") + "." + Nastaveni.SNTP_IP[3].ToString("D");

            HELIOS_IP_box.Text = Nastaveni.HELIOS_IP[0].ToString("D") + "." + Nastaveni.HELIOS_IP[1].ToString("D") + "." +
                                 Nastaveni.HELIOS_IP[2].ToString("D") + "." + Nastaveni.HELIOS_IP[3].ToString("D");

            // Bits 0 to 3 of Controll_Bit_01 set slim_server_active, letnicas, intercom_active and
            // camera_active in that order.
            if (check(Nastaveni.Controll_Bit_01, 0)) slim_server_active.CheckState = CheckState.Checked;
            else slim_server_active.CheckState = CheckState.Unchecked;

            if (check(Nastaveni.Controll_Bit_01, 1)) letnicas.CheckState = CheckState.Checked;
            else letnicas.CheckState = CheckState.Unchecked;

            if (check(Nastaveni.Controll_Bit_01, 2)) intercom_active.CheckState = CheckState.Checked;
            else intercom_active.CheckState = CheckState.Unchecked;

            if (check(Nastaveni.Controll_Bit_01, 3)) camera_active.CheckState = CheckState.Checked;
            else camera_active.CheckState = CheckState.Unchecked;

            // Bit 3 of Controll_Bit_02 selects StaticIPButton. When the bit is clear, DHCP_button
            // is checked instead.
            if (check(Nastaveni.Controll_Bit_02, 3)) StaticIPButton.Checked = true;
            else DHCP_button.Checked = true;
        }

        #region This Part is about saving and loading functions

        // stationy ukladani
        private int SendSaveStationsPacket(int page)
        {
            // send packet to device and recive ack
            UInt16 i;
            // Sends one page (0 or 1) of STATIONS to the device and returns 0 only when the reply
            // reports it saved. Every other outcome returns 1.
            int n;
            byte TL = 17;
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // TextBox_IP must hold a parsable IPv4 address. IPAddress.Parse throws otherwise, and
            // the call sits outside every try block here.
            IAsyncResult result = sock.BeginConnect(IPAddress.Parse(TextBox_IP.Text), 61695, null, null);
            // WaitOne returns false if the connection has not completed within 300 ms. That is the
            // only connect check made.
            bool success = result.AsyncWaitHandle.WaitOne(300, true);
            byte[] _ACK;

            // The status text is set before the outcome is known and is replaced on each path
            // below.
            Status.Text = FillText(69);
            if (success) // if connected succesfuly
            {
                // The new array is all zeros, so unused login, password and record bytes go out as
                // zero.
                byte[] sData = new byte[1002];
                Random ran = new Random();

                sData[0] = 0xFF;                    // hdr <0xFF,0xFA,0xFA,0xFF>
                sData[1] = 0xFA;
                sData[2] = 0xFA;
                sData[3] = 0xFF;
                // Random.Next(255) yields 0 to 254.
                sData[4] = (byte)(ran.Next(255));   // random ID
                // MyID1 is post-incremented, so this packet gets the old value. As a byte field it
                // wraps from 255 to 0.
                sData[5] = MyID1++;                 // unikatni ID
                sData[6] = 0x82;                    // len
                // The binary string "10000001" parses to 129, which is 0x81.
                sData[7] = Convert.ToByte("10000001", 2);
                sData[8] = 0xC0;
                sData[9] = 0x08;
                // The value 17 goes into byte 10. The login starts at 11 and the password at 28,
                // which is 17 bytes further on.
                sData[10] = TL;

					// login
					for(i = 0; i < login_box.Text.ToCharArray().Length; i++)
						sData[11+i] = (byte)login_box.Text.ToCharArray()[i];
					// password
					for(i = 0; i < password_box.Text.ToCharArray().Length; i++)
						sData[28+i] = (byte)password_box.Text.ToCharArray()[i];

                    UInt16 ODPL = MAX_STATIONS;
					
					// The page goes in byte 45 and the count in byte 46, so records start at 47.
					// That is 34 bytes later than in the reply read by ProcessACK_LOAD2, because
					// the two 17-byte credential fields come first.
					sData[45] = (byte)(page);

					// number of buttons
					sData[46] = STATIONS.Count;

					// Any page other than 0 or 1 sends the header and credentials with all-zero
					// records.
					if(page == 0)
					{
						// predratovanej cyklus
						for(i = 0; i < MAX_LEN_STAT_FILE_NAME; i++)
						{
							// jmeno
							for(ushort j = 0; j < 13; j++)
								sData[47 + j + ODPL*i] = (byte)STATIONS.StatName[i, j];

							// jmeno souboru
                            for (ushort j = 0; j < 21; j++)
								sData[60 + j + ODPL*i] = (byte)(STATIONS.FileName[i, j]);

							// IP adresa
                            for (ushort j = 0; j < 4; j++)
								sData[81 + j + ODPL*i] = STATIONS.IP[i, j];

							// port
							sData[85 + ODPL*i] = (byte)(STATIONS.Port[i] >> 8);
							// The port is written high byte first, the reverse of how
							// ProcessACK_LOAD2 reads it: 8080 becomes 0x1F, then 0x90.
							sData[86 + ODPL*i] = (byte)(STATIONS.Port[i]);
						}
					}
					if(page == 1)
					{
						// predratovanej cyklus
						for(i = 0; i < MAX_LEN_STAT_FILE_NAME; i++)
						{
							// jmeno
							for(ushort j = 0; j < 13; j++)
								sData[47 + j + ODPL*i] = (byte)(STATIONS.StatName[i + MAX_LEN_STAT_FILE_NAME, j]);

							// jmeno souboru
                            for (ushort j = 0; j < 21; j++)
								sData[60 + j + ODPL*i] = (byte)(STATIONS.FileName[i + MAX_LEN_STAT_FILE_NAME, j]);

							// IP adresa
                            for (ushort j = 0; j < 4; j++)
								sData[81 + j + ODPL*i] = STATIONS.IP[i + MAX_LEN_STAT_FILE_NAME, j];

							// port
							sData[85 + ODPL*i] = (byte)(STATIONS.Port[i + MAX_LEN_STAT_FILE_NAME] >> 8);
							sData[86 + ODPL*i] = (byte)(STATIONS.Port[i + MAX_LEN_STAT_FILE_NAME]);
						}
					}

                try
                {
                    // CODE gets the buffer and a length two bytes short of its size. CODE must run
                    // before Send, since Send transmits the buffer as CODE leaves it.
                    CODE(sData, sData.Length - 2);
                    sock.SendTimeout = 300;
                    sock.Send(sData);
                    sock.ReceiveTimeout = 300;
                    // Only 20 reply bytes are read. Bytes past n stay zero from allocation, so a
                    // short reply fails the checks below.
                    _ACK = new byte[20];

                    n = sock.Receive(_ACK);
                    DECODE(_ACK, n);

                    if ((_ACK[0] == 0xFF) && (_ACK[1] == 0xFA) && (_ACK[2] == 0xFA) && (_ACK[3] == 0xFF))
                    {
                        // With header, byte 7 = 0 and command C1 09, byte 10 decides the result: 0
                        // continues to the shared close and return 0, and 1 is the login-rejected
                        // branch.
                        if ((_ACK[7] == 0x00) && (_ACK[8] == 0xC1) && (_ACK[9] == 0x09) && (_ACK[10] == 0x00)) // nahrano
                        {
                            Status.Text = "Nastavení uloženo...";
                            Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                            // HelpLogin is 1 after an accepted login and 2 after a rejected one,
                            // the same values the load methods set.
                            HelpLogin = 1;
                            login_box.BackColor = System.Drawing.SystemColors.Window;
                            password_box.BackColor = System.Drawing.SystemColors.Window;
                            Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                            Prihlaseni_label.ForeColor = System.Drawing.Color.Green;
                        }
                        else if ((_ACK[7] == 0x00) && (_ACK[8] == 0xC1) && (_ACK[9] == 0x09) && (_ACK[10] == 0x01)) // blbe jmeno nebo heslo
                        {
                            login_box.BackColor = System.Drawing.Color.LightCoral;
                            password_box.BackColor = System.Drawing.Color.LightCoral;
                            Prihlaseni_label.Text = FillText(92) + ": " + FillText(29);
                            HelpLogin = 2;
                            Prihlaseni_label.ForeColor = System.Drawing.Color.Red;
                            // The save path alone shows a message box on a rejected login, and it
                            // does not call ELAN_Disconnected.
                            MessageBox.Show(FillText(78), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            try
                            {
                                sock.Shutdown(SocketShutdown.Both);
                                sock.Close();
                            }
                            catch { }

                            return 1;
                        }
                        else
                        {
                            // Any other reply code is treated like a lost connection.
                            Status.Text = FillText(75);
                            ELAN_Disconnected();
                            try
                            {
                                sock.Shutdown(SocketShutdown.Both);
                                sock.Close();
                            }
                            catch { }

                            return 1;
                        }
                    }
                    else
                    {
                        Status.Text = FillText(75);
                        ELAN_Disconnected();
                        try
                        {
                            sock.Shutdown(SocketShutdown.Both);
                            sock.Close();
                        }
                        catch { }

                        return 1;
                    }
                }
                catch
                {
                    // Send and Receive throw SocketException when the 300 ms timeouts expire or
                    // the peer drops, and such exceptions land here.
                    Status.Text = FillText(75);
                    ELAN_Disconnected();
                    try
                    {
                        sock.Shutdown(SocketShutdown.Both);
                        sock.Close();
                    }
                    catch { }

                    return 1;
                }
            }
            else // if not connected succesfuly
            {
                // A socket that never connected is only closed, with no Shutdown.
                sock.Close();
                ELAN_Disconnected();
                Status.Text = FillText(75);
                return 1;
            }

            // Reached only by the saved branch; every other branch has already returned 1.
            try
            {
                sock.Shutdown(SocketShutdown.Both);
                sock.Close();
            }
            catch { }
            return 0;
        }

        // stationy nahrani
        private int SendLoadStationsPacket(int page)
        {
            // send packet to device and recive ack
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // This uses the same port and the same 300 ms connect wait as the save request.
            IAsyncResult result = sock.BeginConnect(IPAddress.Parse(TextBox_IP.Text), 61695, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(300, true);
            Status.Text = FillText(69);

            byte[] _ACK;
            // The 47-byte request holds the header, the value 17 and the two credential fields,
            // and nothing after byte 44 is filled.
            byte[] sData = new byte[47];
            Random ran = new Random();
            byte TL = 17;
            UInt16 i;

            if (success) // if connected succesfuly
            {
                sData[0] = 0xFF;                    // hdr <0xFF,0xFA,0xFA,0xFF>
                sData[1] = 0xFA;
                sData[2] = 0xFA;
                sData[3] = 0xFF;
                sData[4] = (byte)(ran.Next(255));   // random ID
                sData[5] = MyID1++;                 // unikatni ID
                sData[6] = 0x2D;                    // len
                sData[7] = Convert.ToByte("10000001", 2);
                sData[8] = 0xC0;
                // The command byte picks the page: 0x06 for page 0 and 0x0C for page 1. Any other
                // page leaves it 0.
                if (page == 0)
                    sData[9] = 0x06;
                if (page == 1)
                    sData[9] = 0x0C;
                sData[10] = TL;

                // login
                for (i = 0; i < login_box.Text.ToCharArray().Length; i++)
                    sData[11 + i] = (byte)login_box.Text.ToCharArray()[i];
                // password
                for (i = 0; i < password_box.Text.ToCharArray().Length; i++)
                    sData[28 + i] = (byte)password_box.Text.ToCharArray()[i];

                int n;

                try
                {
                    sock.SendTimeout = 300;
                    sock.ReceiveTimeout = 300;
                    CODE(sData, sData.Length - 2);
                    sock.Send(sData);

                    // One Receive returns whatever has arrived, up to 2100 bytes. Only those n
                    // bytes are decoded and parsed.
                    _ACK = new byte[2100];

                    n = sock.Receive(_ACK);
                    DECODE(_ACK, n);
                    // Byte 10 is checked before ProcessACK_LOAD2 checks the header, so a non-zero
                    // value is always taken as rejected credentials.
                    if (_ACK[10] == 0)
                    {
                        // When the parse fails the socket is closed, the device is marked
                        // disconnected and StationList is disabled.
                        if (ProcessACK_LOAD2(_ACK, STATIONS) == 0)
                        {
                            Status.Text = jazyky.SUCCESFULLY_LOADED[jazyky.ActualLanguage];
                            Nastaveni_tab.Enabled = true;
                            Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                            HelpLogin = 1;
                            Prihlaseni_label.ForeColor = System.Drawing.Color.Green;
                            // StationList is enabled only here, after a page has been parsed into
                            // STATIONS.
                            StationList.Enabled = true;
                        }
                        else
                        {
                            Status.Text = FillText(75);
                            ELAN_Disconnected();
                            StationList.Enabled = false;

                            try
                            {
                                sock.Shutdown(SocketShutdown.Both);
                                sock.Close();
                            }
                            catch { }

                            return 1;
                        }

                        // The red highlight from an earlier rejected login is cleared only after
                        // the data has parsed.
                        login_box.BackColor = System.Drawing.SystemColors.Window;
                        password_box.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        // Rejected credentials leave the connection state alone and mark only the
                        // login boxes and label.
                        login_box.BackColor = System.Drawing.Color.LightCoral;
                        password_box.BackColor = System.Drawing.Color.LightCoral;
                        Prihlaseni_label.Text = FillText(92) + ": " + FillText(29);
                        HelpLogin = 2;
                        Prihlaseni_label.ForeColor = System.Drawing.Color.Red;

                        try
                        {
                            sock.Shutdown(SocketShutdown.Both);
                            sock.Close();
                        }
                        catch { }

                        return 1;
                    }
                }
                catch
                {
                    Status.Text = FillText(75);
                    ELAN_Disconnected();
                    try
                    {
                        sock.Shutdown(SocketShutdown.Both);
                        sock.Close();
                    }
                    catch { }

                    return 1;
                }
            }
            else // if not connected succesfuly
            {
                sock.Close();
                ELAN_Disconnected();
                Status.Text = FillText(75);
                return 1;
            }

            // Reached only after a page has been parsed and the boxes reset.
            try
            {
                sock.Shutdown(SocketShutdown.Both);
                sock.Close();
            }
            catch { }
            return 0;
        }

        //config nahrani
        private int SendLoadConfigPacket()
		{
			// Requests the device settings and shows them through ProcessACK_LOAD and
			// FillSettings. It returns 0 on success and 1 on any failure. A new Nastaveni_Str is
			// built on each call, so no earlier values carry over.
			Nastaveni_Str Nastaveni = new Nastaveni_Str();

			// send packet to device and recive ack
			Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			IAsyncResult result = sock.BeginConnect( IPAddress.Parse(TextBox_IP.Text), 61695, null, null );
			bool success = result.AsyncWaitHandle.WaitOne( 300, true );
			Status.Text = FillText(69);

			byte[] _ACK;
            // 45 bytes is the header, the value 17 and both 17-byte credential fields, ending at
            // byte 44. This matches the 0x2D length byte.
            byte[] sData = new byte[45];
			Random ran = new Random();
			byte i;
			byte TL = 17;

			if(success) // if connected succesfuly
			{
				sData[0] = 0xFF;                            // hdr <0xFF,0xFA,0xFA,0xFF>
				sData[1] = 0xFA;
				sData[2] = 0xFA;
				sData[3] = 0xFF;
				sData[4] = (byte)(ran.Next(255));			// random ID
				sData[5] = MyID1++;			// unikatni ID
				sData[6] = 0x2D;						// len
				sData[7] = Convert.ToByte("10000001",2);
				sData[8] = 0xC0;
				// Command C0 02 requests the settings. A valid reply carries C1 03, which
				// ProcessACK_LOAD checks.
				sData[9] = 0x02;
				sData[10] = TL;

					// login
					for(i = 0; i < login_box.Text.ToCharArray().Length; i++)
						sData[11+i] = (byte)login_box.Text.ToCharArray()[i];
					// password
					for(i = 0; i < password_box.Text.ToCharArray().Length; i++)
						sData[28+i] = (byte)password_box.Text.ToCharArray()[i];

				int n;

				try
				{
					sock.SendTimeout = 300;
					sock.ReceiveTimeout = 300;
					CODE(sData, sData.Length - 2);
					sock.Send(sData);

                    // 250 bytes covers every offset ProcessACK_LOAD reads, the last of which is
                    // 126.
                    _ACK = new byte[250];

					n = sock.Receive(_ACK);
					DECODE(_ACK, n);
					// A non-zero byte 10 means the credentials were refused. The boxes turn red
					// and the method returns 1 without calling ELAN_Disconnected.
					if(_ACK[10] == 0)
					{
						// ProcessACK_LOAD also fills the form, so the settings page is enabled
						// only after that has succeeded.
						if(ProcessACK_LOAD(_ACK, Nastaveni) == 0)
						{
							Status.Text = FillText(84);
							Nastaveni_tab.Enabled = true;
							Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
							HelpLogin = 1;
							Prihlaseni_label.ForeColor = System.Drawing.Color.Green;
						}
						else
						{
							Status.Text = FillText(75);
							ELAN_Disconnected();
							try
							{
								sock.Shutdown(SocketShutdown.Both);
								sock.Close();
							}
							catch {}

							return 1;
						}

						login_box.BackColor = System.Drawing.SystemColors.Window;
						password_box.BackColor = System.Drawing.SystemColors.Window;
					}
					else
					{
						login_box.BackColor = System.Drawing.Color.LightCoral;
						password_box.BackColor = System.Drawing.Color.LightCoral;
						Prihlaseni_label.Text = FillText(92) + ": " + FillText(29);
						HelpLogin = 2;
						Prihlaseni_label.ForeColor = System.Drawing.Color.Red;

						try
						{
							sock.Shutdown(SocketShutdown.Both);
							sock.Close();
						}
						catch {}

						return 1;
					}
				}
				catch
				{
					Status.Text = FillText(75);
					ELAN_Disconnected();
					try
					{
						sock.Shutdown(SocketShutdown.Both);
						sock.Close();
					}
					catch {}

					return 1;
				}
			}
			else // if not connected succesfuly
			{
				sock.Close();
				ELAN_Disconnected();
				Status.Text = FillText(75);
				return 1;
			}

			// Reached only after the settings have parsed, so the socket is shut down and 0 is
			// returned.
			try
			{
				sock.Shutdown(SocketShutdown.Both);
				sock.Close();
			}
			catch {}
			return 0;
        }

        #endregion

    }
}
