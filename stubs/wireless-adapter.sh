#!/usr/bin/env bash
# Stand-in for a wireless adapter (a device these machines lack): runs the given command, as root, in
# a private network and mount namespace where a veth named wlan0 with the loopback-range address
# 127.0.0.2 looks to Mono like an up Wireless80211 interface that has received data (its sysfs folder
# is a copy with wireless/, operstate "up" and rx_bytes 100000). The namespace has no other network.
# Sets WLAN_PROFILE, the Wi-Fi profile name of the NativeWifi stand-in, when unset.
set -euo pipefail
if [ $# -eq 0 ]; then
    echo "usage: $0 COMMAND [ARGUMENT...]" >&2
    exit 2
fi
export WLAN_PROFILE="${WLAN_PROFILE:-StandInWifi}"
exec unshare --net --mount bash -c '
    set -euo pipefail
    mount --make-rprivate /
    mount -t sysfs sysfs /sys
    ip link set lo up
    ip link add wlan0 type veth peer name wlpeer
    ip addr add 127.0.0.2/8 dev wlan0
    ip link set wlpeer up
    ip link set wlan0 up
    device=$(readlink -f /sys/class/net/wlan0)
    copy=$(mktemp -d)
    cp -r "$device"/. "$copy"/ 2>/dev/null || true
    mkdir -p "$copy/wireless"
    echo up > "$copy/operstate"
    echo 100000 > "$copy/statistics/rx_bytes"
    mount --bind "$copy" "$device"
    exec "$@"
' wireless-adapter "$@"
