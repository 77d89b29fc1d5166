/*
 * Tests the station list tab: filling a station from a typed URL, exporting the list to a text
 * file and importing it back, and refusing a file that is not a station list. Loaded brings each
 * test to a loaded window showing tab 1. The export test also saves and reloads, to show that
 * imported stations reach the device.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LARA_Configurator.Tests
{
    public class ListFileTests
    {
        private static void Loaded(User user)
        {
            user.Device();
            user.Start();
            user.Load();
            user.Tab(1);
        }

        [Theory]
        [InlineData("http://127.0.0.1:8000/live.mp3", "127.0.0.1", "8000", "live.mp3")]
        [InlineData("http://localhost/radio", "127.0.0.1", "80", "radio")]
        public void UrlFillsTheStation(string url, string ip, string port, string file)
        {
            User.Run(user =>
            {
                Loaded(user);
                user.Click("TL1");
                user.Get<CheckBox>("autocheck").Checked = true;
                user.Type("autoURLbox", url);
                user.Click("URLcheck");
                Assert.Equal(ip, user.Text("StationUrlBox"));
                Assert.Equal(port, user.Text("StationPortBox"));
                Assert.Equal(file, user.Text("StationFileBox"));
            });
        }

        [Fact]
        public void UnreadableUrlIsRefused()
        {
            User.Run(user =>
            {
                Loaded(user);
                user.Click("TL1");
                // The port is set first, so the last assertion can show that a failed parse leaves
                // the station boxes as they were.
                user.Type("StationPortBox", "81");
                user.Get<CheckBox>("autocheck").Checked = true;
                user.Type("autoURLbox", "not a url");
                user.Click("URLcheck", User.OK);
                Assert.Equal("The address was not recognized ...", user.Messages.Last());
                Assert.Equal("81", user.Text("StationPortBox"));
            });
        }

        [Fact]
        public void ExportedListImportsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            User.Run(user =>
            {
                Loaded(user);
                // Each pass adds one station between two TL1 clicks, the same steps as
                // StationTests.Add.
                foreach (string name in new[] { "One", "Two", "Three" })
                {
                    user.Click("TL1");
                    user.Type("StationNameBox", name);
                    user.Type("StationUrlBox", "127.0.0.1");
                    user.Type("StationPortBox", "8000");
                    user.Type("StationFileBox", name.ToLower() + ".mp3");
                    user.Click("TL1");
                }
                user.Click("export", User.File(path), User.OK);
                Assert.Equal("The list of stations has been successfully exported!", user.Messages.Last());

                // Removing index 0 moves the next station up to index 0, so three passes empty the
                // list.
                for (int i = 0; i < 3; i++)
                {
                    user.Get<ListBox>("StationList").SelectedIndex = 0;
                    user.Click("TL3");
                }
                Assert.Empty(user.Stations());

                user.Click("import", User.File(path), User.OK);
                // Only the start of the message is matched, and the stations must come back in
                // their exported order.
                Assert.StartsWith("The list of stations has been successfully imported!\r\nWas imported 3 stations.", user.Messages.Last());
                Assert.Equal(new[] { "One", "Two", "Three" }, user.Stations());
                user.Save();
                Assert.Contains("stations saved: page 0, 3 stations", user.Printed.ToString());

                // The third station's file name has to survive the import, the save, and a second
                // Start and Load.
                user.Start();
                user.Load();
                user.Get<ListBox>("StationList").SelectedIndex = 2;
                Assert.Equal("three.mp3", user.Text("StationFileBox"));
            });
            // The file is deleted only after Run, because the test uses it for both export and
            // import.
            File.Delete(path);
        }

        [Fact]
        public void ImportRefusesAFileThatIsNotAList()
        {
            string path = Path.GetTempFileName();
            // The first line is a valid tab-separated station and the second is not, so the whole
            // import must be refused, good line included.
            File.WriteAllText(path, "One\t127.0.0.1\t8000\tone.mp3\r\nthis is no station\r\n");
            User.Run(user =>
            {
                Loaded(user);
                user.Click("TL1");
                user.Type("StationNameBox", "Kept");
                user.Type("StationUrlBox", "127.0.0.1");
                user.Type("StationPortBox", "80");
                user.Click("TL1");
                user.Click("import", User.File(path), User.OK);
                Assert.Equal("Import error", user.Messages.Last());
                // The refused import leaves the existing list untouched.
                Assert.Equal(new[] { "Kept" }, user.Stations());
            });
            File.Delete(path);
        }
    }
}
