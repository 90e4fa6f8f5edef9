#!/usr/bin/env bash
# Installs what is missing (Debian packages, NuGet restore), builds the solution and runs the
# xunit tests under Mono. Closing line: "N passed, N failed"; exits non-zero on any failure.
# ./build.sh --no-tests only installs and builds.
set -u
cd "$(dirname "$0")"

paquetes=(mono-complete mono-fastcgi-server4 nginx-light postgresql ca-certificates-mono)
faltan=()
for p in "${paquetes[@]}"; do dpkg -s "$p" >/dev/null 2>&1 || faltan+=("$p"); done
if [ ${#faltan[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${faltan[@]}" >/dev/null || exit 1
fi

dotnet build PortalProveedoresAdmin.slnx -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
[ "${1:-}" = "--no-tests" ] && exit 0

paquetes_nuget=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$paquetes_nuget/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
dlls=$(ls tests/*/bin/Debug/*.Tests.dll 2>/dev/null)
[ -n "$dlls" ] || { echo "no test assembly"; echo "0 passed, 1 failed"; exit 1; }

export MONO_IOMAP=all
mkdir -p .run
rm -f .run/tests-*.xml
fallo=0
for dll in $dlls; do
  nombre=$(basename "$dll" .dll)
  mono "$runner" "$dll" -parallel none -noshadow -xml ".run/tests-$nombre.xml" || fallo=1
done

read -r pasaron fallaron < <(cat .run/tests-*.xml 2>/dev/null | grep -o '<assembly [^>]*>' | awk '
  { p=0; f=0; e=0
    if (match($0, / passed="[0-9]+"/)) p=substr($0, RSTART+9, RLENGTH-10)
    if (match($0, / failed="[0-9]+"/)) f=substr($0, RSTART+9, RLENGTH-10)
    if (match($0, / errors="[0-9]+"/)) e=substr($0, RSTART+9, RLENGTH-10)
    P+=p; F+=f+e }
  END { print P+0, F+0 }')
[ "$fallo" -ne 0 ] && [ "$fallaron" -eq 0 ] && fallaron=1
echo "$pasaron passed, $fallaron failed"
[ "$fallaron" -eq 0 ] && [ "$fallo" -eq 0 ]
