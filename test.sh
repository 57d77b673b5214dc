#!/usr/bin/env bash
# Installs Mono and Xvfb from Debian, builds the solution and runs every test under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"

apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth

dotnet build RCSidekick.sln -c Release

packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
out="$PWD/src/RCSidekick/UnitTests/bin/Release/net48"
rm -f "$out/TestResult.xml"
status=0
MONO_IOMAP=all xvfb-run -a mono "$packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
  "$out/RCSidekick.UnitTests.dll" --work="$out" --result="$out/TestResult.xml" || status=$?
sed -n 's/.*<test-run [^>]* passed="\([0-9]*\)" failed="\([0-9]*\)".*/\1 passed, \2 failed/p' "$out/TestResult.xml"
exit $status
