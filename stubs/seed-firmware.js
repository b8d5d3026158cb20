// Seeds the Azurite blob service, the stand-in for Azure Blob Storage, with a small firmware file
// for the FW Download check. Arguments: storage connection string, container, blob name.
const crypto = require("crypto");
const { BlobServiceClient } = require("@azure/storage-blob");

const [connectionString, containerName, blobName] = process.argv.slice(2);

async function main()
{
    const container = BlobServiceClient.fromConnectionString(connectionString).getContainerClient(containerName);
    await container.createIfNotExists();
    const firmware = crypto.randomBytes(64 * 1024);
    await container.getBlockBlobClient(blobName).upload(firmware, firmware.length);
    console.log("Seeded " + containerName + "/" + blobName + " (" + firmware.length + " bytes)");
}

main().catch(error =>
{
    console.error(error.message);
    process.exit(1);
});
