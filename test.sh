#!/usr/bin/env bash
# Builds every part and runs all tests under Mono, after installing what is missing
# (mono-complete, postgresql) and starting PostgreSQL on loopback.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
[ -x /usr/lib/postgresql/15/bin/postgres ] || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
export PGPASSWORD="${PGPASSWORD:-postgres}"
if ! pg_isready -q -h 127.0.0.1; then
  pg_lsclusters -h | grep -q . || pg_createcluster 15 main >/dev/null
  pg_ctlcluster 15 main start
  for _ in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
fi
su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD '$PGPASSWORD'\"" >/dev/null
export MONO_IOMAP=all
dotnet build Accounting.slnx -nologo -v q
dotnet test tests/Tests.csproj --no-build -nologo
