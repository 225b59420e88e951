#!/usr/bin/env bash
# Runs the command given after it with the SQL Server stand-in listening on 127.0.0.1,14330 (a fresh database
# from src/meltaza_test.sql), then stops the stand-in. Installs Mono (Debian's mono-devel) first when it is missing.
set -euo pipefail
cd "$(dirname "$0")/../.."
command -v mono >/dev/null || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel; }
dotnet build stubs/SqlServerStandIn -nologo -v q
dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll 14330 src/meltaza_test.sql &
standin=$!
trap 'kill $standin' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; do kill -0 $standin; sleep 0.2; done
"$@"
