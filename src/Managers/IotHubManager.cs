using InspectorNetworkChecker.SharedData.Enums;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace InspectorNetworkChecker.Managers
{
    public class IotHubManager : AConnectionManager
    {
        protected override TestType TestType
        {
            get { return TestType.SendToHub; }
        }

        /// <summary>
        /// Sends one device-to-cloud message to the hub's HTTPS endpoint, signed with a shared
        /// access signature made from the device connection string
        /// (HostName=...;DeviceId=...;SharedAccessKey=...).
        /// </summary>
        protected override void Check()
        {
            Dictionary<string, string> settings = ConfigurationManager.AppSettings["IotHubDeviceConnectionString"].Split(';')
                .Select(part => part.Split(new[] { '=' }, 2))
                .ToDictionary(part => part[0].Trim(), part => part[1].Trim(), StringComparer.OrdinalIgnoreCase);
            string hostName = settings["HostName"];
            string deviceId = settings["DeviceId"];
            string resource = WebUtility.UrlEncode(hostName + "/devices/" + deviceId);
            string expiry = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds().ToString();
            string signature;

            using (HMACSHA256 hmac = new HMACSHA256(Convert.FromBase64String(settings["SharedAccessKey"])))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(resource + "\n" + expiry)));
            }

            using (HttpClient client = new HttpClient())
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "https://" + hostName + "/devices/" + deviceId + "/messages/events?api-version=2020-03-13"))
            {
                request.Headers.TryAddWithoutValidation("Authorization", "SharedAccessSignature sr=" + resource + "&sig=" + WebUtility.UrlEncode(signature) + "&se=" + expiry);
                request.Content = new StringContent("Inspector network check from " + Environment.MachineName + " at " + DateTime.UtcNow.ToString("o"), Encoding.UTF8, "text/plain");

                using (HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                }
            }
        }
    }
}
