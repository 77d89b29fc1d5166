/*
 * Runs the form's command exchanges with a device over TCP port 61695 at the address typed in
 * TextBox_IP. Each button handler first checks that address with CheckConnectParameters, then
 * calls SendTestPacket, which checks the firmware version and sets the connected state, and only
 * then sends the real request. Every exchange opens its own socket and builds a fixed-layout
 * buffer that starts with the preamble FF FA FA FF, a random byte and the MyID1 counter. The
 * buffer is passed through CODE before sending, the reply through DECODE, and the socket is shut
 * down afterward. STOP_WARGNING, MyID1, HelpLogin and LARA_ONLINE are the form state these methods
 * share.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace LARA_Configurator
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when the device answers with a matching firmware major and minor version, and
        /// 1 on timeout, a bad acknowledgement, a version mismatch or any socket error. On success
        /// it sets FWver and HWver and calls ELAN_Connected. The caller must have validated
        /// TextBox_IP, because IPAddress.Parse below runs outside any try and throws on bad text.
        /// </summary>
        private uint SendTestPacket()//Testovací paket. V případě úspěšného dopadu (odpověď paketu) and vyplní pole s verzí firmwaru a OK
        {

            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = sock.BeginConnect(System.Net.IPAddress.Parse(TextBox_IP.Text), 61695, null, null);
            // WaitOne also returns true when the connect attempt completes with an error, so
            // sock.Connected is checked as well; the whole connect gets at most 300 ms.
            bool success = result.AsyncWaitHandle.WaitOne(300, true) && sock.Connected;

            Status.Text = "Provádím připojení";

            if (!success)
            {
                // NOT connected within the given time
                sock.Close();
                ELAN_Disconnected();
                Status.Text = jazyky.OPERATION_FAILED[jazyky.ActualLanguage];
                // The remote-control buttons set STOP_WARGNING to 1 before calling, so a failed
                // connect then shows only the status text. The load button leaves it at 0, so the
                // dialog appears.
                if (STOP_WARGNING == 0)
                {
                    MessageBox.Show(jazyky.UNABLE_CONNECT[jazyky.ActualLanguage], jazyky.CONNECTION_ERROR[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Reset on every exit path, so the flag only ever silences the one call it was set
                // for.
                STOP_WARGNING = 0;
                return 1;
            }
            // we have connected 

            // TX BUFFER 
            Byte[] TX_buff = new byte[11];

            // Random.Next(0xff) has an exclusive upper bound, so byte 4 falls in 0..254. Byte 5
            // carries the post-incremented MyID1, which makes consecutive packets differ.
            Random rnd = new Random();
            TX_buff[0] = 0xff;	  /* preamble! */
            TX_buff[1] = 0xfa;
            TX_buff[2] = 0xfa;
            TX_buff[3] = 0xff;
            TX_buff[4] = (byte)rnd.Next(0xff);//MyID1
            TX_buff[5] = MyID1++;
            TX_buff[6] = 9;// delka
            // The binary string converts to 0x80 (128); the remote-control and save packets use
            // 0x81 instead.
            TX_buff[7] = System.Convert.ToByte("10000000", 2); // 1 typ zpravy
            TX_buff[8] = 0; //1. Logické  hodnoty pro nastavení funkcí 
            uint vysledekTestu = 0;

            try
            {
                // CODE is given Length - 2, which is 9 of the 11 bytes here. DECODE below is given
                // the count actually received, so any unread tail of the 30-byte buffer stays
                // zero.
                CODE(TX_buff, TX_buff.Length - 2); // Obfuskace celého paketu
                sock.SendTimeout = 300;
                sock.ReceiveTimeout = 300;
                sock.Send(TX_buff);

                Byte[] RX_buff = new byte[30];
                int RX_count = sock.Receive(RX_buff);
                DECODE(RX_buff, RX_count); // Obfuskace celého paketu

                // ProcessACK judges the whole decoded reply; only a return of 0 lets the version
                // bytes be read.
                if (ProcessACK(RX_buff) == 0)
                {

                    // Bytes 11..13 form a big-endian 24-bit number. For example, 0x00 0x52 0xF2
                    // gives 21234.
                    FWver = ((UInt32)RX_buff[11] << 16) + ((UInt32)RX_buff[12] << 8) + (UInt32)RX_buff[13];

                    // Continuing the example, verze1 = (21234 - 20000) / 1000 = 1 and verze0 =
                    // 21234 / 10000 = 2, so the device reports 2.1. The last three digits are
                    // never compared.
                    UInt32 verze1 = ((FWver - (FWver / 10000) * 10000)) / 1000;
                    UInt32 verze0 = FWver / 10000;//verze0

                    // A device whose major or minor version differs from verzeA.verzeB is refused
                    // and reported as disconnected, even though it answered correctly.
                    if (verze1 != (UInt32)verzeB || verze0 != (UInt32)verzeA)
                    {
                        MessageBox.Show(FillText(73) + verze0.ToString("D1") + "." + verze1.ToString("D1") + ".xxx!", FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ELAN_Disconnected();
                        vysledekTestu = 1;
                    }
                    else
                    {
                        Status.Text = FillText(74);
                        HWver = RX_buff[14];
                        ELAN_Connected();
                    }

                }
                else
                {
                    Status.Text = FillText(70);
                    ELAN_Disconnected();
                    vysledekTestu = 1;
                }
            }
            catch
            {
                Status.Text = FillText(75);
                ELAN_Disconnected();
                vysledekTestu = 1;
            }

            // Shutdown can throw when the peer has already closed the connection. That error is
            // swallowed because the outcome has already been decided.
            try
            {
                sock.Shutdown(SocketShutdown.Both);
                sock.Close();
            }
            catch
            {
            }
            STOP_WARGNING = 0;
            return vysledekTestu;
        }
        public bool IsValidIP(string addr)
        {
            IPAddress ip;
            bool valid = false;
            //boolean variable to hold the status  
            if (String.IsNullOrEmpty(addr))
            {
                valid = false;
            }
            else
            {
                //test to see if the ip is valid: IPv4 in its four dotted parts, as the packets carry it
                valid = IPAddress.TryParse(addr, out ip) && ip.AddressFamily == AddressFamily.InterNetwork && addr.Split('.').Length == 4;
            }
            //return the results  
            return valid;
        }
        /// <summary>
        /// Returns 0 when TextBox_IP holds a valid address and 1 otherwise. It also colours the
        /// box: LightCoral on failure, the normal window colour once valid. It must run before
        /// SendTestPacket or SendRemoteControllPacket, which parse the same text without catching
        /// errors.
        /// </summary>
        public byte CheckConnectParameters()
        {
            if (!IsValidIP(TextBox_IP.Text))
            {
                TextBox_IP.BackColor = System.Drawing.Color.LightCoral;
                MessageBox.Show(jazyky.INVALID_IP[jazyky.ActualLanguage], jazyky.ERROR[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            else
            {
                TextBox_IP.BackColor = System.Drawing.SystemColors.Window;
            }

            return 0;
        }

        /// <summary>
        /// Each remote button follows the same order. It disables itself for the blocking exchange
        /// and silences the connect dialog. Then &amp;&amp; short-circuits: there is no test packet
        /// on a bad address and no command unless the test returned 0 and LARA_ONLINE is 1. The
        /// button is re-enabled on every path.
        /// </summary>
        private void Mute_Click(object sender, System.EventArgs e)
        {
            Mute.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 9 with attribute 0 is sent for this button.
                SendRemoteControllPacket(9, 0);
            }
            Mute.Enabled = true;
        }
        /// <summary>
        /// Sends one command byte and one attribute inside a 51-byte packet authenticated with
        /// login_box and password_box. It reports only through the UI: on acceptance HelpLogin
        /// becomes 1 and the login label turns green. On rejected credentials HelpLogin becomes 2,
        /// the boxes turn LightCoral and a dialog appears. Any other reply, timeout or error calls
        /// ELAN_Disconnected. The connect wait is 100 ms, shorter than the test packet's 300 ms.
        /// </summary>
        private void SendRemoteControllPacket(byte Command, byte Atribute0)
        {
            byte cnt;

            byte decoder = 0x11;

            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = sock.BeginConnect(System.Net.IPAddress.Parse(TextBox_IP.Text), 61695, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(100, true);

            Status.Text = FillText(69);

            if (!success)
            {
                // NOT connected within the given time
                sock.Close();
                ELAN_Disconnected();
                Status.Text = FillText(75);
                return;
            }
            // we have connected 
            Byte[] TX_buff = new byte[51]; // TX BUFFER

            Random rnd = new Random();
            TX_buff[0] = 0xff;	  /* preamble! */
            TX_buff[1] = 0xfa;
            TX_buff[2] = 0xfa;
            TX_buff[3] = 0xff;
            TX_buff[4] = (byte)rnd.Next(0xff);//MyID1
            TX_buff[5] = MyID1++;
            TX_buff[6] = 47;// delka
            TX_buff[7] = System.Convert.ToByte("10000001", 2); // 1 typ zpravy

            // Bytes 8..10 are the fixed header 0xC0, 0x00 and the decoder value 0x11. The save
            // packet uses the same header except that byte 9 is 0x04.
            TX_buff[8] = 0xC0; // sensitive 2x20bytes
            TX_buff[9] = 0x00;
            TX_buff[10] = decoder;// DECODER


            // Each char is cast to a byte, keeping only its low eight bits. The login starts at
            // byte 11 and the password at byte 28, giving each a 17-byte slot before the command
            // at byte 45. Unused slot bytes stay zero from the new array.
            for (cnt = 0; cnt < login_box.Text.ToCharArray().Length; cnt++)
            {
                TX_buff[11 + cnt] = (byte)login_box.Text.ToCharArray()[(cnt)];
            }
            for (cnt = 0; cnt < password_box.Text.ToCharArray().Length; cnt++)
            {
                TX_buff[(11 + 17) + cnt] = (byte)password_box.Text.ToCharArray()[(cnt)];
            }

            // Bytes 45 and 46 carry the command and attribute; the click handlers pass 3, 4, 6, 7,
            // 9, 10 or 11 with attribute 0.
            TX_buff[45] = Command;				// 3:command - POST
            TX_buff[46] = Atribute0; // 3:command - POST
            try
            {
                CODE(TX_buff, TX_buff.Length - 2); // Obfuskace celého paketu
                sock.SendTimeout = 100;
                sock.Send(TX_buff);

                sock.ReceiveTimeout = 100;
                Byte[] RX_buff = new byte[30];
                int RX_count = sock.Receive(RX_buff);
                DECODE(RX_buff, RX_count);

                // A reply is judged only after DECODE. All four preamble bytes must match before
                // the status bytes 7..10 are read.
                if (RX_buff[0] == 0xff && RX_buff[1] == 0xfa && RX_buff[2] == 0xfa && RX_buff[3] == 0xff)
                {//Odpověď - všechny preambule sedí

                    // 0, 0xC1, 1, 0 means the command was accepted. 0, 0xC1, 0, 1 (next branch)
                    // means the credentials were refused. Any other pattern is treated as a lost
                    // connection.
                    if (RX_buff[7] == 0 && RX_buff[8] == 0xC1 && RX_buff[9] == 1 && RX_buff[10] == 0)
                    {
                        Status.Text = FillText(82);// OK!
                        Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                        HelpLogin = 1;
                        login_box.BackColor = System.Drawing.SystemColors.Window;
                        password_box.BackColor = System.Drawing.SystemColors.Window;
                        Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                        Prihlaseni_label.ForeColor = System.Drawing.Color.Green;

                    }
                    else if (RX_buff[7] == 0 && RX_buff[8] == 0xC1 && RX_buff[9] == 0 && RX_buff[10] == 1)
                    {
                        login_box.BackColor = System.Drawing.Color.LightCoral;
                        password_box.BackColor = System.Drawing.Color.LightCoral;
                        Prihlaseni_label.Text = FillText(92) + ": " + FillText(29);
                        HelpLogin = 2;
                        Prihlaseni_label.ForeColor = System.Drawing.Color.Red;

                        MessageBox.Show(FillText(78), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else//NESPRÁVNÁ ODPOVĚĎ OD ELAN
                    {
                        Status.Text = FillText(75);
                        ELAN_Disconnected();
                    }

                }
                else//Nespravne preambule
                {
                    Status.Text = FillText(75);
                    ELAN_Disconnected();
                }
            }
            catch
            {
                Status.Text = FillText(75);
                ELAN_Disconnected();
            }

            try
            {
                sock.Shutdown(SocketShutdown.Both);
                sock.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the device's settings in a fixed order: address check, test packet, the
        /// configuration packet, then station packets 0 and 1. The &amp;&amp; chain stops at the
        /// first step that does not return 0. Only full success enables TL1 and the save button and
        /// refills the station box. STOP_WARGNING is not set here, so a failed test shows its
        /// dialog.
        /// </summary>
        private void Nacist_button_Click(object sender, System.EventArgs e)
        {
            this.Nacist_button.Enabled = false;
            this.Ulozit_button.Enabled = false;



            if (CheckConnectParameters() == 0)
            {
                if (SendTestPacket() == 0)
                {
                    if (LARA_ONLINE == 1)
                    {
                        // vysledek is reset to 0 only when the test left LARA_ONLINE at 1;
                        // otherwise it keeps its previous value.
                        vysledek = 0;
                    }

                    if (SendLoadConfigPacket() == 0 && SendLoadStationsPacket(0) == 0 && SendLoadStationsPacket(1) == 0)
                    {

                        StationsLoad2Box(-1);
                        TL1.Enabled = true;
                        Ulozit_button.Enabled = true;

                        MessageBox.Show(jazyky.SUCCESFULLY_LOADED[jazyky.ActualLanguage], jazyky.LOAD_SETTINGS[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        MessageBox.Show(FillText(75), FillText(72), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Ulozit_button.Enabled = false;
                    }

                }
                else
                {
                    // A failed test hides groupBox8 and disables the settings tabs and the save
                    // button, so nothing can be saved without a fresh load.
                    groupBox8.Visible = false;
                    this.Nastaveni_tab.Enabled = false;
                    this.Ulozit_button.Enabled = false;
                }
            }
            // Only the load button is re-enabled unconditionally. The save button stays as the
            // branches above left it.
            this.Nacist_button.Enabled = true;
        }

        private void NEXT_Click(object sender, System.EventArgs e)
        {
            NEXT.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 10, same guarded sequence as Mute_Click.
                SendRemoteControllPacket(10, 0);
            }
            NEXT.Enabled = true;
        }

        private void PREVIOUS_Click(object sender, System.EventArgs e)
        {
            PREVIOUS.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 11, same guarded sequence as Mute_Click.
                SendRemoteControllPacket(11, 0);
            }
            PREVIOUS.Enabled = true;
        }

        private void PLAY_Click(object sender, System.EventArgs e)
        {
            PLAY.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 3, same guarded sequence as Mute_Click.
                SendRemoteControllPacket(3, 0);//PLAY
            }
            PLAY.Enabled = true;
        }
        private void STOP_Click(object sender, System.EventArgs e)
        {
            STOP.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 4, same guarded sequence as Mute_Click.
                SendRemoteControllPacket(4, 0);//STOP
            }
            STOP.Enabled = true;
        }

        private void VOLUME_UP_Click(object sender, System.EventArgs e)
        {
            VOLUME_UP.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 6, same guarded sequence as Mute_Click.
                SendRemoteControllPacket(6, 0);
            }
            VOLUME_UP.Enabled = true;
        }

        private void VOLUME_DOWN_Click(object sender, System.EventArgs e)
        {
            VOLUME_DOWN.Enabled = false;
            STOP_WARGNING = 1;
            if (CheckConnectParameters() == 0 && SendTestPacket() == 0 && LARA_ONLINE == 1)
            {
                // Command 7, same guarded sequence as Mute_Click.
                SendRemoteControllPacket(7, 0);
            }
            VOLUME_DOWN.Enabled = true;
        }

        /// <summary>
        /// Checks the settings form field by field and stops at the first failure. It colours that
        /// field LightCoral, switches Nastaveni_tab to the page holding it (0 or 2), shows a
        /// message and returns 1. Fields checked before the failure are reset to the window colour.
        /// It returns 0 only when every field passes, and CompileSettings relies on that before
        /// parsing addresses.
        /// </summary>
        public byte CheckInputParameters()
        {
            if (login_adm_set_textbox.Text == "")
            {
                login_adm_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(64), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            login_adm_set_textbox.BackColor = System.Drawing.SystemColors.Window;

            if (password_adm_set_textbox.Text == "")
            {
                password_adm_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(65), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            password_adm_set_textbox.BackColor = System.Drawing.SystemColors.Window;

            // The confirmation box is compared only after the password itself is known to be
            // non-empty; an empty confirmation then fails here as a mismatch.
            if (password_adm_set_textbox.Text != password_adm_conf_set_textbox.Text)
            {
                password_adm_conf_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(66), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            password_adm_conf_set_textbox.BackColor = System.Drawing.SystemColors.Window;

            if (login_set_textbox.Text == "")
            {
                login_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(64), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            login_set_textbox.BackColor = System.Drawing.SystemColors.Window;

            if (password_set_textbox.Text == "")
            {
                password_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(65), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            password_set_textbox.BackColor = System.Drawing.SystemColors.Window;

            if (password_set_textbox.Text != password_conf_set_textbox.Text)
            {
                password_conf_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(66), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            password_conf_set_textbox.BackColor = System.Drawing.SystemColors.Window;

            // IP, mask and gateway are checked only for a static address, matching
            // CompileSettings, which parses them only in that case.
            if (StaticIPButton.Checked == true)
            {

                if (!IsValidIP(IP_set_textbox.Text))
                {
                    IP_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                    Nastaveni_tab.SelectedIndex = 0;
                    MessageBox.Show(FillText(59), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 1;
                }
                IP_set_textbox.BackColor = System.Drawing.SystemColors.Window;

                if (!IsValidIP(mask_set_textbox.Text))
                {
                    mask_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                    Nastaveni_tab.SelectedIndex = 0;
                    MessageBox.Show(FillText(67), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 1;
                }
                mask_set_textbox.BackColor = System.Drawing.SystemColors.Window;

                if (!IsValidIP(gate_set_textbox.Text))
                {
                    gate_set_textbox.BackColor = System.Drawing.Color.LightCoral;
                    Nastaveni_tab.SelectedIndex = 0;
                    MessageBox.Show(FillText(93), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 1;
                }
                gate_set_textbox.BackColor = System.Drawing.SystemColors.Window;
            }

            // The zone name is only checked for being non-empty here; its byte length is not
            // limited.
            if (zone_name_box.Text == "")
            {
                zone_name_box.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 2;
                MessageBox.Show(jazyky.NO_NAME[jazyky.ActualLanguage], jazyky.ERROR[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            zone_name_box.BackColor = System.Drawing.SystemColors.Window;

            if (!IsValidIP(ip_server_box.Text))
            {
                ip_server_box.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 2;
                MessageBox.Show(FillText(59), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            ip_server_box.BackColor = System.Drawing.SystemColors.Window;

            if (!IsValidIP(SNTP_IP_box.Text))
            {
                SNTP_IP_box.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(59), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            SNTP_IP_box.BackColor = System.Drawing.SystemColors.Window;

            if (!IsValidIP(HELIOS_IP_box.Text))
            {
                HELIOS_IP_box.BackColor = System.Drawing.Color.LightCoral;
                Nastaveni_tab.SelectedIndex = 0;
                MessageBox.Show(FillText(59), FillText(57), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            HELIOS_IP_box.BackColor = System.Drawing.SystemColors.Window;

            return 0;//Kontroly v pořádku
        }


        /// <summary>
        /// Clears one bit and keeps the rest. For value 11 (binary 1011) and position 1, the mask
        /// is 2, ~mask clears bit 1, and the result is 9 (binary 1001).
        /// </summary>
        static int ZeroBit(int value, int position)
        {
            int mask = 1 << position;
            return (value & ~mask);
        }

        /// <summary>
        /// Copies the form's settings into the fields and arrays of Nastaveni. Each address is
        /// split on '.' and every part converted with Convert.ToByte. That is why
        /// CheckInputParameters must pass first: a missing part would throw
        /// IndexOutOfRangeException, and a non-numeric part would throw FormatException.
        /// </summary>
        public void CompileSettings(Nastaveni_Str Nastaveni)
        {
            Nastaveni.login_adm = login_adm_set_textbox.Text.ToCharArray();
            Nastaveni.password_adm = password_adm_set_textbox.Text.ToCharArray();
            Nastaveni.login = login_set_textbox.Text.ToCharArray();
            Nastaveni.password = password_set_textbox.Text.ToCharArray();

            // For DHCP, IP, Mask and Gateway are left as Nastaveni already holds them.
            if (StaticIPButton.Checked)
            {
                var helpIP = IP_set_textbox.Text.Split('.');
                byte helpCounter;
                for (helpCounter = 0; helpCounter < 4; helpCounter++)
                {
                    Nastaveni.IP[helpCounter] = System.Convert.ToByte(helpIP[helpCounter]);
                }
                var helpMask = mask_set_textbox.Text.Split('.');
                for (helpCounter = 0; helpCounter < 4; helpCounter++)
                {
                    Nastaveni.Mask[helpCounter] = System.Convert.ToByte(helpMask[helpCounter]);
                }
                var helpGate = gate_set_textbox.Text.Split('.');
                for (helpCounter = 0; helpCounter < 4; helpCounter++)
                {
                    Nastaveni.Gateway[helpCounter] = System.Convert.ToByte(helpGate[helpCounter]);
                }
            }


            var helpServer = ip_server_box.Text.Split('.');
            byte helpstCounter;
            for (helpstCounter = 0; helpstCounter < 4; helpstCounter++)
            {
                Nastaveni.IP_slim_server[helpstCounter] = System.Convert.ToByte(helpServer[helpstCounter]);
            }

            var helpSNTP = SNTP_IP_box.Text.Split('.');
            for (helpstCounter = 0; helpstCounter < 4; helpstCounter++)
            {
                Nastaveni.SNTP_IP[helpstCounter] = System.Convert.ToByte(helpSNTP[helpstCounter]);
            }

            var helpHELIOS = HELIOS_IP_box.Text.Split('.');
            for (helpstCounter = 0; helpstCounter < 4; helpstCounter++)
            {
                Nastaveni.HELIOS_IP[helpstCounter] = System.Convert.ToByte(helpHELIOS[helpstCounter]);
            }

            // Code page 1250 gives one byte per character, so accented letters still take one byte
            // each. Each byte is widened to char here and narrowed back to the same byte when
            // SendSaveConfigPacket copies the name.
            var textEn = Encoding.GetEncoding(1250).GetBytes(zone_name_box.Text);
            for (helpstCounter = 0; helpstCounter < textEn.Length; helpstCounter++)
            {
                Nastaveni.audio_zone_name[helpstCounter] = (char)textEn[helpstCounter];
            }

            // Bits 0..3 of Controll_Bit_01 follow the slim_server_active, letnicas,
            // intercom_active and camera_active checkboxes. Each is set with OR or cleared with
            // ZeroBit, so the other four bits keep whatever value Nastaveni already had.
            if (slim_server_active.Checked)
            {
                Nastaveni.Controll_Bit_01 |= 1;
            }
            else
            {
                Nastaveni.Controll_Bit_01 = (byte)ZeroBit(Nastaveni.Controll_Bit_01, 0);
            }
            if (letnicas.Checked)
            {
                Nastaveni.Controll_Bit_01 |= 2;
            }
            else
            {
                Nastaveni.Controll_Bit_01 = (byte)ZeroBit(Nastaveni.Controll_Bit_01, 1);
            }

            if (intercom_active.Checked)
            {
                Nastaveni.Controll_Bit_01 |= 4;
            }
            else
            {
                Nastaveni.Controll_Bit_01 = (byte)ZeroBit(Nastaveni.Controll_Bit_01, 2);
            }

            if (camera_active.Checked)
            {
                Nastaveni.Controll_Bit_01 |= 8;
            }
            else
            {
                Nastaveni.Controll_Bit_01 = (byte)ZeroBit(Nastaveni.Controll_Bit_01, 3);
            }

            // This bit has the opposite sense: bit 3 (value 8) of Controll_Bit_02 is set for a
            // static address and cleared for DHCP.
            if (DHCP_button.Checked)
            {
                Nastaveni.Controll_Bit_02 = (byte)ZeroBit(Nastaveni.Controll_Bit_02, 3);
            }
            else
            {
                Nastaveni.Controll_Bit_02 |= 8;
            }
            // Maps the pasmo list position to the UTC code the device expects; for example, index
            // 5 gives 9 and index 22 gives -2. Indices 0..21 give non-negative codes and 22..33
            // negative ones. With no selection (-1) or an index above 33, no branch matches and
            // UTC keeps its previous value.
            if (pasmo.SelectedIndex == 0) { Nastaveni.UTC = 0; }
            else if (pasmo.SelectedIndex == 1) { Nastaveni.UTC = 2; }
            else if (pasmo.SelectedIndex == 2) { Nastaveni.UTC = 4; }
            else if (pasmo.SelectedIndex == 3) { Nastaveni.UTC = 6; }
            else if (pasmo.SelectedIndex == 4) { Nastaveni.UTC = 8; }
            else if (pasmo.SelectedIndex == 5) { Nastaveni.UTC = 9; }
            else if (pasmo.SelectedIndex == 6) { Nastaveni.UTC = 10; }
            else if (pasmo.SelectedIndex == 7) { Nastaveni.UTC = 11; }
            else if (pasmo.SelectedIndex == 8) { Nastaveni.UTC = 12; }
            else if (pasmo.SelectedIndex == 9) { Nastaveni.UTC = 13; }
            else if (pasmo.SelectedIndex == 10) { Nastaveni.UTC = 14; }
            else if (pasmo.SelectedIndex == 11) { Nastaveni.UTC = 15; }
            else if (pasmo.SelectedIndex == 12) { Nastaveni.UTC = 16; }
            else if (pasmo.SelectedIndex == 13) { Nastaveni.UTC = 18; }
            else if (pasmo.SelectedIndex == 14) { Nastaveni.UTC = 19; }
            else if (pasmo.SelectedIndex == 15) { Nastaveni.UTC = 20; }
            else if (pasmo.SelectedIndex == 16) { Nastaveni.UTC = 21; }
            else if (pasmo.SelectedIndex == 17) { Nastaveni.UTC = 22; }
            else if (pasmo.SelectedIndex == 18) { Nastaveni.UTC = 23; }
            else if (pasmo.SelectedIndex == 19) { Nastaveni.UTC = 24; }
            else if (pasmo.SelectedIndex == 20) { Nastaveni.UTC = 25; }
            else if (pasmo.SelectedIndex == 21) { Nastaveni.UTC = 26; }

            else if (pasmo.SelectedIndex == 22) { Nastaveni.UTC = -2; }
            else if (pasmo.SelectedIndex == 23) { Nastaveni.UTC = -4; }
            else if (pasmo.SelectedIndex == 24) { Nastaveni.UTC = -6; }
            else if (pasmo.SelectedIndex == 25) { Nastaveni.UTC = -8; }
            else if (pasmo.SelectedIndex == 26) { Nastaveni.UTC = -10; }
            else if (pasmo.SelectedIndex == 27) { Nastaveni.UTC = -12; }
            else if (pasmo.SelectedIndex == 28) { Nastaveni.UTC = -14; }
            else if (pasmo.SelectedIndex == 29) { Nastaveni.UTC = -16; }
            else if (pasmo.SelectedIndex == 30) { Nastaveni.UTC = -18; }
            else if (pasmo.SelectedIndex == 31) { Nastaveni.UTC = -21; }
            else if (pasmo.SelectedIndex == 32) { Nastaveni.UTC = -22; }
            else if (pasmo.SelectedIndex == 33) { Nastaveni.UTC = -24; }
        }

        /// <summary>
        /// Builds a fresh Nastaveni_Str, fills it through CompileSettings and sends it in a
        /// 166-byte save packet with the current login_box and password_box credentials. Returns 0
        /// only when the device replies 0, 0xC1, 5, 0 after a matching preamble, and 1 otherwise.
        /// Every failure path shuts the socket down itself before returning. CompileSettings runs
        /// outside the try, so its parse errors reach the caller uncaught.
        /// </summary>
        private int SendSaveConfigPacket()
        {
            Nastaveni_Str Nastaveni = new Nastaveni_Str();
            int counter;
            byte cnt;
            byte decoder = 0x11;

            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = sock.BeginConnect(System.Net.IPAddress.Parse(TextBox_IP.Text), 61695, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(300, true);

            Status.Text = FillText(69);

            if (!success)
            {
                // NOT connected within the given time
                sock.Close();
                ELAN_Disconnected();
                Status.Text = FillText(75);
                return 1;
            }
            // we have connected 
            Byte[] TX_buff = new byte[166]; // TX BUFFER
            Byte[] RX_buff;

            Random rnd = new Random();
            TX_buff[0] = 0xff;	  /* preamble! */
            TX_buff[1] = 0xfa;
            TX_buff[2] = 0xfa;
            TX_buff[3] = 0xff;
            TX_buff[4] = (byte)rnd.Next(0xff);//MyID1
            TX_buff[5] = MyID1++;
            TX_buff[6] = 140;// delka
            TX_buff[7] = System.Convert.ToByte("10000001", 2); // 1 typ zpravy

            TX_buff[8] = 0xC0; // sensitive 2x20bytes
            TX_buff[9] = 0x04;
            TX_buff[10] = decoder;// DECODER

            // Credentials use the same slots as SendRemoteControllPacket: login from byte 11,
            // password from byte 28.
            for (cnt = 0; cnt < login_box.Text.ToCharArray().Length; cnt++)
            {
                TX_buff[11 + cnt] = (byte)login_box.Text.ToCharArray()[(cnt)];
            }
            for (cnt = 0; cnt < password_box.Text.ToCharArray().Length; cnt++)
            {
                TX_buff[(11 + 17) + cnt] = (byte)password_box.Text.ToCharArray()[(cnt)];
            }

            // Port, Keylock_bits and IR_lock_bits are not set by CompileSettings; the packet
            // carries whatever the new Nastaveni_Str holds for them.
            CompileSettings(Nastaveni);			// compile all settings


            TX_buff[45] = Nastaveni.Controll_Bit_01;				// 1: Controll_Bit_01
            TX_buff[46] = Nastaveni.Controll_Bit_02;				// 2: Controll_Bit_02
            // Each of the four account strings gets a 17-byte slot, starting at bytes 47, 64, 81
            // and 98. The slots end at byte 114, just before the IP at 115.
            for (counter = 0; counter < Nastaveni.login_adm.Length; counter++)
            {
                TX_buff[47 + counter] = (byte)Nastaveni.login_adm[counter];
            }
            for (counter = 0; counter < Nastaveni.password_adm.Length; counter++)
            {
                TX_buff[64 + counter] = (byte)Nastaveni.password_adm[counter];
            }
            for (counter = 0; counter < Nastaveni.login.Length; counter++)
            {
                TX_buff[81 + counter] = (byte)Nastaveni.login[counter];
            }
            for (counter = 0; counter < Nastaveni.password.Length; counter++)
            {
                TX_buff[98 + counter] = (byte)Nastaveni.password[counter];
            }
            for (counter = 0; counter < 4; counter++)
            {
                TX_buff[115 + counter] = Nastaveni.IP[counter];
            }
            for (counter = 0; counter < 4; counter++)
            {
                TX_buff[119 + counter] = Nastaveni.Mask[counter];
            }
            for (counter = 0; counter < 4; counter++)
            {
                TX_buff[123 + counter] = Nastaveni.Gateway[counter];
            }
            // Port is written big-endian across two bytes; for example, 8080 (0x1F90) becomes 0x1F
            // at 127 and 0x90 at 128.
            TX_buff[127] = (byte)(Nastaveni.Port >> 8);
            TX_buff[128] = (byte)Nastaveni.Port;
            TX_buff[129] = Nastaveni.Keylock_bits;
            TX_buff[130] = Nastaveni.IR_lock_bits;
            for (counter = 0; counter < 4; counter++)
            {
                TX_buff[131 + counter] = Nastaveni.IP_slim_server[counter];
            }
            // The zone name occupies bytes 135..151 and is followed by the SNTP address at 152.
            for (counter = 0; counter < Nastaveni.audio_zone_name.Length; counter++)
            {
                TX_buff[135 + counter] = (byte)Nastaveni.audio_zone_name[counter];
            }
            //0 - SNTP
            for (counter = 0; counter < 4; counter++)
            {
                TX_buff[152 + counter] = Nastaveni.SNTP_IP[counter];
            }
            // The cast keeps the low eight bits, so a negative code such as -2 is sent as 254
            // (0xFE).
            TX_buff[156] = (byte)Nastaveni.UTC;
            for (counter = 0; counter < 4; counter++)
            {
                TX_buff[157 + counter] = Nastaveni.HELIOS_IP[counter];
            }

            try
            {
                // CODE is given 164 of the 166 bytes. Bytes 161..165 are never written and stay
                // zero.
                CODE(TX_buff, TX_buff.Length - 2); // Obfuskace celého paketu
                sock.SendTimeout = 300; 
                sock.Send(TX_buff);

                sock.ReceiveTimeout = 300; 
                // Only 20 bytes are read for the save reply; the status bytes 7..10 fall within
                // them.
                RX_buff = new byte[20];
                int RX_count = sock.Receive(RX_buff);
                DECODE(RX_buff, RX_count);
                if (RX_buff[0] == 0xff && RX_buff[1] == 0xfa && RX_buff[2] == 0xfa && RX_buff[3] == 0xff)
                {//Odpověď - všechny preambule sedí
                    // Byte 9 must be 5 here, whereas remote commands expect 1. A 1 in byte 10
                    // means the device refused the login and password.
                    if (RX_buff[7] == 0 && RX_buff[8] == 0xC1 && RX_buff[9] == 5 && RX_buff[10] == 0)
                    {
                        Status.Text = FillText(82);// OK!
                        Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                        HelpLogin = 1;
                        login_box.BackColor = System.Drawing.SystemColors.Window;
                        password_box.BackColor = System.Drawing.SystemColors.Window;
                        Prihlaseni_label.Text = FillText(92) + ": " + FillText(28);
                        Prihlaseni_label.ForeColor = System.Drawing.Color.Green;
                    }
                    else if (RX_buff[7] == 0 && RX_buff[8] == 0xC1 && RX_buff[9] == 5 && RX_buff[10] == 1)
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
                        catch
                        {
                        }

                        return 1;
                    }
                    else//NESPRÁVNÁ ODPOVĚĎ OD ELAN
                    {
                        Status.Text = FillText(75);
                        ELAN_Disconnected();

                        try
                        {
                            sock.Shutdown(SocketShutdown.Both);
                            sock.Close();
                        }
                        catch
                        {
                        }

                        return 1;
                    }
                }
                else//Nespravne preambule
                {
                    Status.Text = FillText(75);
                    ELAN_Disconnected();

                    try
                    {
                        sock.Shutdown(SocketShutdown.Both);
                        sock.Close();
                    }
                    catch
                    {
                    }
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
                catch
                {
                }
                return 1;
            }

            try
            {
                sock.Shutdown(SocketShutdown.Both);
                sock.Close();
            }
            catch
            {
            }
            return 0;
        }
    }
}
