/*
 * Checks the window after Start alone: the title, the disabled settings tab, the UDP client, the
 * language switch and the help message. It also checks how the DHCP and static choices lock the
 * address boxes and refill them with the device's values.
 */
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace LARA_Configurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsInEnglishAndSwitchesLanguage()
        {
            User.Run(user =>
            {
                user.Start();
                Assert.Equal("LARA Configurator v1.2.001", user.Form.Text);
                Assert.False(user.Get<TabControl>("Nastaveni_tab").Enabled);
                // client_ref must already hold a UdpClient before any load.
                Assert.NotNull(user.Get<UdpClient>("client_ref"));
                Assert.Equal("Load settings", user.Text("Nacist_button"));

                ComboBox language = user.Get<ComboBox>("LanguageBox");
                // Index 1 switches the texts to Czech, and index 0 switches them back to English.
                language.SelectedIndex = 1;
                Assert.Equal("Načíst nastavení", user.Text("Nacist_button"));
                Assert.Equal("Stav: nepřipojeno", user.Text("Stav_label"));
                language.SelectedIndex = 0;
                Assert.Equal("Load settings", user.Text("Nacist_button"));
            });
        }

        [Fact]
        public void HelpShowsNameAndVersion()
        {
            User.Run(user =>
            {
                user.Start();
                // The help picture shows one message with the name and version, dismissed by OK.
                user.Click("pictureBox1", User.OK);
                Assert.Equal(new[] { "LARA Configurator v1.2.001" }, user.Messages);
            });
        }

        [Fact]
        public void StaticAndDhcpSwitchTheAddressBoxes()
        {
            User.Run(user =>
            {
                user.Device();
                user.Start();
                user.Load();
                Assert.True(user.Get<RadioButton>("DHCP_button").Checked);
                Assert.True(user.Box("IP_set_textbox").ReadOnly);

                user.Click("StaticIPButton");
                Assert.False(user.Box("IP_set_textbox").ReadOnly);
                Assert.False(user.Box("mask_set_textbox").ReadOnly);
                Assert.False(user.Box("gate_set_textbox").ReadOnly);
                user.Type("IP_set_textbox", "10.0.0.5");

                user.Click("DHCP_button");
                Assert.True(user.Box("gate_set_textbox").ReadOnly);
                Assert.Equal("127.0.0.1", user.Text("IP_set_textbox"));
                Assert.Equal("255.0.0.0", user.Text("mask_set_textbox"));
            });
        }
    }
}
