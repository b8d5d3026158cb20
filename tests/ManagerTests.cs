using InspectorNetworkChecker.Managers;
using InspectorNetworkChecker.SharedData;
using InspectorNetworkChecker.SharedData.Enums;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InspectorNetworkChecker.Tests
{
    /// <summary>
    /// Each check against its running stand-in, then with the setting that makes it fail.
    /// </summary>
    public class ManagerTests
    {
        private static async Task<TestResult> Run(AConnectionManager manager, TestType testType, TestStatus status)
        {
            TestResult result = await manager.TestConnection();
            Assert.Equal(testType, result.TestType);
            Assert.True(result.Status == status, status + " expected, not " + result.Status + ": " + result.Exception);
            if (status == TestStatus.Succeeded)
            {
                Assert.Equal("", result.Exception);
            }
            else
            {
                Assert.NotEmpty(result.Exception);
                Assert.StartsWith(result.Exception.Split('\n')[0], result.ExceptionWithStackTrace);
            }

            return result;
        }

        [Fact]
        public async Task TimeSyncNeedsAnNtpServerReply()
        {
            await Run(new TimeSyncManager(), TestType.TimeSync, TestStatus.Succeeded);

            using (UdpClient silentServer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (new Setting("TimeServerPort", ((IPEndPoint)silentServer.Client.LocalEndPoint).Port.ToString()))
            {
                // A reply that is not a server's (the request sent back) is no valid reply.
                Task<TestResult> check = new TimeSyncManager().TestConnection();
                UdpReceiveResult request = await silentServer.ReceiveAsync();
                await silentServer.SendAsync(request.Buffer, request.Buffer.Length, request.RemoteEndPoint);
                Assert.Contains("no valid NTP reply", (await check).Exception);

                // No reply at all.
                await Run(new TimeSyncManager(), TestType.TimeSync, TestStatus.Failed);
            }
        }

        [Fact]
        public async Task TcpConnectionNeedsAListeningPort()
        {
            await Run(new TcpManager(), TestType.TCPConnection, TestStatus.Succeeded);

            using (new Setting("TcpPort", ClosedPort().ToString()))
            {
                await Run(new TcpManager(), TestType.TCPConnection, TestStatus.Failed);
            }
        }

        [Fact]
        public async Task FwDownloadNeedsTheFirmwareBlob()
        {
            await Run(new BlobStorageManager(), TestType.DownloadFileFromStorage, TestStatus.Succeeded);

            using (new Setting("FirmwareBlobName", "missing-firmware.bin"))
            {
                TestResult result = await Run(new BlobStorageManager(), TestType.DownloadFileFromStorage, TestStatus.Failed);
                Assert.Contains("BlobNotFound", result.Exception);
            }
        }

        [Fact]
        public async Task HubConnectionSendsASignedMessage()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "data", "iothub.log");
            int logLength = File.ReadAllText(log).Length;

            await Run(new IotHubManager(), TestType.SendToHub, TestStatus.Succeeded);
            Assert.Contains("message from", File.ReadAllText(log).Substring(logLength));

            string connectionString = System.Configuration.ConfigurationManager.AppSettings["IotHubDeviceConnectionString"];
            string wrongKey = Convert.ToBase64String(new byte[32]);
            using (new Setting("IotHubDeviceConnectionString", connectionString.Substring(0, connectionString.IndexOf("SharedAccessKey=")) + "SharedAccessKey=" + wrongKey))
            {
                TestResult result = await Run(new IotHubManager(), TestType.SendToHub, TestStatus.Failed);
                Assert.Contains("401", result.Exception);
            }
        }

        internal static int ClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
