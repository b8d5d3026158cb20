using InspectorNetworkChecker.SharedData.Enums;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace InspectorNetworkChecker.Managers
{
    public class TimeSyncManager : AConnectionManager
    {
        protected override TestType TestType
        {
            get { return TestType.TimeSync; }
        }

        /// <summary>
        /// Sends an NTP client request to the time server and waits a few seconds for its reply.
        /// </summary>
        protected override void Check()
        {
            byte[] request = new byte[48];
            // Leap indicator 0, version 3, mode 3 (client).
            request[0] = 0x1B;

            using (UdpClient client = new UdpClient())
            {
                client.Client.ReceiveTimeout = 5000;
                client.Connect(ConfigurationManager.AppSettings["TimeServer"], int.Parse(ConfigurationManager.AppSettings["TimeServerPort"]));
                client.Send(request, request.Length);

                IPEndPoint server = null;
                byte[] reply = client.Receive(ref server);

                // Mode 4 is a server's reply.
                if (reply.Length < 48 || (reply[0] & 0x07) != 4)
                {
                    throw new InvalidDataException("The time server sent no valid NTP reply.");
                }
            }
        }
    }
}
