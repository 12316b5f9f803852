#!/bin/bash
# Builds everything and runs every test (README's test command). Needs the packages .ci/run installs.
set -e
cd "$(dirname "$0")/.."
bash db/setup.sh
dotnet build tests/QuadeTra.EmployeeManage.Tests.csproj -nologo -v q -clp:NoSummary
export MONO_IOMAP=all
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  bin/QuadeTra.EmployeeManage.Tests.dll -noshadow -parallel none -xml bin/test-results.xml "$@"
status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse("bin/test-results.xml").getroot().find("assembly")
    print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
except Exception as e:
    print("no test results:", e)
PY
exit $status
