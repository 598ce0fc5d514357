#!/usr/bin/env bash
# Installs what is missing (Debian's Mono packages, xvfb, sqlite3), builds every part and runs all the tests.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libmono-sqlite4.0-cil xvfb xauth sqlite3; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build Lorsavel.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
set +e
xvfb-run -a mono "$runner" bin/Tests.dll -noappdomain | tee bin/test.log
rc=${PIPESTATUS[0]}
total=$(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' bin/test.log | tail -1)
set -- $total
[ $# -eq 3 ] && echo "$(($1 - $2 - $3)) passed, $(($2 + $3)) failed"
exit $rc
