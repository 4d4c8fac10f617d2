#!/bin/bash
# Starts the back-end stand-in on 127.0.0.1:5080 (ZALDAZO_PORT, if set) and the app in the launcher, which prints each screen and reads
# tap <id> | type <id> <text> | row <list id> <n> | back | home | icon | wait <ms> | view <uri> | notification <id> [action] |
# pick <file>... | quit (and push/broadcast) from standard input; time passes between commands (see README's Start).
# Run from anywhere: bash stubs/Launcher/start.sh [path/to/Zaldazo.UserApp.Droid.dll] [--view <uri> | --send <mime> <file>...]
# Without a path the app (005) is built into the launcher's output and started from there.
# The app's data folder is ZALDAZO_APP_DIR (default <temp>/zaldazo-app); the back end keeps its store beside it
# (ZALDAZO_BACKEND_DATA, default <app folder>-backend), so a second start finds the app and its account as they were.
cd "$(dirname "$0")/../.." || exit 1
port=${ZALDAZO_PORT:-5080}
logs=${TMPDIR:-/tmp}
export ZALDAZO_APP_DIR=${ZALDAZO_APP_DIR:-${TMPDIR:-/tmp}/zaldazo-app}
export ZALDAZO_BACKEND_DATA=${ZALDAZO_BACKEND_DATA:-$ZALDAZO_APP_DIR-backend}
withapp=true
case "$1" in *.dll) withapp=false ;; esac
dotnet build stubs/Backend -nologo -v q >$logs/zaldazo-build.log 2>&1 || { cat $logs/zaldazo-build.log; exit 1; }
dotnet build stubs/Launcher -nologo -v q -p:ZaldazoWithApp=$withapp >$logs/zaldazo-build.log 2>&1 || { grep -E 'error' $logs/zaldazo-build.log | sort -u | head -40; exit 1; }
dotnet run --no-build --project stubs/Backend -- --port $port >$logs/zaldazo-backend.log 2>&1 &
backend=$!
trap 'kill $backend 2>/dev/null' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
ZALDAZO_BACKEND_URL=http://127.0.0.1:$port ZALDAZO_PAYMENT_URL=http://127.0.0.1:$port/api ZALDAZO_S3_URL=http://127.0.0.1:$port ZALDAZO_SNS_URL=http://127.0.0.1:$port ZALDAZO_PACKAGE_NAME=com.cyrovo.zaldazo.userapp.droid \
  dotnet run --no-build --project stubs/Launcher -- "$@"
