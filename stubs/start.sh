#!/bin/sh
# Stand-in for the device (a plain stand-in, not the real firmware): starts the device stand-in on a
# pseudo-terminal, then STP on it; stops the stand-in when STP exits.
# Usage: stubs/start.sh [TYPE] [--version N] [--customerid N] [--silent-after N]   (see stubs/Device/Program.cs)
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dev=$root/stubs/Device/bin/Debug/net48
stp=$root/STP/bin/Debug/net48/STP.exe
log=${TMPDIR:-/tmp}/stp-device.$$.log
[ -f "$dev/Device.exe" ] || dotnet build "$root/stubs/Device/Device.csproj"
[ "$dev/libptyshim.so" -nt "$root/stubs/Device/ioctl_shim.c" ] || gcc -shared -fPIC -o "$dev/libptyshim.so" "$root/stubs/Device/ioctl_shim.c" -ldl
[ -f "$stp" ] || dotnet build "$root/STP/STP.csproj"
mono "$dev/Device.exe" "$@" > "$log" 2>&1 &
pid=$!
trap 'kill $pid 2>/dev/null; wait $pid' EXIT
i=0
until grep -q registered "$log"; do
    i=$((i + 1))
    if [ $i -gt 100 ] || ! kill -0 $pid 2>/dev/null; then cat "$log"; exit 1; fi
    sleep 0.1
done
echo "$(cat "$log"); device log: $log"
LD_PRELOAD="$dev/libptyshim.so" MONO_IOMAP=all MONO_HELP_VIEWER="$root/stubs/helpviewer.sh" mono "$stp"
