# Sourced by test.sh and start.sh: installs what is missing, then starts the local stand-ins for
# the four checks and stops them when the calling script exits:
#   Azurite (Azure Blob Storage, seeded by seed-firmware.js), also the port of the TCP check;
#   chronyd -x (an NTP server that never sets this machine's clock);
#   iothub.js (Azure IoT Hub's device endpoint, over HTTPS with a self-signed localhost certificate).
# Ports, names and the device key come from src/App.config.
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
data="$root/stubs/data"

setting()
{
    sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$root/src/App.config"
}

wait_for_port()
{
    for i in $(seq 100); do
        (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "Nothing listens on port $1" >&2
    return 1
}

packages="mono-devel xvfb xauth chrony ca-certificates-mono openssl"
if ! dpkg -s $packages > /dev/null 2>&1; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages || exit 1
fi
if [ ! -d "$root/stubs/node_modules" ]; then
    (cd "$root/stubs" && npm ci --no-audit --no-fund) || exit 1
fi

mkdir -p "$data"
# The certificate is made once a machine and kept outside the checkout, so that every checkout
# uses the one that is trusted; its subject is its own, as Mono finds a trusted certificate by it.
certificates=/var/lib/inspector-network-checker
if [ ! -f "$certificates/localhost.crt" ]; then
    mkdir -p "$certificates" && openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -addext subjectAltName=DNS:localhost \
        -subj "/CN=localhost/O=IoT hub stand-in $(date +%s)" -keyout "$certificates/localhost.key" -out "$certificates/localhost.crt" 2> /dev/null || exit 1
fi
trusted=/usr/local/share/ca-certificates/inspector-network-checker-iothub-stand-in.crt
if ! cmp -s "$certificates/localhost.crt" "$trusted"; then
    cp "$certificates/localhost.crt" "$trusted" && update-ca-certificates > /dev/null 2>&1 || exit 1
fi

stand_ins=""
# Azurite waits long for its clients' connections to close; nothing it holds needs saving.
stop_stand_ins()
{
    kill $stand_ins 2> /dev/null
    sleep 1
    kill -9 $stand_ins 2> /dev/null
}
trap stop_stand_ins EXIT

"$root/stubs/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort 10000 --skipApiVersionCheck --inMemoryPersistence > "$data/azurite.log" 2>&1 &
stand_ins="$stand_ins $!"
chronyd -x -d -u root "port $(setting TimeServerPort)" "bindaddress 127.0.0.1" "allow 127.0.0.1" "local stratum 10" "cmdport 0" "pidfile $data/chronyd.pid" > "$data/chronyd.log" 2>&1 &
stand_ins="$stand_ins $!"
node "$root/stubs/iothub.js" "$(setting IotHubDeviceConnectionString)" "$certificates/localhost.crt" "$certificates/localhost.key" > "$data/iothub.log" 2>&1 &
stand_ins="$stand_ins $!"

wait_for_port 10000 || exit 1
wait_for_port "$(setting IotHubDeviceConnectionString | sed 's/.*HostName=[^;:]*:\([0-9]*\).*/\1/')" || exit 1
node "$root/stubs/seed-firmware.js" "$(setting StorageConnectionString)" "$(setting FirmwareContainer)" "$(setting FirmwareBlobName)" || exit 1
