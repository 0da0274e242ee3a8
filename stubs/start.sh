#!/usr/bin/env bash
# Starts the program against the stand-ins in stubs/: the stub web server (server.py) as its
# proxy, and stubs/bin first on PATH for the Windows programs it starts. Each run gets a fresh
# folder (or the one named by AMT_RUN_DIR, kept between runs) holding the settings, the home
# folder with the downloads, the server's certificate and bug reports, and programs.log, where the
# stand-ins write what was started. Runs on the current DISPLAY, or under Xvfb when there is none.
# PORT picks the server's port (default 8787). The server stops when the program exits.
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$stubs")
run=${AMT_RUN_DIR:-$(mktemp -d "${TMPDIR:-/tmp}/amt-run.XXXXXX")}
port=${PORT:-8787}
mkdir -p "$run/home" "$run/config/Anti-Malware Toolkit"
run=$(cd "$run" && pwd)

export HOME=$run/home XDG_CONFIG_HOME=$run/config STUB_LOG=$run/programs.log
export PATH=$stubs/bin:$PATH
# Mono's input method support crashes when two threads open windows at once.
export MONO_WINFORMS_XIM_STYLE=disabled

settings="$run/config/Anti-Malware Toolkit/settings.json"
[ -f "$settings" ] || cat > "$settings" <<JSON
{ "AutoUpdate": true, "ProxyEnabled": true, "ProxyAddress": "127.0.0.1", "ProxyPort": $port }
JSON

dotnet build "$root/src" -nologo -v q >/dev/null

python3 "$stubs/server.py" "$port" "$run/server" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.1
done
cert-sync --user "$run/server/cert.pem" >/dev/null

echo "run folder: $run (programs started: $run/programs.log)"
exe=$root/src/bin/Debug/net48/AntiMalwareToolkit.exe
if [ -n "${DISPLAY:-}" ]; then
  mono "$exe"
else
  xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe"
fi
