#!/bin/bash
# Starts GARNOMEX: builds if needed, starts the SQL Server stand-in on veri/ unless one listens on the
# port of the baglanti setting's default (1433), then runs the program under Mono from its output folder.
set -e
cd "$(dirname "$0")"
kok=$PWD
dotnet build GARNOMEX.slnx --nologo -v q
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  mkdir -p veri
  mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe --port 1433 --db veri/garnomex.db --schema src/GARNOMEX.sql >>veri/sunucu.log 2>&1 &
  until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 0.2; done
fi
cd src/bin/Debug/net48
MONO_IOMAP=all PATH="$kok/stubs/osk:$PATH" exec mono GARNOMEX.exe
