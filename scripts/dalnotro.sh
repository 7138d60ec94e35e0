#!/bin/bash
# Starts DalnoTro.exe, the account-set manager (build first: dotnet build ERP.sln). Its login
# dialog asks for the server URL: the local server is $ERP_SERVER_URL from settings.sh.
. "$(dirname "${BASH_SOURCE[0]}")/settings.sh"
echo "server URL: $ERP_SERVER_URL"
cd "$ROOT/DalnoTro/bin/Debug" && MONO_IOMAP=all exec mono DalnoTro.exe "$@"
