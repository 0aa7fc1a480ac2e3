#!/bin/bash
# The README's start command: installs what is missing, builds, starts the local database server of
# stubs/ and runs the program with Mono (under Xvfb when there is no display). Arguments go to the program.
set -u
cd "$(dirname "$0")"
export LANG=C.UTF-8 MONO_IOMAP=all
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth postgresql >/dev/null || exit 1
fi
dotnet build src/Propagate.csproj -nologo -v q -clp:ErrorsOnly || exit 1
bash stubs/start-db.sh || exit 1
if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/Propagate.exe "$@"
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/Propagate.exe "$@"
