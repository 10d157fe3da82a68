#!/bin/bash
# Builds EltaLin.sln and starts the program: MariaDB at 127.0.0.1:3307 holding a fresh
# TalvaroLocalDb loaded from Database/*.sql, mod-mono-server4 serving 003_EltaLin/, and Apache
# with mod_mono at 127.0.0.1:8080. Anything it started before is stopped first.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
export ELTALIN_SITE=$ROOT/003_EltaLin ELTALIN_RUN=$ROOT/.data/run
export ELTALIN_HTTP_PORT=8080 ELTALIN_MONO_PORT=9081
DATA=$ROOT/.data/mariadb
SQL=(mariadb --no-defaults --socket="$ELTALIN_RUN/mariadb.sock" -u root)
LC_COLLATE=C  # Database/*.sql in name order

"$ROOT/scripts/stop.sh" >/dev/null
trap '"$ROOT/scripts/stop.sh" >/dev/null' EXIT  # a start that fails leaves nothing running
# mod-mono-server4 exits when a file of the site changes: build before it starts.
dotnet build "$ROOT/EltaLin.sln" -nologo -v q -clp:ErrorsOnly
mkdir -p "$ELTALIN_RUN" && rm -f "$ELTALIN_RUN"/*.log

if [ ! -d "$DATA/mysql" ]; then
  mariadb-install-db --no-defaults --datadir="$DATA" --user=root --auth-root-authentication-method=normal \
    --lower-case-table-names=1 >"$ELTALIN_RUN/mariadb-install.log" 2>&1
fi
nohup mariadbd --no-defaults --datadir="$DATA" --user=root --bind-address=127.0.0.1 --port=3307 \
  --socket="$ELTALIN_RUN/mariadb.sock" --tmpdir="$ELTALIN_RUN" --pid-file="$ELTALIN_RUN/mariadb.pid" --skip-name-resolve \
  --lower-case-table-names=1 --sql-mode=MSSQL --transaction-isolation=READ-COMMITTED --log-error="$ELTALIN_RUN/mariadb.log" </dev/null >/dev/null 2>&1 &
for i in $(seq 60); do "${SQL[@]}" -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
"${SQL[@]}" -e "DROP DATABASE IF EXISTS TalvaroLocalDb; CREATE DATABASE TalvaroLocalDb;
  CREATE USER IF NOT EXISTS 'eltalin'@'127.0.0.1' IDENTIFIED BY 'eltalin';
  GRANT ALL ON TalvaroLocalDb.* TO 'eltalin'@'127.0.0.1';"
for f in "$ROOT"/Database/*.sql; do
  "${SQL[@]}" TalvaroLocalDb <"$f" || { echo "Loading $f failed." >&2; exit 1; }
done

nohup mod-mono-server4 --port "$ELTALIN_MONO_PORT" --address 127.0.0.1 --applications "/:$ELTALIN_SITE" \
  --nonstop </dev/null >"$ELTALIN_RUN/mod-mono-server.log" 2>&1 &
echo $! >"$ELTALIN_RUN/mod-mono-server.pid"
apache2 -f "$ROOT/stubs/apache/eltalin.conf" -k start

for i in $(seq 120); do
  curl -sf -o /dev/null "http://127.0.0.1:$ELTALIN_HTTP_PORT/" && { trap - EXIT; echo "Started: http://127.0.0.1:$ELTALIN_HTTP_PORT/"; exit 0; }
  sleep 1
done
echo "The program did not answer; see $ELTALIN_RUN/*.log" >&2
exit 1
