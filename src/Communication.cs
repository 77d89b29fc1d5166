using System;
using System.Net;
using System.Net.Sockets;

namespace LARA_Configurator
{
    /// <summary>
    /// Sends a firmware image to the device over TCP port 61695, framed as the other packets of
    /// the program: one packet of at most 512 payload bytes at a time, each acknowledged by the
    /// device before the next one goes.
    /// </summary>
    public class Communication
    {
        private const int PacketLen = 512;
        private const int PayloadStart = 58;

        /// <summary>
        /// The main window: its progress bar follows the packets and its CODE/DECODE frame them.
        /// </summary>
        public Form1 MainForm;

        private byte MyID1;

        /// <summary>
        /// FwBuffer holds the whole .lfw file; the SizeOfFW bytes after its 14-byte header are
        /// sent. Returns 0 once the device has acknowledged the last packet and found the CRC
        /// right, else 1.
        /// </summary>
        public int SendFwPacket(string ip, byte[] FwBuffer, uint SizeOfFW, ushort NumOfPackets, UInt16 CRC, string login, string password, byte silent)
        {
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = sock.BeginConnect(IPAddress.Parse(ip), 61695, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(300, true);

            if (!success)
            {
                sock.Close();
                return 1;
            }

            Random ran = new Random();
            int vysledek = 0;
            try
            {
                sock.SendTimeout = 300;
                sock.ReceiveTimeout = 3000;

                for (UInt16 packet = 1; packet <= NumOfPackets; packet++)
                {
                    int offset = (packet - 1) * PacketLen;
                    int len = (int)Math.Min(PacketLen, SizeOfFW - offset);
                    byte[] sData = new byte[PayloadStart + PacketLen + 2];

                    sData[0] = 0xFF;                    // hdr <0xFF,0xFA,0xFA,0xFF>
                    sData[1] = 0xFA;
                    sData[2] = 0xFA;
                    sData[3] = 0xFF;
                    sData[4] = (byte)ran.Next(255);     // random ID
                    sData[5] = MyID1++;                 // unikatni ID
                    sData[6] = (byte)(PayloadStart + len);  // len
                    sData[7] = Convert.ToByte("10000001", 2);
                    sData[8] = 0xC0;
                    sData[9] = 0x0A;
                    sData[10] = 17;

                    for (int i = 0; i < login.Length; i++) sData[11 + i] = (byte)login[i];
                    for (int i = 0; i < password.Length; i++) sData[28 + i] = (byte)password[i];

                    sData[45] = (byte)(packet >> 8);
                    sData[46] = (byte)packet;
                    sData[47] = (byte)(NumOfPackets >> 8);
                    sData[48] = (byte)NumOfPackets;
                    sData[49] = (byte)(SizeOfFW >> 24);
                    sData[50] = (byte)(SizeOfFW >> 16);
                    sData[51] = (byte)(SizeOfFW >> 8);
                    sData[52] = (byte)SizeOfFW;
                    sData[53] = (byte)(CRC >> 8);
                    sData[54] = (byte)CRC;
                    sData[55] = silent;
                    sData[56] = (byte)(len >> 8);
                    sData[57] = (byte)len;
                    Array.Copy(FwBuffer, 14 + offset, sData, PayloadStart, len);

                    MainForm.CODE(sData, sData.Length - 2);
                    sock.Send(sData);

                    byte[] _ACK = new byte[20];
                    int n = sock.Receive(_ACK);
                    MainForm.DECODE(_ACK, n);

                    // 0 acknowledged, 1 wrong login or password, 2 wrong CRC of the whole image
                    if (n < 11 || _ACK[0] != 0xFF || _ACK[1] != 0xFA || _ACK[2] != 0xFA || _ACK[3] != 0xFF
                        || _ACK[8] != 0xC1 || _ACK[9] != 0x0B || _ACK[10] != 0)
                    {
                        vysledek = 1;
                        break;
                    }
                    MainForm.SetStatus(packet);
                }
            }
            catch
            {
                vysledek = 1;
            }

            try
            {
                sock.Shutdown(SocketShutdown.Both);
                sock.Close();
            }
            catch { }
            return vysledek;
        }
    }
}
