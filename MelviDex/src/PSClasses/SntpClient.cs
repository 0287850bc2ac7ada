using System;
using System.Net;
using System.Net.Sockets;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// Asks a time server for the time with one SNTP (RFC 4330) request over UDP. The login uses
    /// it to tell whether this computer's clock is far enough off to make the sign-in fail.
    /// </summary>
    public class SntpClient
    {
        /// <summary>The port time servers answer on.</summary>
        public const int DefaultPort = 123;

        private const int PacketLength = 48;

        private readonly string _host;
        private readonly int _port;

        /// <param name="pHost">The time server: a host name or an IP address.</param>
        /// <param name="pPort">Its UDP port.</param>
        public SntpClient(string pHost, int pPort = DefaultPort)
        {
            _host = pHost;
            _port = pPort;
            TimeoutMilliseconds = 5000;
        }

        /// <summary>How long Connect waits for the answer.</summary>
        public int TimeoutMilliseconds { get; set; }

        /// <summary>
        /// The time (local) at which the server's answer arrived, by the server's clock: this
        /// computer's arrival time corrected by the measured clock offset.
        /// </summary>
        public DateTime DestinationTimestamp { get; private set; }

        /// <summary>How far the server's clock is ahead of this computer's.</summary>
        public TimeSpan LocalClockOffset { get; private set; }

        /// <summary>
        /// Sends the request and reads the answer. Throws when the server cannot be reached, does
        /// not answer in time or answers with something that is not a server's time.
        /// </summary>
        public void Connect()
        {
            var request = new byte[PacketLength];
            // Leap indicator 0, version 4, mode 3 (client).
            request[0] = (0 << 6) | (4 << 3) | 3;

            var answer = new byte[PacketLength];
            DateTime originate;
            DateTime destination;
            using (var udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = TimeoutMilliseconds;
                udp.Client.SendTimeout = TimeoutMilliseconds;
                udp.Connect(_host, _port);

                originate = DateTime.UtcNow;
                WriteTimestamp(request, 40, originate);
                udp.Send(request, request.Length);

                var remote = new IPEndPoint(IPAddress.Any, 0);
                var received = udp.Receive(ref remote);
                destination = DateTime.UtcNow;
                if (received == null || received.Length < PacketLength)
                {
                    throw new InvalidOperationException("The time server's answer is too short.");
                }
                Array.Copy(received, answer, PacketLength);
            }

            var mode = answer[0] & 0x7;
            if (mode != 4 && mode != 5)
            {
                throw new InvalidOperationException("The answer does not come from a time server.");
            }
            if (answer[1] == 0)
            {
                throw new InvalidOperationException("The time server refused the request.");
            }

            var receive = ReadTimestamp(answer, 32);
            var transmit = ReadTimestamp(answer, 40);
            // Clock offset as RFC 4330 gives it: ((T2 - T1) + (T3 - T4)) / 2.
            LocalClockOffset = TimeSpan.FromTicks(((receive - originate).Ticks + (transmit - destination).Ticks) / 2);
            DestinationTimestamp = (destination + LocalClockOffset).ToLocalTime();
        }

        // An NTP timestamp: seconds since 1900 in the first four bytes, the fraction of a second
        // in the next four, both big-endian.
        private static DateTime ReadTimestamp(byte[] pPacket, int pOffset)
        {
            ulong seconds = 0;
            ulong fraction = 0;
            for (var i = 0; i < 4; i++)
            {
                seconds = (seconds << 8) | pPacket[pOffset + i];
                fraction = (fraction << 8) | pPacket[pOffset + 4 + i];
            }
            var ticks = (long) seconds * TimeSpan.TicksPerSecond + (long) ((fraction * (ulong) TimeSpan.TicksPerSecond) >> 32);
            return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(ticks);
        }

        private static void WriteTimestamp(byte[] pPacket, int pOffset, DateTime pUtc)
        {
            var sinceEpoch = pUtc - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var seconds = (ulong) (sinceEpoch.Ticks / TimeSpan.TicksPerSecond);
            var fraction = (ulong) (((sinceEpoch.Ticks % TimeSpan.TicksPerSecond) << 32) / TimeSpan.TicksPerSecond);
            for (var i = 3; i >= 0; i--)
            {
                pPacket[pOffset + i] = (byte) (seconds & 0xFF);
                pPacket[pOffset + 4 + i] = (byte) (fraction & 0xFF);
                seconds >>= 8;
                fraction >>= 8;
            }
        }
    }
}
