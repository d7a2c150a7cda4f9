#!/bin/bash
# Builds the program if needed, loads the host-registry seed into Mono's registry when that has
# no services yet, and starts the program under Mono (without a display: xvfb-run -a ./start.sh).
set -e
cd "$(dirname "$0")"
[ -f bin/WinOpta.exe ] || dotnet build WinOpta.csproj -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
csharp -r:bin/Stubs.dll -e 'if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services") == null) Stubs.HostRegistrySeed.Load("stubs/registry-seed/host-registry.txt");'
if [ -f bin/WinOpta.exe ]; then exec mono bin/WinOpta.exe "$@"; fi
echo "The start path is not in the build yet: bin/WinOpta.dll was built."
