// Stand-in for Azure IoT Hub's device HTTPS endpoint, for the Hub Connection check.
// Arguments: the device connection string (HostName=host:port;DeviceId=...;SharedAccessKey=...),
// the certificate file and its key file. It knows that one device: a POST to
// /devices/{DeviceId}/messages/events with a valid, unexpired shared access signature is logged
// and answered 204; a missing, bad or expired signature gets 401; anything else gets 404.
const crypto = require("crypto");
const fs = require("fs");
const https = require("https");

const [connectionString, certFile, keyFile] = process.argv.slice(2);

function parse(text, separator)
{
    return Object.fromEntries(text.split(separator).map(part =>
    {
        const index = part.indexOf("=");
        return [part.slice(0, index), part.slice(index + 1)];
    }));
}

const device = parse(connectionString, ";");
const port = Number(device.HostName.split(":")[1] || 443);

// The token signs the url-encoded resource, a new line and the expiry (Unix seconds) with
// HMAC-SHA256, keyed with the device's base64-decoded key.
function authorized(header, host)
{
    const match = /^SharedAccessSignature (.+)$/.exec(header || "");
    if (!match)
    {
        return false;
    }

    const token = parse(match[1], "&");
    if (!token.sr || !token.sig || !token.se || Number(token.se) * 1000 < Date.now())
    {
        return false;
    }

    if (decodeURIComponent(token.sr).toLowerCase() !== (host + "/devices/" + device.DeviceId).toLowerCase())
    {
        return false;
    }

    const expected = crypto.createHmac("sha256", Buffer.from(device.SharedAccessKey, "base64")).update(token.sr + "\n" + token.se).digest();
    const given = Buffer.from(decodeURIComponent(token.sig), "base64");
    return given.length === expected.length && crypto.timingSafeEqual(given, expected);
}

https.createServer({ cert: fs.readFileSync(certFile), key: fs.readFileSync(keyFile) }, (request, response) =>
{
    const path = request.url.split("?")[0];
    if (request.method !== "POST" || path !== "/devices/" + device.DeviceId + "/messages/events")
    {
        response.writeHead(404).end();
        return;
    }

    if (!authorized(request.headers.authorization, request.headers.host))
    {
        response.writeHead(401).end();
        return;
    }

    let body = "";
    request.on("data", chunk => body += chunk);
    request.on("end", () =>
    {
        console.log(new Date().toISOString() + " message from " + device.DeviceId + ": " + body);
        response.writeHead(204).end();
    });
}).listen(port, "127.0.0.1", () => console.log("IoT hub stand-in for " + device.DeviceId + " on port " + port));
