/*
 * Runs the device search dialog against simulated devices on the loopback network and checks what
 * it lists and what picking a row does. Each dialog callback returns false and leaves the dialog
 * alone until the dialog's labels include "Search completed.". Only then does it read the results
 * and close the dialog.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LARA_Configurator.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchListsBothDevicesAndSelectsOne()
        {
            // The search must stay on this machine (tests/App.config).
            Assert.Equal("127.255.255.255", ConfigurationManager.AppSettings["BroadcastAddress"]);
            User.Run(user =>
            {
                user.Device("127.0.0.1", "--name", "Kitchen", "--mac", "00:11:22:33:44:01");
                user.Device("127.0.0.2", "--name", "Office", "--mac", "00:11:22:33:44:02");
                user.Start();
                // The callback fills these, so the assertions can run after the dialog is gone.
                string[] rows = null, labels = null;
                Func<Form, bool> pick = dialog =>
                {
                    labels = dialog.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                    if (!labels.Contains("Search completed.")) return false;
                    ListView list = dialog.Controls.OfType<ListView>().Single();
                    // Each row's subitems are joined with spaces and the rows are sorted, so the
                    // order in which the devices answer does not matter.
                    rows = list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).OrderBy(r => r).ToArray();
                    list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "127.0.0.2").Selected = true;
                    dialog.Controls.OfType<Button>().Single().PerformClick();
                    return true;
                };
                user.Click("vyhledat", pick);

                Assert.Equal(new[] { "Kitchen 127.0.0.1 00:11:22:33:44:01", "Office 127.0.0.2 00:11:22:33:44:02" }, rows);
                Assert.Contains("Number of found devices: 2", labels);
                Assert.Equal("127.0.0.2", user.Text("TextBox_IP"));
                // Load now talks to the chosen device, so the Office name comes back.
                user.Load();
                Assert.Equal("Office", user.Text("zone_name_box"));
            });
        }

        [Fact]
        public void SearchWithNoDeviceFindsNone()
        {
            Assert.Equal("127.255.255.255", ConfigurationManager.AppSettings["BroadcastAddress"]);
            User.Run(user =>
            {
                user.Start();
                string[] labels = null;
                user.Click("vyhledat", dialog =>
                {
                    labels = dialog.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                    if (!labels.Contains("Search completed.")) return false;
                    // Closing instead of picking a row leaves TextBox_IP at its starting
                    // 127.0.0.1.
                    dialog.Close();
                    return true;
                });
                Assert.Contains("Number of found devices: 0", labels);
                Assert.Equal("127.0.0.1", user.Text("TextBox_IP"));
            });
        }
    }
}
