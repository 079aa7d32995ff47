#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, a CJK font), starts PostgreSQL and Xvfb, creates the
# database bravetra from src/schema.sql (dropping an old one), then builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v Xvfb >/dev/null || need="$need xvfb"
[ -e /usr/share/fonts/truetype/wqy/wqy-microhei.ttc ] || need="$need fonts-wqy-microhei"
if [ -n "$need" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi

read -r pg_version pg_cluster _ < <(pg_lsclusters -h | head -n 1)
pg_ctlcluster "$pg_version" "$pg_cluster" start 2>/dev/null || true
until pg_isready -q -h localhost; do sleep 1; done
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS bravetra WITH (FORCE);
DO $$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'bravetra') THEN
    CREATE ROLE bravetra LOGIN PASSWORD 'bravetra';
  END IF;
END $$;
CREATE DATABASE bravetra OWNER bravetra ENCODING 'UTF8' TEMPLATE template0;
SQL
PGPASSWORD=bravetra psql -q -v ON_ERROR_STOP=1 -h localhost -U bravetra -d bravetra -f src/schema.sql

# Xvfb takes the first free display (a dead server's leftover socket is no proof of one running)
# and writes its number once it accepts clients.
display_file=$(mktemp)
Xvfb -displayfd 3 -screen 0 1400x900x24 3>"$display_file" >/dev/null 2>&1 &
xvfb_pid=$!
trap 'kill $xvfb_pid 2>/dev/null; rm -f "$display_file"' EXIT
until [ -s "$display_file" ]; do kill -0 $xvfb_pid; sleep 1; done
export DISPLAY=":$(head -n 1 "$display_file")"

export MONO_IOMAP=all
dotnet test tests/BraveTra.Mgr.Tests --blame-hang-timeout 5m
