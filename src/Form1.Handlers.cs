/*
 * Handles the main window of a configurator for a networked device: it sets every caption from the
 * jazyky string tables indexed by the current language, saves settings to the device, edits a
 * local station list, and loads and sends a firmware file. Stations live in the shared STATIONS
 * structure as fixed-width rows of 13 name chars, 4 IP bytes, a port and 21 file-name chars,
 * counted by STATIONS.Count; after the rows change, StationsLoad2Box rebuilds StationList from
 * them. Editing is a small state machine on StationEditMode, where 0 browses, 1 adds and 2 edits
 * the selected row; TL1 and TL2 change meaning with the mode, and ButtonsRename keeps their
 * captions and enabled state in step. A firmware file is checked by soubor_button_Click, which
 * fills FwBuffer and AKTUALIZACE, and aktualizace_button then sends that state through
 * TCPComm.SendFwPacket.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text;
using System.Net.Mime;

namespace LARA_Configurator
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Asks for confirmation, checks the connection and sends a test packet. If the device is
        /// online and the inputs pass, it saves the configuration and then both station packets
        /// (arguments 0 and 1). Each step returns 0 on success, and any other value stops the
        /// chain.
        /// </summary>
        private void Ulozit_button_Click(object sender, EventArgs e)
        {
            DialogResult VAROVANI = MessageBox.Show(FillText(85), FillText(86), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (VAROVANI == DialogResult.Yes)
            {
                // Both action buttons are off while the exchange runs, so a second click cannot
                // start another load or save. They come back at the end, whichever step the chain
                // stopped at.
                Nacist_button.Enabled = false;
                Ulozit_button.Enabled = false;

                // vysledek stays 1 unless the test packet succeeds, so it records whether the
                // device answered.
                vysledek = 1;

                if (CheckConnectParameters() == 0)
                {
                    if (SendTestPacket() == 0)
                    {
                        vysledek = 0;

                        // The settings tabs are unlocked as soon as the device answers, even when
                        // the save below is not attempted.
                        Nastaveni_tab.Enabled = true;

                        if (LARA_ONLINE == 1)
                        {
                            if (CheckInputParameters() == 0)
                            {
                                // && short-circuits: if the configuration packet fails, no station
                                // packet is sent, and the second station packet goes only after
                                // the first succeeded. Any failure leads to the single warning
                                // below.
                                if ((SendSaveConfigPacket() == 0) && (SendSaveStationsPacket(0) == 0) && (SendSaveStationsPacket(1) == 0))
                                {
                                    // After a successful save the list is rebuilt with no
                                    // selection.
                                    StationsLoad2Box(-1);
                                    TL1.Enabled = true;
                                    MessageBox.Show(jazyky.SUCCESFULLY_SAVED[jazyky.ActualLanguage], jazyky.SAVE_SETTINGS[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(FillText(75), FillText(72), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }
                    }

                }

                Nacist_button.Enabled = true;
                Ulozit_button.Enabled = true;
            }
        }
        /// <summary>
        /// Sets the captions, the version title and the initial locked state before the UDP
        /// receiver is started.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // The version is shown as A.B.CCC, so verzeA 1, verzeB 2 and verzeC 7 make the title
            // end in "v1.2.007".
            this.Text = "LARA Configurator v" + verzeA.ToString("D1") + "." + verzeB.ToString("D1") + "." + verzeC.ToString("D3");
            groupBox8.Visible = false;
            // The settings tabs start locked; Ulozit_button_Click unlocks them once the device
            // answers its test packet.
            Nastaveni_tab.Enabled = false;
            // Setting SelectedIndex raises SelectedIndexChanged when the index changes, which
            // stores the language and runs SetLanguage again.
            LanguageBox.SelectedIndex = 0;
            StartUDPReceive();
        }

        /// <summary>
        /// Rewrites every caption from the jazyky tables, each an array indexed by
        /// jazyky.ActualLanguage, so it runs again after each language change. The status, version
        /// and login labels also depend on LARA_ONLINE, so this shows the current connection state
        /// as well.
        /// </summary>
        private void SetLanguage()
        {
            LOGIN.Text = jazyky.ADMIN_LOGIN[jazyky.ActualLanguage];
            label1.Text = jazyky.ADMIN[jazyky.ActualLanguage];
            label2.Text = jazyky.PASSWORD[jazyky.ActualLanguage];
            LAN_box.Text = jazyky.LAN_PRARAMETERS[jazyky.ActualLanguage];
            label4.Text = jazyky.IP[jazyky.ActualLanguage];
            vyhledat.Text = jazyky.SEARCH_DEVICES[jazyky.ActualLanguage];
            groupBox7.Text = jazyky.DEVICE_INFO[jazyky.ActualLanguage];
            Stav_label.Text = jazyky.STATE_NOT_CONNECTED[jazyky.ActualLanguage];

            // The state label follows LARA_ONLINE: 0 shows not connected, and any other value
            // shows connected.
            if (LARA_ONLINE == 0) { Stav_label.Text = jazyky.STATE_NOT_CONNECTED[jazyky.ActualLanguage]; }
            else { Stav_label.Text = jazyky.STATE_CONNECTED[jazyky.ActualLanguage]; }

            groupBox1.Text = jazyky.ACTIONS[jazyky.ActualLanguage];
            Nacist_button.Text = jazyky.LOAD_SETTINGS[jazyky.ActualLanguage];
            Ulozit_button.Text = jazyky.SAVE_SETTINGS[jazyky.ActualLanguage];
            groupBox3.Text = jazyky.REMOTE_CONTROL[jazyky.ActualLanguage];
            groupBox4.Text = jazyky.DEVICE_SETTINGS[jazyky.ActualLanguage];
            Nastaveni_tab.TabPages[0].Text = jazyky.NETWORK_SETTINGS[jazyky.ActualLanguage];
            Nastaveni_tab.TabPages[1].Text = jazyky.STATIONS_LIST[jazyky.ActualLanguage];
            Nastaveni_tab.TabPages[2].Text = jazyky.FUNCTIONS[jazyky.ActualLanguage];
            Nastaveni_tab.TabPages[3].Text = jazyky.FW_UPDATE[jazyky.ActualLanguage];

            LoginAdmin.Text = jazyky.ADMIN_LOGIN[jazyky.ActualLanguage];
            AdministratorLabel.Text = jazyky.ADMIN[jazyky.ActualLanguage];
            AdminPassLabel.Text = jazyky.PASSWORD[jazyky.ActualLanguage];
            PotvrzeniLabel.Text = jazyky.CONFIRM_PASSWORD[jazyky.ActualLanguage];

            groupBox2.Text = jazyky.DATE_TIME[jazyky.ActualLanguage];
            label8.Text = jazyky.SNTP_SERVER[jazyky.ActualLanguage];
            label7.Text = jazyky.TIME_ZONE[jazyky.ActualLanguage];
            letnicas.Text = jazyky.SUMMER_TIME[jazyky.ActualLanguage];

            LANParamaetryLabel2.Text = jazyky.LAN_PRARAMETERS[jazyky.ActualLanguage];
            DHCP_button.Text = jazyky.DHCP[jazyky.ActualLanguage];
            StaticIPButton.Text = jazyky.STATIC_IP[jazyky.ActualLanguage];
            IPLabel2.Text = jazyky.IP[jazyky.ActualLanguage];
            MaskaLabel.Text = jazyky.MASK[jazyky.ActualLanguage];
            BranaLabel.Text = jazyky.GATEWAY[jazyky.ActualLanguage];

            groupBox6.Text = jazyky.STATIONS_EDIT[jazyky.ActualLanguage];
            label9.Text = jazyky.STATION_NAME[jazyky.ActualLanguage];
            label10.Text = jazyky.IP_ADDRESS[jazyky.ActualLanguage];
            label17.Text = jazyky.PORT[jazyky.ActualLanguage];
            label12.Text = jazyky.FILE_NAME[jazyky.ActualLanguage];
            autocheck.Text = jazyky.AUTOMATICALLY_FILL[jazyky.ActualLanguage];
            label11.Text = jazyky.ENTER_URL[jazyky.ActualLanguage];
            label18.Text = jazyky.THIS_FUNCTION[jazyky.ActualLanguage];
            import.Text = jazyky.IMPORT_LIST[jazyky.ActualLanguage];
            export.Text = jazyky.EXPORT_LIST[jazyky.ActualLanguage];

            // Shows the count as "N z MAX"; with 3 stations and MAX_STATIONS 20, the
            // NUMBER_OF_STATIONS text is followed by "3 z 20".
            StationsCountLabel.Text = jazyky.NUMBER_OF_STATIONS[jazyky.ActualLanguage] + STATIONS.Count.ToString() + " z " + MAX_STATIONS.ToString();

            // The TL1 and TL2 captions follow the edit mode, as in ButtonsRename: mode 0 offers
            // add and edit, and modes 1 and 2 offer save and cancel.
            if (StationEditMode == 0)
            {
                TL1.Text = jazyky.ADD[jazyky.ActualLanguage];
                TL2.Text = jazyky.EDIT[jazyky.ActualLanguage];
            }
            else if (StationEditMode == 1)
            {
                TL1.Text = jazyky.SAVE[jazyky.ActualLanguage];
                TL2.Text = jazyky.STORNO[jazyky.ActualLanguage];
            }
            else if (StationEditMode == 2)
            {
                TL1.Text = jazyky.SAVE[jazyky.ActualLanguage];
                TL2.Text = jazyky.STORNO[jazyky.ActualLanguage];
            }

            groupBox9.Text = jazyky.FUNCTION_IMM[jazyky.ActualLanguage];
            groupBox8.Text = jazyky.FUNCTION_INTERCOM[jazyky.ActualLanguage];
            slim_server_active.Text = jazyky.ACTIVATE_IMM[jazyky.ActualLanguage];
            label15.Text = jazyky.IP_ADDRESS[jazyky.ActualLanguage];
            intercom_active.Text = jazyky.ACTIVATE_INTERCOM[jazyky.ActualLanguage];
            label13.Text = jazyky.IP_ADDRESS[jazyky.ActualLanguage];
            camera_active.Text = jazyky.ACTIVATE_CAM[jazyky.ActualLanguage];
            label5.Text = jazyky.NEED_REBOOT[jazyky.ActualLanguage];

            groupBox10.Text = jazyky.DEVICE_NAME[jazyky.ActualLanguage];
            label16.Text = jazyky.DEVICE_NAME[jazyky.ActualLanguage];
            label3.Text = jazyky.FOR_EXAMPLE[jazyky.ActualLanguage];

            groupBox5.Text = jazyky.UPDATE_FROM_FILE[jazyky.ActualLanguage];
            label6.Text = jazyky.FILE[jazyky.ActualLanguage];
            soubor_button.Text = jazyky.OPEN_FILE[jazyky.ActualLanguage];
            aktualizace_button.Text = jazyky.UPDATE_FIRMWARE[jazyky.ActualLanguage];
            Informace.Text = jazyky.INFORMATIONS[jazyky.ActualLanguage] + "---------";
            fwstav_label.Text = jazyky.STATUS[jazyky.ActualLanguage];

            if (LARA_ONLINE == 0)
            {
                FW_label.Text = jazyky.FW_VERSION[jazyky.ActualLanguage] + ": ---------";
            }
            else
            {
                // FWver packs the version as A*10000 + B*1000 + C, so 12345 gives "1.2.345" and
                // 10007 gives "1.0.007".
                FW_label.Text = FillText(13) + ": " + (FWver / 10000).ToString() + "." + ((FWver - ((FWver / 10000) * 10000)) / 1000).ToString() + "." + (FWver % 1000).ToString("D3");
            }
            if (LARA_ONLINE == 0)
            {
                HW_label.Text = jazyky.HW_VERSION[jazyky.ActualLanguage] + ": ---------";
            }
            else
            {
                // Only HWver 1 and 2 have a caption; any other value leaves the previous label
                // text.
                if (HWver == 1) { HW_label.Text = FillText(14) + ": " + jazyky.VERSION_A[jazyky.ActualLanguage]; }
                else if (HWver == 2) { HW_label.Text = FillText(14) + ": " + jazyky.VERSION_B[jazyky.ActualLanguage]; }
            }

            if (LARA_ONLINE == 0)
            {
                Prihlaseni_label.Text = jazyky.LOGIN[jazyky.ActualLanguage] + ": ---------";
            }
            else
            {
                // HelpLogin 1 and 2 map to success and failure; other values keep the label as it
                // was.
                if (HelpLogin == 1) { Prihlaseni_label.Text = jazyky.LOGIN_SUCC[jazyky.ActualLanguage]; }
                else if (HelpLogin == 2) { Prihlaseni_label.Text = jazyky.LOGIN_UNSUCC[jazyky.ActualLanguage]; }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sets TL1 to TL3 for the current StationEditMode. In mode 0, TL2 is enabled only while a
        /// list row is selected, since editing needs one. Modes 1 and 2 enable TL1 (save) and TL2
        /// (cancel). TL3 is disabled in every mode here, and values other than 0 to 2 change
        /// nothing.
        /// </summary>
        private void ButtonsRename()
        {
            if (StationEditMode == 0)
            {
                TL1.Text = jazyky.ADD[jazyky.ActualLanguage];
                TL2.Text = jazyky.EDIT[jazyky.ActualLanguage];

                TL1.Enabled = true;
                if (StationList.SelectedIndex >= 0) { TL2.Enabled = true; } else { TL2.Enabled = false; }

                TL3.Text = "Smazat";
                TL3.Enabled = false;
            }
            else if (StationEditMode == 1 || StationEditMode == 2)
            {
                TL1.Text = jazyky.SAVE[jazyky.ActualLanguage];
                TL2.Text = jazyky.STORNO[jazyky.ActualLanguage];

                TL1.Enabled = true;
                TL2.Enabled = true;
                TL3.Enabled = false;
            }
        }

        /// <summary>
        /// TL1 means add in mode 0 and save in modes 1 and 2. Adding first checks for room, then
        /// opens the entry boxes and locks the list so the selection cannot move while a station is
        /// entered.
        /// </summary>
        private void TL1_Click(object sender, EventArgs e)
        {
            if (StationEditMode == 0)
            {
                // StationsAdd writes at index STATIONS.Count, so a new station is offered only
                // while that index is below MAX_STATIONS.
                if (STATIONS.Count < MAX_STATIONS)
                {
                    StationNameBox.Text = "";
                    StationFileBox.Text = "";
                    StationPortBox.Text = "";
                    StationUrlBox.Text = "";
                    autocheck.Enabled = true;

                    StationEditMode = 1;
                    ButtonsRename();
                    StationNameBox.ReadOnly = false;
                    StationFileBox.ReadOnly = false;
                    StationPortBox.ReadOnly = false;
                    StationUrlBox.ReadOnly = false;
                    StationNameBox.BackColor = System.Drawing.SystemColors.Window;
                    StationFileBox.BackColor = System.Drawing.SystemColors.Window;
                    StationPortBox.BackColor = System.Drawing.SystemColors.Window;
                    StationUrlBox.BackColor = System.Drawing.SystemColors.Window;
                    StationList.Enabled = false;
                    // With no selection, ButtonsRename leaves TL2 disabled once the mode returns
                    // to 0.
                    StationList.ClearSelected();
                }
                else
                {
                    MessageBox.Show(jazyky.STATION_LIST_IS_FULL[jazyky.ActualLanguage], jazyky.WARNING[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (StationEditMode == 1)
            {
                // Nothing changes until the boxes pass validation; on failure the mode stays 1 and
                // the failing box is highlighted.
                if (CheckStationParameters() == 0)
                {
                    // The mode returns to 0 first so ButtonsRename shows add and edit again;
                    // because the selection was cleared, TL2 stays disabled.
                    StationEditMode = 0;
                    ButtonsRename();
                    URLcheck.Enabled = false;

                    // StationsAdd reads the entry boxes, so it has to run before they are cleared
                    // below.
                    StationsAdd();

                    StationList.Enabled = true;
                    StationNameBox.ReadOnly = true;
                    StationNameBox.Text = "";
                    StationFileBox.ReadOnly = true;
                    StationFileBox.Text = "";
                    StationPortBox.ReadOnly = true;
                    StationPortBox.Text = "";
                    StationUrlBox.ReadOnly = true;
                    StationUrlBox.Text = "";
                    autoURLbox.Text = "";
                    autoURLbox.ReadOnly = false;
                    autocheck.CheckState = CheckState.Unchecked;
                    autocheck.Enabled = false;

                    StationNameBox.BackColor = System.Drawing.SystemColors.Control;
                    StationFileBox.BackColor = System.Drawing.SystemColors.Control;
                    StationPortBox.BackColor = System.Drawing.SystemColors.Control;
                    StationUrlBox.BackColor = System.Drawing.SystemColors.Control;
                }
            }
            else if (StationEditMode == 2)
            {
                // Saves the edited row in place at the selected index. The list stayed disabled
                // during the edit, so SelectedIndex still points to the row that was opened.
                if (CheckStationParameters() == 0)
                {
                    StationEditMode = 0;
                    ButtonsRename();

                    StationList.Enabled = true;
                    StationNameBox.ReadOnly = true;
                    StationFileBox.ReadOnly = true;
                    StationPortBox.ReadOnly = true;
                    StationUrlBox.ReadOnly = true;

                    int chosen = StationList.SelectedIndex;

                    // All 13 name chars are zeroed first so a shorter new name leaves no tail of
                    // the old one; "Radio" fills 5 and the other 8 stay '\0'.
                    for (ushort i = 0; i < 13; i++)
                    {
                        STATIONS.StatName[chosen, i] = '\0';
                    }

                    // The name is stored as code page 1250 bytes, one byte per char slot, which
                    // StationName decodes back.
                    byte[] nameBytes = Encoding.GetEncoding(1250).GetBytes(StationNameBox.Text);

                    for (ushort i = 0; i < nameBytes.Length; i++)
                    {
                        STATIONS.StatName[chosen, i] = (char)nameBytes[i];
                    }

                    string[] pole = StationUrlBox.Text.Split('.');

                    for (ushort i = 0; i < 4; i++)
                    {
                        STATIONS.IP[chosen, i] = Convert.ToByte(pole[i]);
                    }

                    STATIONS.Port[chosen] = Convert.ToUInt16(StationPortBox.Text);

                    char[] file = StationFileBox.Text.ToCharArray();

                    // As with the name, the 21 file chars are cleared before the new text is
                    // copied in.
                    for (ushort i = 0; i < 21; i++)
                    {
                        STATIONS.FileName[chosen, i] = '\0';
                    }

                    for (ushort i = 0; i < file.Length; i++)
                    {
                        STATIONS.FileName[chosen, i] = file[i];
                    }

                    // Rebuilding the list drops the selection, so the edited row is selected
                    // again.
                    StationsLoad2Box(-1);
                    StationList.SelectedIndex = chosen;
                }
            }
        }

        /// <summary>
        /// TL2 means edit in mode 0 and cancel in modes 1 and 2. Cancelling an add clears the
        /// boxes; cancelling an edit reloads them from STATIONS, so unsaved typing is discarded.
        /// </summary>
        private void TL2_Click(object sender, EventArgs e)
        {
            if (StationEditMode == 0)
            {
                autocheck.Enabled = true;
                // ButtonsRename enables TL2 in mode 0 only while a row is selected, which gives
                // mode 2 a row to overwrite.
                StationEditMode = 2;
                ButtonsRename();
                StationList.Enabled = false;
                StationNameBox.ReadOnly = false;
                StationNameBox.BackColor = System.Drawing.SystemColors.Window;
                StationFileBox.ReadOnly = false;
                StationFileBox.BackColor = System.Drawing.SystemColors.Window;
                StationPortBox.ReadOnly = false;
                StationPortBox.BackColor = System.Drawing.SystemColors.Window;
                StationUrlBox.ReadOnly = false;
                StationUrlBox.BackColor = System.Drawing.SystemColors.Window;
            }
            else if (StationEditMode == 1)
            {
                StationEditMode = 0;
                autoURLbox.Text = "";
                autoURLbox.ReadOnly = false;
                autocheck.CheckState = CheckState.Unchecked;
                autocheck.Enabled = false;
                ButtonsRename();
                StationList.Enabled = true;
                StationNameBox.ReadOnly = true;
                StationNameBox.Text = "";
                StationFileBox.ReadOnly = true;
                StationFileBox.Text = "";
                StationPortBox.ReadOnly = true;
                StationPortBox.Text = "";
                StationUrlBox.ReadOnly = true;
                StationUrlBox.Text = "";

                StationNameBox.BackColor = System.Drawing.SystemColors.Control;
                StationFileBox.BackColor = System.Drawing.SystemColors.Control;
                StationPortBox.BackColor = System.Drawing.SystemColors.Control;
                StationUrlBox.BackColor = System.Drawing.SystemColors.Control;
            }
            else if (StationEditMode == 2)
            {
                StationEditMode = 0;
                ButtonsRename();

                StationList.Enabled = true;
                autocheck.Enabled = false;
                StationNameBox.ReadOnly = true;
                StationFileBox.ReadOnly = true;
                StationPortBox.ReadOnly = true;
                StationUrlBox.ReadOnly = true;

                StationNameBox.BackColor = System.Drawing.SystemColors.Control;
                StationFileBox.BackColor = System.Drawing.SystemColors.Control;
                StationPortBox.BackColor = System.Drawing.SystemColors.Control;
                StationUrlBox.BackColor = System.Drawing.SystemColors.Control;

                // Each stored char is copied as it is, so the name box receives all 13 slots,
                // including any trailing '\0'.
                char[] name = new char[13];
                char[] file = new char[21];

                for (ushort j = 0; j < 13; j++)
                {
                    name[j] = STATIONS.StatName[StationList.SelectedIndex, j];
                }

                StationNameBox.Text = new string(name);

                StationUrlBox.Text = STATIONS.IP[StationList.SelectedIndex, 0].ToString() + "." +
                                    STATIONS.IP[StationList.SelectedIndex, 1].ToString() + "." +
                                    STATIONS.IP[StationList.SelectedIndex, 2].ToString() + "." +
                                    STATIONS.IP[StationList.SelectedIndex, 3].ToString();
                StationPortBox.Text = STATIONS.Port[StationList.SelectedIndex].ToString();

                for (ushort j = 0; j < 21; j++)
                {
                    file[j] = STATIONS.FileName[StationList.SelectedIndex, j];
                }

                StationFileBox.Text = new string(file);
            }
        }

        /// <summary>
        /// Deletes the selected row by moving every later row up one and decreasing Count. The old
        /// last row stays in memory but lies beyond Count and is not shown. Afterwards the row that
        /// took its place is selected, or the new last row.
        /// </summary>
        private void TL3_Click(object sender, EventArgs e)
        {
            if (StationList.SelectedIndex >= 0)
            {
                int selected = StationList.SelectedIndex;

                // With Count 5 and row 1 selected, rows 2, 3 and 4 move to 1, 2 and 3, and Count
                // becomes 4.
                for (int i = selected; i < (STATIONS.Count - 1); i++)
                {
                    for (int j = 0; j < 13; j++)
                    {
                        STATIONS.StatName[i, j] = STATIONS.StatName[i + 1, j];
                    }

                    for (int j = 0; j < 21; j++)
                    {
                        STATIONS.FileName[i, j] = STATIONS.FileName[i + 1, j];
                    }

                    for (int j = 0; j < 4; j++)
                    {
                        STATIONS.IP[i, j] = STATIONS.IP[i + 1, j];
                    }

                    STATIONS.Port[i] = STATIONS.Port[i + 1];
                }

                STATIONS.Count--;

                StationsLoad2Box(-1);
                // Deleting the last of 5 rows (index 4) leaves 4 items, so index 3 is selected.
                // Deleting the only row gives -1, which clears the selection.
                if (selected <= (StationList.Items.Count - 1))
                {
                    StationList.SelectedIndex = selected;
                }
                else
                {
                    StationList.SelectedIndex = selected - 1;
                }
            }

            // An empty list leaves nothing to show or delete, so the boxes are cleared and locked.
            if (STATIONS.Count == 0)
            {
                StationList.Enabled = true;
                StationNameBox.ReadOnly = true;
                StationNameBox.Text = "";
                StationFileBox.ReadOnly = true;
                StationFileBox.Text = "";
                StationPortBox.ReadOnly = true;
                StationPortBox.Text = "";
                StationUrlBox.ReadOnly = true;
                StationUrlBox.Text = "";
                TL3.Enabled = false;
            }
        }

        /// <summary>
        /// Moves the selected row up one place. It swaps the row with the one above, field by
        /// field, through row 0 of a temporary Stations_Str, then rebuilds the list with the moved
        /// row selected at its new index.
        /// </summary>
        private void UP_Click(object sender, EventArgs e)
        {

            Stations_Str Temp = new Stations_Str();

            int chosen = StationList.SelectedIndex;

            for (int i = 0; i < 13; i++)
            {
                Temp.StatName[0, i] = STATIONS.StatName[chosen - 1, i];
            }

            for (int i = 0; i < 21; i++)
            {
                Temp.FileName[0, i] = STATIONS.FileName[chosen - 1, i];
            }

            for (int i = 0; i < 4; i++)
            {
                Temp.IP[0, i] = STATIONS.IP[chosen - 1, i];
            }

            Temp.Port[0] = STATIONS.Port[chosen - 1];


            for (int i = 0; i < 13; i++)
            {
                STATIONS.StatName[chosen - 1, i] = STATIONS.StatName[chosen, i];
            }

            for (int i = 0; i < 21; i++)
            {
                STATIONS.FileName[chosen - 1, i] = STATIONS.FileName[chosen, i];
            }

            for (int i = 0; i < 4; i++)
            {
                STATIONS.IP[chosen - 1, i] = STATIONS.IP[chosen, i];
            }

            STATIONS.Port[chosen - 1] = STATIONS.Port[chosen];



            for (int i = 0; i < 13; i++)
            {
                STATIONS.StatName[chosen, i] = Temp.StatName[0, i];
            }

            for (int i = 0; i < 21; i++)
            {
                STATIONS.FileName[chosen, i] = Temp.FileName[0, i];
            }

            for (int i = 0; i < 4; i++)
            {
                STATIONS.IP[chosen, i] = Temp.IP[0, i];
            }

            STATIONS.Port[chosen] = Temp.Port[0];

            // The argument is evaluated before StationsLoad2Box clears the items, so it still
            // equals chosen - 1.
            StationsLoad2Box(StationList.SelectedIndex - 1);
            StationList.SelectedIndex = chosen - 1;


        }

        /// <summary>
        /// Mirror of UP_Click: swaps the selected row with the one below and moves the selection
        /// down with it.
        /// </summary>
        private void DOWN_Click(object sender, EventArgs e)
        {
            Stations_Str Temp = new Stations_Str();

            int chosen = StationList.SelectedIndex;

            for (int i = 0; i < 13; i++)
            {
                Temp.StatName[0, i] = STATIONS.StatName[chosen + 1, i];
            }

            for (int i = 0; i < 21; i++)
            {
                Temp.FileName[0, i] = STATIONS.FileName[chosen + 1, i];
            }

            for (int i = 0; i < 4; i++)
            {
                Temp.IP[0, i] = STATIONS.IP[chosen + 1, i];
            }

            Temp.Port[0] = STATIONS.Port[chosen + 1];


            for (int i = 0; i < 13; i++)
            {
                STATIONS.StatName[chosen + 1, i] = STATIONS.StatName[chosen, i];
            }

            for (int i = 0; i < 21; i++)
            {
                STATIONS.FileName[chosen + 1, i] = STATIONS.FileName[chosen, i];
            }

            for (int i = 0; i < 4; i++)
            {
                STATIONS.IP[chosen + 1, i] = STATIONS.IP[chosen, i];
            }

            STATIONS.Port[chosen + 1] = STATIONS.Port[chosen];



            for (int i = 0; i < 13; i++)
            {
                STATIONS.StatName[chosen, i] = Temp.StatName[0, i];
            }

            for (int i = 0; i < 21; i++)
            {
                STATIONS.FileName[chosen, i] = Temp.FileName[0, i];
            }

            for (int i = 0; i < 4; i++)
            {
                STATIONS.IP[chosen, i] = Temp.IP[0, i];
            }

            STATIONS.Port[chosen] = Temp.Port[0];

            // As in UP_Click, SelectedIndex is read before the list is cleared, giving chosen + 1.
            StationsLoad2Box(StationList.SelectedIndex + 1);
            StationList.SelectedIndex = chosen + 1;

        }



        /// <summary>
        /// Computes a bit-serial 16-bit checksum over data[14] up to data[datalen - 1], skipping
        /// the 14-byte header. Each byte enters one bit at a time, lowest bit first: the register
        /// shifts left, the bit becomes bit 0, and when bit 15 was set before the shift the result
        /// is XORed with 4227. From the start value 1, a first byte of 0x01 gives (1 &lt;&lt; 1) |
        /// 1 = 3.
        /// </summary>
        private UInt16 CRC_check(byte[] data, UInt32 datalen)
        {
            UInt16 crc = 1; //guard bit

            for (UInt32 i = 14; i < datalen; i++)
            {
                byte actbyte = data[i];

                for (byte j = 0; j < 8; j++)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        // The cast to UInt16 keeps the low 16 bits, dropping the bit shifted out
                        // of position 15.
                        crc = (UInt16)((crc << 1) | (actbyte & 1));
                        crc ^= 4227;
                    }
                    else
                    {
                        crc = (UInt16)((crc << 1) | (actbyte & 1));
                    }

                    // Brings the next bit of the byte into position 0 for the following round.
                    actbyte >>= 1;

                }
            }

            return crc;
        }


        /// <summary>
        /// Opens a firmware file, reads it whole into FwBuffer and runs DECODE_file on it. The file
        /// is accepted only if its size is in range, the header size and CRC match the computed
        /// values, and the first four bytes are 0xCC. Only then are aktualizace_button and
        /// AKTUALIZACE.UpdateEnabled switched on. Every other path, including an exception, shows
        /// THIS_IS_NOT in red and blanks the labels.
        /// </summary>
        private void soubor_button_Click(object sender, EventArgs e)
        {
            Int64 velikostSouboru = 0;

            // The send button stays off until the newly chosen file passes every check, so an
            // earlier file cannot be sent after a failed selection.
            aktualizace_button.Enabled = false;



            OpenFile.Filter = jazyky.LARA_FW_UPDATE[jazyky.ActualLanguage];
            OpenFile.Title = jazyky.SELECT_FILE[jazyky.ActualLanguage];
            DialogResult VYBER = OpenFile.ShowDialog();

            if (VYBER == DialogResult.OK)
            {
                FileStream fs = new FileStream(OpenFile.FileName, FileMode.Open, FileAccess.Read);


                try
                {
                    cesta_box.Text = OpenFile.FileName;


                    velikostSouboru = fs.Length - 2; //mínus 2 bajty, to je CRC, které se zvlášť řeší...
                    AKTUALIZACE.SizeOfFW = (uint)velikostSouboru - 14; //minus hlavička 14 bajtů
                    
                    AKTUALIZACE.PacketLen = 512;
                    // A 200016-byte file gives velikostSouboru 200014 and SizeOfFW 200000.
                    // Dividing by 512 gives 390 whole packets with 320 bytes left, so the check
                    // below raises NumOfPackets to 391.
                    AKTUALIZACE.NumOfPackets = (ushort)(AKTUALIZACE.SizeOfFW / AKTUALIZACE.PacketLen);

                    if ((AKTUALIZACE.SizeOfFW % AKTUALIZACE.PacketLen) != 0)
                    {
                        AKTUALIZACE.NumOfPackets++;
                    }
                    
  
                    progressBar1.Value = 0;
                    fwstav_label.Text = jazyky.STATUS_READY[jazyky.ActualLanguage];

                    AKTUALIZACE.Status = 0;


                    // The range is tested on the size without the two trailing bytes; a file
                    // outside 100000 to 600000 is rejected without being read.
                    if (velikostSouboru < 100000 || velikostSouboru > 600000)
                    {
                        Informace.Text = jazyky.THIS_IS_NOT[jazyky.ActualLanguage];
                        Informace.ForeColor = System.Drawing.Color.Red;
                        aktualizace_button.Enabled = false;
                        velikost_label.Text = "Velikost: ";
                        CRC_label.Text = "CRC: ";
                        pocet_label.Text = "Počet paketů:";
                    }
                    else
                    {
                        // velikostSouboru + 2 reads the whole file, including the two trailing
                        // bytes.
                        fs.Read(FwBuffer, 0, (int)velikostSouboru+2);
                        // DECODE_file runs before the header and CRC are taken, so every check
                        // below sees the buffer as that call leaves it.
                        DECODE_file(FwBuffer, (int)velikostSouboru+2);

                        AKTUALIZACE.CRC = CRC_check(FwBuffer, (uint)velikostSouboru); //CRC se počítá bez posledních dvou bajtů
                        CRC_label_calc.Text = "CRC calc: " + AKTUALIZACE.CRC.ToString();


                        //Vytažení dat z hlavičky
                        AKTUALIZACE.SizeOfFWfromFile = (uint)((FwBuffer[4] << 24) | (FwBuffer[5] << 16) | (FwBuffer[6] << 8) | FwBuffer[7]) ;
                        // The expected CRC comes from header bytes 8 and 9, high byte first, and
                        // is compared below with the value computed over the payload.
                        AKTUALIZACE.CRCfromFile = (ushort)((FwBuffer[8] << 8) | FwBuffer[9]);

                        Byte Verze_FWa, Verze_FWb;
                        UInt16 Fversion;

                        Verze_FWa = FwBuffer[10];
                        Verze_FWb = FwBuffer[11];
                        // The third version part comes from bytes 12 and 13, high byte first; with
                        // 1, 2 and 5 the text reads "v1.2.005".
                        Fversion = (UInt16)((FwBuffer[12] << 8) | FwBuffer[13]);
                                         



                        // The checks run in order (size, CRC, then the four leading bytes), the
                        // first failure decides, and all give the same message.
                        if (AKTUALIZACE.SizeOfFW != AKTUALIZACE.SizeOfFWfromFile)
                        {
                            Informace.Text = jazyky.THIS_IS_NOT[jazyky.ActualLanguage];
                            Informace.ForeColor = System.Drawing.Color.Red;
                            aktualizace_button.Enabled = false;
                            velikost_label.Text = "Velikost: ";
                            CRC_label.Text = "CRC: ";
                            pocet_label.Text = "Počet paketů:";
                        }
                        else if (AKTUALIZACE.CRC != AKTUALIZACE.CRCfromFile)
                        {
                            Informace.Text = jazyky.THIS_IS_NOT[jazyky.ActualLanguage];
                            Informace.ForeColor = System.Drawing.Color.Red;
                            aktualizace_button.Enabled = false;
                            velikost_label.Text = "Velikost: ";
                            CRC_label.Text = "CRC: ";
                            pocet_label.Text = "Počet paketů:";
                        }
                        else if (FwBuffer[0] != 0xCC || FwBuffer[1] != 0xCC 
                            || FwBuffer[2] != 0xCC || FwBuffer[3] != 0xCC )
                        {
                            Informace.Text = jazyky.THIS_IS_NOT[jazyky.ActualLanguage];
                            Informace.ForeColor = System.Drawing.Color.Red;
                            aktualizace_button.Enabled = false;
                            velikost_label.Text = "Velikost: ";
                            CRC_label.Text = "CRC: ";
                            pocet_label.Text = "Počet paketů:";
                        }
                        else
                        {
                            Informace.Text = jazyky.INFORMATIONS[jazyky.ActualLanguage] + " v" + Verze_FWa.ToString() + "." + Verze_FWb.ToString() + "." + Fversion.ToString("D3");
                            Informace.ForeColor = System.Drawing.Color.Green;
                            aktualizace_button.Enabled = true;
                            AKTUALIZACE.UpdateEnabled = true;
                            velikost_label.Text = "Velikost: " + AKTUALIZACE.SizeOfFW.ToString();
                            CRC_label.Text = "CRC: " + AKTUALIZACE.CRC.ToString();
                            pocet_label.Text = "Počet paketů: " + AKTUALIZACE.NumOfPackets.ToString();

                        }

                    }
                    






                }
                catch
                {
                    Informace.Text = jazyky.THIS_IS_NOT[jazyky.ActualLanguage];
                    Informace.ForeColor = System.Drawing.Color.Red;
                    aktualizace_button.Enabled = false;
                    velikost_label.Text = "Velikost: ";
                    CRC_label.Text = "CRC: ";
                    pocet_label.Text = "Počet paketů:";
                }
                finally
                {
                    // The stream is closed on every path, whether the file is accepted, rejected
                    // or throws.
                    fs.Close();
                }

            }

        }

        /// <summary>
        /// progressBar1 runs from 0 to NumOfPackets - 1, so x counts packets from 1: x = 1 shows 0,
        /// and x = NumOfPackets fills the bar.
        /// </summary>
        public void SetStatus(UInt16 x)
        {
            progressBar1.Value = x - 1;
        }
        /// <summary>
        /// Sends the checked firmware in FwBuffer with AKTUALIZACE's size, packet count and CRC,
        /// plus the IP and login boxes. A return of 0 from SendFwPacket means done; anything else
        /// shows ERROR. It relies on soubor_button_Click having filled that state, which is where
        /// this button gets enabled.
        /// </summary>
        private void aktualizace_button_Click(object sender, EventArgs e)
        {
          
                    Byte silent = 0;

                    // silent_check becomes the byte 1 or 0 that is passed to SendFwPacket.
                    if (silent_check.Checked == true)
                    {
                        silent = 1;
                    }

                    fwstav_label.Text = jazyky.STATUS_SENDING[jazyky.ActualLanguage];
                    progressBar1.Minimum = 0;
                    // The maximum is one below the packet count to match SetStatus, which
                    // subtracts 1.
                    progressBar1.Maximum = AKTUALIZACE.NumOfPackets-1;

                    int vysledek = TCPComm.SendFwPacket(TextBox_IP.Text, FwBuffer, AKTUALIZACE.SizeOfFW, AKTUALIZACE.NumOfPackets, AKTUALIZACE.CRC, login_box.Text, password_box.Text, silent);

                    if (vysledek == 0)
                    {
                        Status.Text = jazyky.ALL_DONE[jazyky.ActualLanguage];
                        fwstav_label.Text = jazyky.STATUS_SENT[jazyky.ActualLanguage];
                    }
                    else
                    {
                        Status.Text = jazyky.ERROR[jazyky.ActualLanguage];
                    }
               
        }

        private void TextBox_port_TextChanged(object sender, EventArgs e)
        {

        }

        private void CRC_label_calc_Click(object sender, EventArgs e)
        {

        }

        private void LanguageBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is used directly as the language index into every jazyky table, so the
            // order of LanguageBox items has to match those tables.
            jazyky.ActualLanguage = (byte)LanguageBox.SelectedIndex;
            SetLanguage();
        }

        /// <summary>
        /// With a static address the IP, mask and gateway are the user's to enter. With DHCP they
        /// are read-only and show the address that the device reported.
        /// </summary>
        private void StaticIPButton_CheckedChanged(object sender, EventArgs e)
        {
            // This handler only unlocks the boxes; locking and refilling them is done by
            // DHCP_button_CheckedChanged when that radio button becomes checked.
            if (StaticIPButton.Checked)
            {
                IP_set_textbox.ReadOnly = false;
                mask_set_textbox.ReadOnly = false;
                gate_set_textbox.ReadOnly = false;
            }
        }

        private void DHCP_button_CheckedChanged(object sender, EventArgs e)
        {
            if (DHCP_button.Checked)
            {
                IP_set_textbox.ReadOnly = true;
                mask_set_textbox.ReadOnly = true;
                gate_set_textbox.ReadOnly = true;
                IP_set_textbox.Text = string.Join(".", P_IP);
                mask_set_textbox.Text = string.Join(".", P_Mask);
                gate_set_textbox.Text = string.Join(".", P_Gateway);
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The window title holds the version built in Form1_Load, so this message shows it.
            MessageBox.Show(this.Text, "LARA Configurator", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The name of station a, decoded from its 13 code page 1250 bytes.
        /// </summary>
        private string StationName(int a)
        {
            byte[] dData = new byte[13];
            // Each char holds one byte of code page 1250 text; casting back keeps its low 8 bits
            // for decoding.
            for (int i = 0; i < 13; i++) dData[i] = (byte)STATIONS.StatName[a, i];
            // TrimEnd drops the '\0' padding of names shorter than 13 bytes, so "Radio" followed
            // by 8 zeros becomes "Radio".
            return Encoding.GetEncoding("windows-1250").GetString(dData).TrimEnd('\0');
        }

        /// <summary>
        /// Rebuilds the list from STATIONS and selects the station select, or none when it is -1.
        /// </summary>
        private void StationsLoad2Box(int select)
        {
            // Clear also drops the selection, which callers restore through select or by setting
            // SelectedIndex afterwards.
            StationList.Items.Clear();
            for (int a = 0; a < STATIONS.Count; a++)
            {
                StationList.Items.Add(StationName(a));
            }
            // The counter is refreshed here, so each rebuild keeps it current.
            StationsCountLabel.Text = jazyky.NUMBER_OF_STATIONS[jazyky.ActualLanguage] + STATIONS.Count.ToString() + " z " + MAX_STATIONS.ToString();

            if (select >= 0)
            {
                StationList.SelectedIndex = select;
            }
        }

        /// <summary>
        /// Stores a station into a slot the way TL1_Click stores an edited one: the name as code
        /// page 1250 bytes, the IP split on dots, the port and the file name, each field cleared
        /// first.
        /// </summary>
        private void StoreStation(Stations_Str stations, int slot, string name, string ip, string port, string file)
        {
            byte[] nameBytes = Encoding.GetEncoding(1250).GetBytes(name);
            string[] pole = ip.Split('.');

            // Names longer than 13 bytes are cut to 13; shorter ones are padded with '\0' in the
            // same pass.
            for (int i = 0; i < 13; i++) stations.StatName[slot, i] = (i < nameBytes.Length) ? (char)nameBytes[i] : '\0';
            // Convert.ToByte throws on text that is not a byte value, so callers validate with
            // StationFault first.
            for (int i = 0; i < 4; i++) stations.IP[slot, i] = Convert.ToByte(pole[i]);
            stations.Port[slot] = Convert.ToUInt16(port);
            // File names are kept as chars, cut at 21 and padded with '\0'.
            for (int i = 0; i < 21; i++) stations.FileName[slot, i] = (i < file.Length) ? file[i] : '\0';
        }

        /// <summary>
        /// Adds the station in the entry boxes after the last one.
        /// </summary>
        private void StationsAdd()
        {
            // Row STATIONS.Count is the first free one; TL1_Click offers an add only while that
            // index is below MAX_STATIONS.
            StoreStation(STATIONS, STATIONS.Count, StationNameBox.Text, StationUrlBox.Text, StationPortBox.Text, StationFileBox.Text);
            STATIONS.Count++;
            StationsLoad2Box(-1);
        }

        /// <summary>
        /// 0 when a station slot can hold these texts; otherwise 1 no name, 2 not an IPv4 address
        /// of four numbers, 3 a port that is not a number, 4 a port number that does not fit a
        /// UInt16.
        /// </summary>
        private int StationFault(string name, string ip, string port)
        {
            byte cislo;
            UInt16 portCislo;
            string[] pole = ip.Split('.');

            // Checks run in order, and the first failure decides the code; a name made only of
            // spaces or '\0' counts as none.
            if (name.Trim('\0', ' ') == "") return 1;
            if (pole.Length != 4 || !pole.All(x => byte.TryParse(x, out cislo))) return 2;
            // "80a" gives 3, and so does an empty port.
            if (port == "" || !port.All(char.IsDigit)) return 3;
            // A port of only digits that is too big, such as "70000", gives 4.
            if (!UInt16.TryParse(port, out portCislo)) return 4;
            return 0;
        }

        /// <summary>
        /// Runs StationFault on the three entry boxes and returns 0 when they pass. Otherwise it
        /// marks the failing box, shows the matching message and returns 1.
        /// </summary>
        public byte CheckStationParameters()
        {
            // Both arrays are indexed by StationFault's code minus 1: code 2 picks StationUrlBox
            // and INVALID_IP, and codes 3 and 4 both mark the port box.
            TextBox[] boxes = { StationNameBox, StationUrlBox, StationPortBox, StationPortBox };
            string[][] texts = { jazyky.ENTER_STATION_NAME, jazyky.INVALID_IP, jazyky.INVALID_PORT_FORMAT, jazyky.INVALID_PORT_NUMBER };
            int chyba = StationFault(StationNameBox.Text, StationUrlBox.Text, StationPortBox.Text);

            // The colours are reset first, so a highlight from an earlier failed attempt
            // disappears.
            StationNameBox.BackColor = System.Drawing.SystemColors.Window;
            StationUrlBox.BackColor = System.Drawing.SystemColors.Window;
            StationPortBox.BackColor = System.Drawing.SystemColors.Window;
            if (chyba == 0)
            {
                return 0;
            }

            boxes[chyba - 1].BackColor = System.Drawing.Color.LightCoral;
            MessageBox.Show(texts[chyba - 1][jazyky.ActualLanguage], jazyky.ERROR_WHEN[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return 1;
        }

        private void autocheck_CheckedChanged(object sender, EventArgs e)
        {
            // The URL box is editable only while the option is on; calling the TextChanged handler
            // re-evaluates URLcheck for the new state.
            autoURLbox.ReadOnly = !autocheck.Checked;
            autoURLbox_TextChanged(sender, e);
        }

        private void autoURLbox_TextChanged(object sender, EventArgs e)
        {
            // URLcheck needs the option on and some text to resolve.
            URLcheck.Enabled = autocheck.Checked && autoURLbox.Text != "";
        }

        /// <summary>
        /// Fills the station's IP, port and file name from a stream URL such as
        /// http://host:8000/live.mp3; a host name is resolved to its IPv4 address.
        /// </summary>
        private void URLcheck_Click(object sender, EventArgs e)
        {
            Uri adresa;
            IPAddress ip = null;

            // A parse or lookup failure leaves ip null; the catch turns DNS exceptions into the
            // same message as a bad URL.
            if (Uri.TryCreate(autoURLbox.Text.Trim(), UriKind.Absolute, out adresa) && adresa.Host != "")
            {
                try
                {
                    // The first IPv4 address is taken because a station row holds four bytes; an
                    // IP literal comes back as itself.
                    ip = Dns.GetHostAddresses(adresa.Host).FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
                }
                catch { }
            }

            if (ip == null)
            {
                MessageBox.Show(jazyky.ADDRESS_WAS_NOT[jazyky.ActualLanguage], jazyky.ADDRESS_ERROR[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The path, with its leading slash removed and escapes undone, becomes the file name:
            // "/live%20one.mp3" gives "live one.mp3".
            string file = Uri.UnescapeDataString(adresa.AbsolutePath).TrimStart('/');
            StationUrlBox.Text = ip.ToString();
            // Uri supplies a scheme's default port, such as 80 for http; schemes without one
            // report -1, which falls back to 80.
            StationPortBox.Text = ((adresa.Port > 0) ? adresa.Port : 80).ToString();
            // The name is cut to the box's MaxLength.
            StationFileBox.Text = file.Substring(0, Math.Min(file.Length, StationFileBox.MaxLength));
        }

        /// <summary>
        /// Writes the station list to a text file, one station a line: name, IP, port and file
        /// name, separated by tabs.
        /// </summary>
        private void export_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = jazyky.STATION_LIST_EXPORT[jazyky.ActualLanguage];
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                StringBuilder seznam = new StringBuilder();
                for (int a = 0; a < STATIONS.Count; a++)
                {
                    char[] file = new char[21];
                    for (int i = 0; i < 21; i++) file[i] = STATIONS.FileName[a, i];

                    // The name goes through StationName, so it is decoded from code page 1250, and
                    // the file name loses its '\0' padding; both keep the line readable by
                    // import_Click.
                    seznam.Append(StationName(a) + "\t" + STATIONS.IP[a, 0] + "." + STATIONS.IP[a, 1] + "." + STATIONS.IP[a, 2] + "." + STATIONS.IP[a, 3] +
                                  "\t" + STATIONS.Port[a] + "\t" + new string(file).TrimEnd('\0') + "\r\n");
                }
                // Written as UTF-8, the same encoding import_Click reads.
                File.WriteAllText(dialog.FileName, seznam.ToString(), Encoding.UTF8);
                MessageBox.Show(jazyky.THE_LIST_OF_STATIONS[jazyky.ActualLanguage], jazyky.STATION_LIST_EXPORT[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Any failure while building or writing the file ends here.
                MessageBox.Show(jazyky.EXPORT_ERROR[jazyky.ActualLanguage], jazyky.STATION_LIST_EXPORT[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reads a list written by export_Click, at most MAX_STATIONS stations. A file that is not
        /// such a list leaves the stations as they were.
        /// </summary>
        private void import_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = jazyky.STATION_LIST_IMPORT[jazyky.ActualLanguage];
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Lines are parsed into a fresh Stations_Str, and STATIONS is replaced only after
            // every line passes, so a bad line leaves the current list untouched.
            Stations_Str nove = new Stations_Str();
            try
            {
                foreach (string radek in File.ReadAllLines(dialog.FileName, Encoding.UTF8))
                {
                    string[] pole = radek.Split('\t');
                    // The limit is checked before the line is parsed, so lines past MAX_STATIONS
                    // are ignored even when malformed.
                    if (nove.Count == MAX_STATIONS) break;
                    // An empty line or one with a bad field throws and rejects the whole file. The
                    // file-name field is not checked, and StoreStation cuts it to 21 chars.
                    if (pole.Length != 4 || StationFault(pole[0], pole[1], pole[2]) != 0) throw new FormatException();

                    StoreStation(nove, nove.Count, pole[0], pole[1], pole[2], pole[3]);
                    nove.Count++;
                }
            }
            catch
            {
                MessageBox.Show(jazyky.IMPORT_ERROR[jazyky.ActualLanguage], jazyky.STATION_LIST_IMPORT[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // An empty file gives Count 0 and empties the list.
            STATIONS = nove;
            StationsLoad2Box(-1);
            MessageBox.Show(jazyky.THE_LIST_OF_STATIONS2[jazyky.ActualLanguage] + jazyky.WAS_IMPORTED[jazyky.ActualLanguage] + nove.Count.ToString() +
                            jazyky.STATIONS[jazyky.ActualLanguage] + jazyky.NOW[jazyky.ActualLanguage], jazyky.STATION_LIST_IMPORT[jazyky.ActualLanguage], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
