#!/usr/bin/env bash
# Builds ERP.sln and runs every test project under tests/, one after another, under a virtual X
# display; the server side (scripts/server-start.sh) runs for the duration of the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
. scripts/settings.sh
export ERP_SERVER_URL
dotnet build ERP.sln
bash scripts/server-start.sh
bash scripts/printer.sh
trap 'bash scripts/server-stop.sh' EXIT
rc=0
passed=0
failed=0
for p in tests/*/*.csproj; do
	log=$(mktemp)
	xvfb-run -a dotnet test "$p" --no-build 2>&1 | tee "$log" || rc=1
	passed=$((passed + $(sed -n 's/.*Passed: *\([0-9]*\),.*/\1/p' "$log" | tail -1 | grep . || echo 0)))
	failed=$((failed + $(sed -n 's/.*Failed: *\([0-9]*\),.*/\1/p' "$log" | tail -1 | grep . || echo 0)))
	rm -f "$log"
done
echo "$passed passed, $failed failed"
exit $rc
