#!/bin/bash
# Builds the solution and runs the xunit tests under Mono and Xvfb.
# Prints "N passed, N failed" and exits non-zero when a test fails.
set -e
cd "$(dirname "$0")/.."
dotnet build CalveNex.sln -nologo -v q
OUT=tests/bin/Debug/net48
export MONO_IOMAP=all
export TMPDIR=$(mktemp -d) MONO_REGISTRY_PATH=$(mktemp -d) HOME=$(mktemp -d)
export PATH="$PWD/stubs/WindowsTools:$PATH"
set +e
# A run that stalls (a window left waiting under Xvfb) is stopped and run once more, as is one
# that Mono ends before it writes its results.
for attempt in 1 2; do
    rm -f tests/results.xml
    timeout 600 xvfb-run -a -s "-screen 0 1024x768x24" mono "$(cat $OUT/runner.path)" $OUT/Tests.dll -nologo -parallel none -xml tests/results.xml
    [ $? -ne 124 ] && [ -f tests/results.xml ] && break
done
set -e
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
r = ET.parse('tests/results.xml').getroot()
passed = sum(int(a.get('passed', 0)) for a in r.iter('assembly'))
failed = sum(int(a.get('failed', 0)) + int(a.get('errors', 0)) for a in r.iter('assembly'))
print("%d passed, %d failed" % (passed, failed))
sys.exit(1 if failed or not passed else 0)
PY
