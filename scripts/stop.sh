#!/bin/bash
# Stops what scripts/start.sh started: Apache, mod-mono-server4 and MariaDB, by their pid files.
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/.data/run
for name in apache mod-mono-server mariadb; do
  pid=$(cat "$RUN/$name.pid" 2>/dev/null) || continue
  if kill "$pid" 2>/dev/null; then
    for i in $(seq 30); do kill -0 "$pid" 2>/dev/null || break; sleep 1; done
    kill -9 "$pid" 2>/dev/null
    echo "Stopped $name ($pid)"
  fi
  rm -f "$RUN/$name.pid"
done
exit 0
