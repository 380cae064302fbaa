#!/usr/bin/env bash
# Builds the native stand-ins and the solution, then runs the tests under Mono (and Xvfb for the windows).
# The last line is "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
if [ -f stubs/native/Makefile ]; then make -s -C stubs/native; fi
dotnet build KnightDashboard.sln -c Debug -v q -nologo
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48 | head -1)
out=bin/Tests/Debug
# Mono finds the native stand-ins as lib<Name>.so beside the assemblies that declare them.
for d in "$out" bin/Knight_Dashboard/Debug; do
  if [ -d "$d" ]; then cp stubs/native/lib/*.so "$d"/; fi
done
export MONO_IOMAP=all
# Mono 6.8's default (hybrid) thread suspend aborts ("Cannot transition thread ... with STATE_POLL") when
# a collection is asked for while a thread passes the EEPROM buffer by value to the native library at
# connect; preemptive suspend has no such poll. The program started by the tests inherits it.
export MONO_THREADS_SUSPEND=preemptive
rm -f "$out/results.xml"
set +e
# A copy of the runner of its own: code that tests call in the runner writes beside Application.StartupPath, the runner's folder.
rm -rf "$out/runner" && cp -r "$runner" "$out/runner"
# A home of its own, fresh for each run: what tests do in the runner reaches neither a later run nor the machine's home.
export HOME="$PWD/$out/home" && unset XDG_CONFIG_HOME XDG_DATA_HOME XDG_CACHE_HOME && rm -rf "$HOME" && mkdir -p "$HOME"
timeout 2700 xvfb-run -a mono "$out/runner/xunit.console.exe" "$out/KnightDashboard.Tests.exe" -noshadow -parallel none -xml "$out/results.xml"
rc=$?
set -e
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    p, f = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception:
    p, f = 0, 1
print(f"{p} passed, {f} failed")
sys.exit(1 if f or not p else 0)
PY
exit $rc
