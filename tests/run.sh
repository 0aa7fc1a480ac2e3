#!/bin/bash
# The README's build-and-test command: installs what is missing (Mono, Xvfb, PostgreSQL), starts the
# local database server of stubs/, builds everything and runs all tests under Xvfb.
# Ends with a line "N passed, N failed"; exits non-zero when a test fails.
set -u
cd "$(dirname "$0")/.."
export LANG=C.UTF-8 MONO_IOMAP=all
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth postgresql >/dev/null || exit 1
fi
# The server is stopped at the end only when this run started it.
started=$(bash stubs/start-db.sh) || exit 1
[ -n "$started" ] && trap 'bash stubs/start-db.sh stop >/dev/null 2>&1' EXIT
dotnet build Propagate.sln -nologo -v q -clp:ErrorsOnly || exit 1
results=$(mktemp -d)
# The tests keep their options, logs and trial date in a folder of their own.
export XDG_CONFIG_HOME="$results/config"
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Propagate.Tests.csproj --no-build -nologo \
    --logger "trx;LogFilePrefix=r" --results-directory "$results"
status=$?
python3 - "$results" "$status" <<'PY'
import glob, re, sys
passed = failed = 0
for f in glob.glob(sys.argv[1] + "/*.trx"):
    m = re.search(r'<Counters [^>]*>', open(f, encoding="utf-8").read())
    if m:
        passed += int(re.search(r'passed="(\d+)"', m.group(0)).group(1))
        failed += int(re.search(r'failed="(\d+)"', m.group(0)).group(1))
if passed + failed == 0 and sys.argv[2] != "0":
    failed = 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or sys.argv[2] != "0" else 0)
PY
