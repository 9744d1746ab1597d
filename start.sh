#!/usr/bin/env bash
# Builds and starts RALLAREN under Mono. It runs in run/, which holds template.docx for the Word
# export and gets folderpath.txt, temp9.tex, text8.tex and bar1.jpg. Without a display, run it
# as: xvfb-run -a bash start.sh
set -euo pipefail
cd "$(dirname "$0")"
source ./env.sh
dotnet build RALLAREN.csproj -nologo -v q
cd run
exec mono ../bin/Debug/net48/RALLAREN.exe
