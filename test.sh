#!/usr/bin/env bash
# Runs the tests against the MARS ERM stand-in, then shows what it printed.
set -u
cd "$(dirname "$0")"
dotnet build stubs/MarsErm -nologo -v q || exit 1
log=$(mktemp)
dotnet stubs/MarsErm/bin/Debug/net10.0/MarsErm.dll > "$log" 2>&1 &
app=$!
for i in $(seq 100); do grep -q listening "$log" && break; sleep 0.1; done
dotnet test src/FieldDemoProject/CodedUITestProject
result=$?
kill "$app"
echo "--- MARS ERM stand-in printed:"
cat "$log"
rm -f "$log"
exit $result
