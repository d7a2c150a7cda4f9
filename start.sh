#!/bin/bash
# Builds the program if needed and starts it under Mono (without a display: xvfb-run -a ./start.sh).
set -e
cd "$(dirname "$0")"
[ -f bin/WinOpta.exe ] || dotnet build WinOpta.csproj -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
if [ -f bin/WinOpta.exe ]; then exec mono bin/WinOpta.exe "$@"; fi
echo "The start path is not in the build yet: bin/WinOpta.dll was built."
