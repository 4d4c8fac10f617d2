#!/bin/bash
# Starts the back-end stand-in on 127.0.0.1:5080 and the app in the launcher (stdin: tap/type/row/back/quit).
# Run from anywhere: bash stubs/Launcher/start.sh [path/to/Zaldazo.UserApp.Droid.dll]
cd "$(dirname "$0")/../.." || exit 1
dotnet build stubs/Backend -nologo -v q >/dev/null || exit 1
dotnet build stubs/Launcher -nologo -v q -p:ZaldazoWithApp=true >/dev/null || exit 1
dotnet run --no-build --project stubs/Backend -- --port 5080 >/tmp/zaldazo-backend.log 2>&1 &
backend=$!
trap 'kill $backend 2>/dev/null' EXIT INT TERM
i=0; until (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null || [ $i -ge 100 ]; do sleep 0.2; i=$((i+1)); done
ZALDAZO_BACKEND_URL=http://127.0.0.1:5080 ZALDAZO_PAYMENT_URL=http://127.0.0.1:5080/api \
  dotnet run --no-build --project stubs/Launcher -- "$@"
