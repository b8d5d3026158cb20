using InspectorNetworkChecker.SharedData.Enums;
using System.Configuration;
using System.Net.Sockets;

namespace InspectorNetworkChecker.Managers
{
    public class TcpManager : AConnectionManager
    {
        protected override TestType TestType
        {
            get { return TestType.TCPConnection; }
        }

        protected override void Check()
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(ConfigurationManager.AppSettings["TcpHost"], int.Parse(ConfigurationManager.AppSettings["TcpPort"]));
            }
        }
    }
}
