#!/bin/sh
# Stand-in for the more games server: serves moregames/ on this machine while the command runs.
python3 -m http.server 8765 -b 127.0.0.1 -d "$(dirname "$0")/moregames" >/dev/null 2>&1 &
trap "kill $!" EXIT
sleep 1
WWW_HOST=http://127.0.0.1:8765 "$@"
