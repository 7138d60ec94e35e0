#!/bin/bash
# Starts Jalrerix.exe, the client (build first: dotnet build ERP.sln; start the server with
# scripts/server-start.sh). Its login dialog asks for the server URL: the local server is
# $ERP_SERVER_URL from settings.sh. The client's data folder is Jalrerix/bin/Debug/Data/.
. "$(dirname "${BASH_SOURCE[0]}")/settings.sh"
echo "server URL: $ERP_SERVER_URL"
# The client writes dates into its query SQL in the system's format, as on a Chinese Windows
# (yyyy/M/d H:mm:ss, which the database reads): it runs in the Chinese locale.
cd "$ROOT/Jalrerix/bin/Debug" && LANG=zh_CN.UTF-8 MONO_IOMAP=all exec mono Jalrerix.exe "$@"
