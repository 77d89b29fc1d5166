/*
 * Builds .lfw files with a chosen size, checksum and marker, opens them in the firmware tab of a
 * loaded window, and checks whether each file is accepted, uploaded or refused. Lfw writes a temp
 * file, and Open deletes it right after picking it, so every later step works without the file on
 * disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LARA_Configurator.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Writes a .lfw file: the 0xCC marker, the payload size, its CRC and the version 1.2.7
        /// in a 14-byte header, the payload, two trailing bytes.
        /// </summary>
        private static string Lfw(int payload, bool rightCrc, bool marker)
        {
            byte[] data = new byte[14 + payload + 2];
            // Seed 7 makes the random payload the same on every run.
            new Random(7).NextBytes(data);
            for (int i = 0; i < 4; i++) data[i] = (byte)(marker ? 0xCC : 0xCD);
            // The payload size goes big-endian into bytes 4 to 7, so 150000 becomes 00 02 49 F0.
            for (int i = 0; i < 4; i++) data[4 + i] = (byte)(payload >> (24 - 8 * i));

            // The CRC starts at 1 and covers only the payload. Each byte's bits are shifted in
            // lowest bit first, and 4227 is XORed in whenever a set top bit is shifted out. The
            // two trailing bytes fall outside it.
            UInt16 crc = 1;
            for (int i = 14; i < 14 + payload; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    bool top = (crc & 0x8000) != 0;
                    crc = (UInt16)((crc << 1) | ((data[i] >> j) & 1));
                    if (top) crc ^= 4227;
                }
            }
            // Flipping the lowest bit is enough to make the stored CRC disagree with the computed
            // one.
            if (!rightCrc) crc ^= 1;
            data[8] = (byte)(crc >> 8);
            data[9] = (byte)crc;
            // The version bytes 1, 2, 0, 7 are expected to show as v1.2.007.
            data[10] = 1;
            data[11] = 2;
            data[12] = 0;
            data[13] = 7;

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lfw");
            File.WriteAllBytes(path, data);
            return path;
        }

        private static void Open(User user, string path)
        {
            user.Device();
            user.Start();
            user.Load();
            user.Tab(3);
            user.Click("soubor_button", User.File(path));
            // The file is gone before aktualizace_button is clicked, yet ValidFileIsUploaded still
            // expects a full upload.
            File.Delete(path);
        }

        [Fact]
        public void ValidFileIsUploaded()
        {
            string path = Lfw(150000, true, true);
            User.Run(user =>
            {
                Open(user, path);
                Assert.Equal("Informations: v1.2.007", user.Text("Informace"));
                Assert.Equal(Color.Green, user.Get<Label>("Informace").ForeColor);

                user.Click("aktualizace_button");
                Assert.Equal("All done!", user.Get<ToolStripStatusLabel>("Status").Text);
                Assert.Equal("Status: Successfully sent!", user.Text("fwstav_label"));
                ProgressBar bar = user.Get<ProgressBar>("progressBar1");
                Assert.Equal(bar.Maximum, bar.Value);
                // The backreference \1 requires the computed CRC to equal the one read from the
                // header.
                Assert.Matches("firmware: size 150000, CRC (\\d+), computed \\1, match", user.Printed.ToString());
            });
        }

        /// <summary>
        /// Each row breaks one thing: a 1000-byte payload, a CRC off in its lowest bit, or a 0xCD
        /// marker.
        /// </summary>
        [Theory]
        [InlineData(1000, true, true)]
        [InlineData(150000, false, true)]
        [InlineData(150000, true, false)]
        public void OtherFileIsRefused(int payload, bool rightCrc, bool marker)
        {
            string path = Lfw(payload, rightCrc, marker);
            User.Run(user =>
            {
                Open(user, path);
                Assert.Equal("Information: This is not an update file!", user.Text("Informace"));
                Assert.False(user.Get<Button>("aktualizace_button").Enabled);
            });
        }

        [Fact]
        public void WrongPasswordStopsTheUpload()
        {
            string path = Lfw(100000, true, true);
            User.Run(user =>
            {
                Open(user, path);
                // A wrong password must stop the upload before the device prints any firmware
                // line.
                user.Type("password_box", "wrong");
                user.Click("aktualizace_button");
                Assert.Equal("Error", user.Get<ToolStripStatusLabel>("Status").Text);
                Assert.DoesNotContain("firmware", user.Printed.ToString());
            });
        }
    }
}
