#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono on a virtual display, with a
# fresh home folder and registry so that nothing of this machine's is touched.
set -e
cd "$(dirname "$0")"
dotnet build tests/WinOpta.Tests.csproj -nologo -v q -clp:ErrorsOnly
TMP=$(mktemp -d)
export HOME=$TMP/home MONO_REGISTRY_PATH=$TMP/registry MONO_IOMAP=all
unset XDG_DATA_HOME XDG_CONFIG_HOME
mkdir -p "$HOME" "$MONO_REGISTRY_PATH"
set +e
xvfb-run -a mono bin/xunit.console.exe bin/WinOpta.Tests.dll -noshadow -xml "$TMP/results.xml" "$@"
rc=$?
python3 - "$TMP/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
except Exception as e:
    print("no test results:", e)
PY
exit $rc
