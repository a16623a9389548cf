#!/usr/bin/env bash
# Starts what the programs talk to here, after `. stubs/ambiente.sh`, as root: the Firebird server
# (seeded afresh), the cloud stand-in with an accounts file (default stubs/nuvem-contas.json), the
# LocalDB stand-in, and a virtual display on :99 when that is the display in use (-noreset: the
# display stays up when its last window closes, as the tests start and end whole programs).
set -euo pipefail
cd "$(dirname "$0")/.."
contas="$(realpath "${1:-stubs/nuvem-contas.json}")"
espera() { until (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; do sleep 0.2; done; }
if ! pgrep -x firebird >/dev/null; then
  install -d -o firebird -g firebird /run/firebird3.0
  su -s /bin/sh firebird -c "/usr/sbin/fbguard -daemon -forever"
fi
espera 3050
python3 stubs/seed.py
pkill -f "stubs/(nuvem|localdb).py [0-9]+ " && sleep 1 || true
mkdir -p "$LocalAppData/Landevo"
nohup python3 stubs/nuvem.py 8088 "$contas" > "$LocalAppData/Landevo/nuvem.log" 2>&1 &
nohup python3 stubs/localdb.py 14330 RelatorioProducao/Dados.sql "$LocalAppData/Landevo/Dados.sqlite" > "$LocalAppData/Landevo/localdb.log" 2>&1 &
if [ "$DISPLAY" = ":99" ] && ! pgrep -x Xvfb >/dev/null; then
  nohup Xvfb :99 -noreset -screen 0 1920x1080x24 > /dev/null 2>&1 &
  until [ -e /tmp/.X11-unix/X99 ]; do sleep 0.2; done
fi
espera 8088
espera 14330
