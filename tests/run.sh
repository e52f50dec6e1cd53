#!/usr/bin/env bash
# Builds the solution and runs every test under Mono on a virtual display; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Suite.slnx -nologo -v q -m
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)"
result="$(mktemp -d)/results.xml"
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none -xml "$result" "$@"
code=$?
set -e
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = [e.attrib for e in ET.parse(sys.argv[1]).getroot().iter("assembly")]
p = sum(int(x.get("passed", 0)) for x in a); f = sum(int(x.get("failed", 0)) + int(x.get("errors", 0)) for x in a)
s = sum(int(x.get("skipped", 0)) for x in a)
for t in ET.parse(sys.argv[1]).getroot().iter("test"):
    if t.get("result") != "Pass": print(t.get("result"), t.get("name"))
print(f"{p} passed, {f} failed, {s} skipped")
PY
exit $code
