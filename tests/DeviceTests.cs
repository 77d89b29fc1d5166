/*
 * Drives the configurator window against simulated devices through the User helper. Each test
 * declares a device with command-line style options, starts the program, and then loads, saves or
 * clicks. It then checks control texts, message-box texts and what the device printed. Every test
 * keeps the order Device, Start, then Load or clicks, and Start may run again in the same test to
 * show what a restart keeps. SwitchOff replaces a device's log so that the first line the device
 * prints stops it, which turns a save into a partial failure.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LaraDevice;
using Xunit;

namespace LARA_Configurator.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void LoadFillsTheTabsAndTheDeviceBox()
        {
            User.Run(user =>
            {
                // The options give the device the zone name Kitchen, which zone_name_box must show
                // after Load.
                user.Device("127.0.0.1", "--hw", "2", "--name", "Kitchen");
                user.Start();
                user.Load();

                // Nastaveni_tab is disabled after Start alone (see StartTests), so Enabled here
                // shows that the load succeeded.
                Assert.True(user.Get<TabControl>("Nastaveni_tab").Enabled);
                Assert.Equal("admin", user.Text("login_adm_set_textbox"));
                Assert.Equal("PASSWORD", user.Text("password_adm_conf_set_textbox"));
                Assert.Equal("user", user.Text("login_set_textbox"));
                Assert.Equal("127.0.0.1", user.Text("IP_set_textbox"));
                Assert.Equal("UTC + 01:00", user.Get<ComboBox>("pasmo").SelectedItem);
                Assert.Equal("Kitchen", user.Text("zone_name_box"));
                // A WinForms control reports Visible as false while any parent is hidden, so tab 2
                // is shown before groupBox8 is checked.
                user.Tab(2);
                Assert.True(user.Get<GroupBox>("groupBox8").Visible);
                Assert.Equal("Status: connected", user.Text("Stav_label"));
                Assert.Equal("FW version: 1.2.001", user.Text("FW_label"));
                Assert.Equal("HW version: version B", user.Text("HW_label"));
                Assert.Equal("Login: successful", user.Text("Prihlaseni_label"));
            });
        }

        [Fact]
        public void SavedSettingsComeBackAfterARestart()
        {
            User.Run(user =>
            {
                user.Device();
                user.Start();
                user.Load();
                user.Type("zone_name_box", "Obývák");
                user.Type("SNTP_IP_box", "127.0.0.9");
                user.Get<ComboBox>("pasmo").SelectedIndex = 31;     // UTC - 10:30
                user.Get<CheckBox>("letnicas").Checked = true;
                // IP_set_textbox is read-only under DHCP (see StartTests), so static addressing is
                // chosen before typing into it.
                user.Click("StaticIPButton");
                user.Type("IP_set_textbox", "127.0.0.5");
                user.Save();
                // Printed collects the device's output, so this shows the name reached the device
                // with its non-ASCII letters intact.
                Assert.Contains("settings saved: device name Obývák", user.Printed.ToString());

                // Everything asserted below has to come back through a second Start and Load
                // against the same device.
                user.Start();
                user.Load();
                Assert.Equal("Obývák", user.Text("zone_name_box"));
                Assert.Equal("127.0.0.9", user.Text("SNTP_IP_box"));
                Assert.Equal(31, user.Get<ComboBox>("pasmo").SelectedIndex);
                Assert.True(user.Get<CheckBox>("letnicas").Checked);
                Assert.True(user.Get<RadioButton>("StaticIPButton").Checked);
                Assert.Equal("127.0.0.5", user.Text("IP_set_textbox"));
            });
        }

        [Fact]
        public void SaveFailsWhenTheDeviceGoesAwayMidway()
        {
            User.Run(user =>
            {
                Device device = user.Device();
                user.Start();
                user.Load();
                // From here the first WriteLine(string) on the device's log stops it, so the save
                // below starts and then loses the device.
                device.Log = new SwitchOff(device);
                // The handlers answer the dialogs this click raises, in turn: Yes to the question,
                // then OK to the message that follows.
                user.Click("Ulozit_button", User.Press("Yes"), User.OK);
                Assert.Equal("Operation failed", user.Messages.Last());
            });
        }

        /// <summary>Switches the device off when it prints that the settings are saved, before the stations come.</summary>
        private class SwitchOff : StringWriter
        {
            private readonly Device device;

            public SwitchOff(Device device)
            {
                this.device = device;
            }

            /// <summary>
            /// The value is never written, and each call stops the device again.
            /// </summary>
            public override void WriteLine(string value)
            {
                device.Stop();
            }
        }

        [Fact]
        public void RemoteControlButtonsReachTheDevice()
        {
            User.Run(user =>
            {
                user.Device();
                user.Start();
                foreach (string button in new[] { "PLAY", "STOP", "NEXT", "PREVIOUS", "VOLUME_UP", "VOLUME_DOWN", "Mute" })
                {
                    user.Click(button);
                }
                // Each matching line loses its 16-character prefix "remote control: ", and Trim
                // drops any \r left by splitting on \n alone. For example "remote control: 3 PLAY"
                // becomes "3 PLAY". The order must follow the clicks.
                Assert.Equal(new[] { "3 PLAY", "4 STOP", "10 NEXT", "11 PREVIOUS", "6 VOL+", "7 VOL-", "9 MUTE" },
                             user.Printed.ToString().Split('\n').Where(l => l.StartsWith("remote control: ")).Select(l => l.Substring(16).Trim()));
                // No Load came first and no handler was given, yet no dialog may appear.
                Assert.Empty(user.Messages);
            });
        }

        [Fact]
        public void WrongPasswordColoursTheLoginBoxes()
        {
            User.Run(user =>
            {
                // The device wants the password secret, which the window's login fields do not
                // hold, so the login fails.
                user.Device("127.0.0.1", "--password", "secret");
                user.Start();
                // Clicking Nacist_button directly, with OK to dismiss the failure message,
                // exercises the failed load.
                user.Click("Nacist_button", User.OK);
                Assert.Equal(new[] { "Operation failed" }, user.Messages);
                Assert.Equal("Login: unsuccessful", user.Text("Prihlaseni_label"));
                Assert.Equal(Color.LightCoral, user.Box("password_box").BackColor);

                // After the failed login, the remote buttons warn the user and send nothing to the
                // device.
                user.Click("PLAY", User.OK);
                Assert.Equal("Wrong login name or password!", user.Messages.Last());
                Assert.DoesNotContain("remote control", user.Printed.ToString());
            });
        }

        [Fact]
        public void OtherFirmwareIsRefused()
        {
            User.Run(user =>
            {
                // The device reports a 1.3 firmware, and the refusal message shows only its first
                // two parts, as 1.3.xxx.
                user.Device("127.0.0.1", "--fw", "1.3.4");
                user.Start();
                user.Click("Nacist_button", User.OK);
                Assert.Equal(new[] { "The program does not support the device firmware, version 1.3.xxx!" }, user.Messages);
                Assert.False(user.Get<TabControl>("Nastaveni_tab").Enabled);
            });
        }

        [Fact]
        public void NoDeviceCannotBeConnected()
        {
            User.Run(user =>
            {
                // No device is declared, so nothing answers at the window's address.
                user.Start();
                user.Click("Nacist_button", User.OK);
                Assert.Equal(new[] { "Unable to connect to the device!" }, user.Messages);
                Assert.Equal("Status: not connected", user.Text("Stav_label"));
            });
        }

        /// <summary>
        /// Each row breaks one input: an empty name, a fourth part above 255, and an address with
        /// only three parts.
        /// </summary>
        [Theory]
        [InlineData("zone_name_box", "", "No name was inserted!")]
        [InlineData("IP_set_textbox", "127.0.0.300", "Invalid IP address format!")]
        [InlineData("IP_set_textbox", "127.0.0", "Invalid IP address format!")]
        public void SaveRefusesABadInput(string box, string text, string message)
        {
            User.Run(user =>
            {
                user.Device();
                user.Start();
                user.Load();
                user.Click("StaticIPButton");
                user.Type(box, text);
                user.Click("Ulozit_button", User.Press("Yes"), User.OK);
                Assert.Equal(message, user.Messages.Last());
                Assert.Equal(Color.LightCoral, user.Box(box).BackColor);
                // Nothing containing "saved" may be printed, so a refused input must stop the save
                // before anything reaches the device.
                Assert.DoesNotContain("saved", user.Printed.ToString());
            });
        }
    }
}
