#!/usr/bin/env bash
# Stand-in for the device and its modem line (not the program's code). Builds the line shim
# (line_shim.c), the device (device.cs) and the serial event launcher (serial_events.cs), joins
# the program's port and the device with a socat pseudo-terminal pair, runs the command it is
# given with the shim preloaded and MONO_IOMAP=all, then stops what it started.
#
# Usage: stubs/with_device.sh COMMAND [ARGS...]
# The program's end of the line is the settings' port name (HART_PORT, "Com1" by default) in the
# exe's folder, where Mono resolves a relative port name. DEVICE_ARGS passes options to the device.
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
build="$stubs/build"
exe_dir="$stubs/../src/bin/Debug/net48"
mkdir -p "$build" "$exe_dir"

gcc -shared -fPIC -o "$build/line_shim.so" "$stubs/line_shim.c" -ldl
mcs -nologo -out:"$build/device.exe" "$stubs/device.cs"
# Beside the exe, as Mono's Application.StartupPath follows the launcher.
mcs -nologo -r:System.Windows.Forms.dll -out:"$exe_dir/serial_events.exe" "$stubs/serial_events.cs"

port="$exe_dir/${HART_PORT:-Com1}"
# The absolute path of the program's end of the line, for the tests' settings.
export DEVICE_LINE="$port"
device_end="$build/device_line"
rm -f "$port" "$device_end"
socat pty,link="$port",raw,echo=0 pty,link="$device_end",raw,echo=0 &
socat_pid=$!
device_pid=
trap 'kill $device_pid $socat_pid 2>/dev/null || true' EXIT
for _ in $(seq 50); do
  [ -e "$port" ] && [ -e "$device_end" ] && break
  sleep 0.1
done

mono "$build/device.exe" "$device_end" "$stubs"/../src/*/*Parameters.xml ${DEVICE_ARGS:-} &
device_pid=$!
sleep 1

LD_PRELOAD="$build/line_shim.so" MONO_IOMAP=all "$@"
