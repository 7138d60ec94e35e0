#!/usr/bin/env bash
# Starts Design.exe, the print-template designer (build first: dotnet build ERP.sln; start the server
# with scripts/server-start.sh: it logs in as the client does). The print templates it opens are in
# Design/bin/Debug/Data/ProofPrint/ (copies of Jalrerix/Data/ProofPrint/).
. "$(dirname "${BASH_SOURCE[0]}")/settings.sh"
echo "server URL: $ERP_SERVER_URL"
cd "$ROOT/Design/bin/Debug" && MONO_IOMAP=all exec mono Design.exe "$@"
