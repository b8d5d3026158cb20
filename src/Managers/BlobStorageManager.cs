using Azure.Storage.Blobs;
using InspectorNetworkChecker.SharedData.Enums;
using System.Configuration;

namespace InspectorNetworkChecker.Managers
{
    public class BlobStorageManager : AConnectionManager
    {
        protected override TestType TestType
        {
            get { return TestType.DownloadFileFromStorage; }
        }

        /// <summary>
        /// Downloads the whole firmware blob.
        /// </summary>
        protected override void Check()
        {
            BlobClient blobClient = new BlobClient(ConfigurationManager.AppSettings["StorageConnectionString"], ConfigurationManager.AppSettings["FirmwareContainer"], ConfigurationManager.AppSettings["FirmwareBlobName"]);
            blobClient.DownloadContent();
        }
    }
}
