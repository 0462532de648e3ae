#!/usr/bin/env bash
# Starts the stand-in for SQL Server (not SQL Server): PostgreSQL on this machine (local socket only), then the
# stand-in on 127.0.0.1:1433 in the background (log: $STANDIN_LOG, default /tmp/sqlserver-standin.log).
# If something already listens on 1433 it is used as it is. Run as root (installs postgresql if missing).
set -e
cd "$(dirname "$0")"
port=${STANDIN_PORT:-1433}
answers() { (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; }
if answers; then echo "port $port already answers: using it"; exit 0; fi
if ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$ver main" || pg_createcluster "$ver" main >/dev/null
pg_lsclusters -h | grep -q "^$ver main .* online" || pg_ctlcluster "$ver" main start
me=$(id -un)
for i in $(seq 1 60); do runuser -u postgres -- psql -qtAc "select 1" >/dev/null 2>&1 && break; sleep 0.5; done
runuser -u postgres -- psql -qtAc "select 1 from pg_roles where rolname = '$me'" | grep -q 1 \
  || runuser -u postgres -- createuser -s "$me"
dotnet build -c Release -o bin/standin SqlServerStandIn.csproj -nologo -v q
log=${STANDIN_LOG:-/tmp/sqlserver-standin.log}
nohup dotnet bin/standin/SqlServerStandIn.dll >"$log" 2>&1 &
for i in $(seq 1 120); do answers && { echo "SQL Server stand-in on 127.0.0.1:$port (log: $log)"; exit 0; }; sleep 0.5; done
echo "SQL Server stand-in did not start; see $log" >&2; cat "$log" >&2; exit 1
