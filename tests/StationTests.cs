/*
 * Edits the station list of a loaded window and checks what reaches the device. The tests cover
 * adding, editing, cancelling, moving and removing stations, saving and reading them back,
 * refusing bad input and stopping at a full list. Add, Select and Reload are the steps the tests
 * repeat. Reload is also how a saved list is shown to have reached the device.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LARA_Configurator.Tests
{
    public class StationTests
    {
        /// <summary>
        /// Clicking TL1, filling the four boxes and clicking TL1 again adds one station at the end
        /// of the list.
        /// </summary>
        private static void Add(User user, string name, string ip, string port, string file)
        {
            user.Click("TL1");
            user.Type("StationNameBox", name);
            user.Type("StationUrlBox", ip);
            user.Type("StationPortBox", port);
            user.Type("StationFileBox", file);
            user.Click("TL1");
        }

        private static void Select(User user, int station)
        {
            // Selecting a row shows its station in the boxes that the assertions read.
            user.Get<ListBox>("StationList").SelectedIndex = station;
        }

        private static void Reload(User user)
        {
            user.Start();
            user.Load();
            user.Tab(1);
        }

        [Fact]
        public void EditedListIsSavedToTheDevice()
        {
            User.Run(user =>
            {
                user.Device();
                Reload(user);
                Add(user, "Radio One", "127.0.0.1", "8000", "one.mp3");
                Add(user, "Radio Two", "127.0.0.2", "8001", "two.mp3");
                Add(user, "Radio Three", "127.0.0.3", "8002", "three.mp3");
                // 40 is the limit that FullListTakesNoMore runs into.
                Assert.Equal("Number of stations: 3 z 40", user.Text("StationsCountLabel"));

                Select(user, 0);
                Assert.Equal("Radio One", user.Text("StationNameBox"));
                user.Click("TL2");
                user.Type("StationPortBox", "9000");
                // TL2 followed by TL1 keeps the edit, so port 9000 must still be there after
                // Reload.
                user.Click("TL1");

                Select(user, 1);
                user.Click("TL2");
                user.Type("StationNameBox", "Changed");
                // A second TL2 drops the edit, so the name goes back to Radio Two.
                user.Click("TL2");
                Assert.Equal("Radio Two", user.Text("StationNameBox"));

                Select(user, 2);
                // Starting from One, Two, Three, UP on index 2 gives One, Three, Two, and DOWN on
                // index 0 then gives Three, One, Two.
                user.Click("UP");
                Select(user, 0);
                user.Click("DOWN");
                Assert.Equal(new[] { "Radio Three", "Radio One", "Radio Two" }, user.Stations());
                Select(user, 2);
                // TL3 removes the selected Radio Two, leaving Three and One to be saved.
                user.Click("TL3");
                user.Save();

                Reload(user);
                Assert.Equal(new[] { "Radio Three", "Radio One" }, user.Stations());
                Select(user, 1);
                Assert.Equal("9000", user.Text("StationPortBox"));
                Assert.Equal("one.mp3", user.Text("StationFileBox"));

                // A station read back from the device, edited in its port alone.
                Select(user, 0);
                user.Click("TL2");
                user.Type("StationPortBox", "7000");
                user.Click("TL1");
                user.Save();

                Reload(user);
                Assert.Equal(new[] { "Radio Three", "Radio One" }, user.Stations());
                Select(user, 0);
                Assert.Equal("127.0.0.3", user.Text("StationUrlBox"));
                Assert.Equal("7000", user.Text("StationPortBox"));
                Assert.Equal("three.mp3", user.Text("StationFileBox"));
            });
        }

        /// <summary>
        /// The rows are an empty name, an address of three parts, a port that is not a number, and
        /// port 70000, which is above 65535.
        /// </summary>
        [Theory]
        [InlineData("", "127.0.0.1", "80", "StationNameBox", "Enter the station name")]
        [InlineData("Radio", "127.0.0", "80", "StationUrlBox", "Invalid IP address format!")]
        [InlineData("Radio", "127.0.0.1", "abc", "StationPortBox", "Invalid port format!")]
        [InlineData("Radio", "127.0.0.1", "70000", "StationPortBox", "Invalid port number!")]
        public void BadStationIsRefused(string name, string ip, string port, string box, string message)
        {
            User.Run(user =>
            {
                user.Device();
                Reload(user);
                user.Click("TL1");
                user.Type("StationNameBox", name);
                user.Type("StationUrlBox", ip);
                user.Type("StationPortBox", port);
                user.Click("TL1", User.OK);
                // The first message comes from the load in Reload, and only the second is the
                // refusal.
                Assert.Equal(new[] { "Successfully loaded!", message }, user.Messages);
                Assert.Equal(Color.LightCoral, user.Box(box).BackColor);
                Assert.Empty(user.Stations());
            });
        }

        [Fact]
        public void FullListTakesNoMore()
        {
            User.Run(user =>
            {
                user.Device();
                Reload(user);
                for (int i = 0; i < 40; i++)
                {
                    Add(user, "Radio " + i, "127.0.0.1", "80", "live");
                }
                // With 40 stations stored, a single TL1 click already brings up the full-list
                // message.
                user.Click("TL1", User.OK);
                Assert.Equal("The station list is full!", user.Messages.Last());
                Assert.Equal(40, user.Stations().Length);
            });
        }
    }
}
