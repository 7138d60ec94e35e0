#!/usr/bin/env bash
# Starts 模板设计器 (the business-template editor), built by `dotnet build ERP.sln`, in the Chinese
# locale, as scripts/jalrerix.sh starts the client.
cd "$(dirname "$0")/../模板设计器/bin/Debug" && LANG=zh_CN.UTF-8 MONO_IOMAP=all exec mono 模板设计器.exe "$@"
