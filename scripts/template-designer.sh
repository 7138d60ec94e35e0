#!/usr/bin/env bash
# Starts 模板设计器 (the business-template editor), built by `dotnet build ERP.sln`.
cd "$(dirname "$0")/../008_part/bin/Debug" && MONO_IOMAP=all exec mono 模板设计器.exe "$@"
