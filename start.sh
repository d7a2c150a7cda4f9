#!/bin/bash
# Builds the program if needed, loads the host-registry seed into Mono's registry when that has
# no services yet, and starts the program under Mono (without a display: xvfb-run -a ./start.sh).
set -e
cd "$(dirname "$0")"
[ -f bin/WinOpta.exe ] && [ -f bin/RatingServer.exe ] && [ -f bin/AbFlexTransEditor.exe ] || dotnet build WinOpta.csproj -nologo -v q -clp:ErrorsOnly
# The rating server stand-in (stubs/RatingServer) is started when nothing answers on its port, and the
# program's ServerAddress setting is pointed at it; the other settings stay as they are.
RATING_PORT=18400
(exec 3<>/dev/tcp/127.0.0.1/$RATING_PORT) 2>/dev/null || { mono bin/RatingServer.exe $RATING_PORT >/dev/null 2>&1 & }
csharp -r:System.Xml.Linq >/dev/null <<EOF
using System.IO; using System.Xml.Linq;
var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WinOpta", "WinOpta.net.setting");
var config = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("WinOpta.Config"));
config.Root.SetElementValue("ServerAddress", "http://127.0.0.1:$RATING_PORT");
Directory.CreateDirectory(Path.GetDirectoryName(file));
config.Save(file);
EOF
export MONO_IOMAP=all
# Windows programs that the program starts by name (stubs/host-programs) are found first on PATH.
export PATH="$PWD/stubs/host-programs:$PATH"
csharp -r:bin/Stubs.dll -e 'if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services") == null) Stubs.HostRegistrySeed.Load("stubs/registry-seed/host-registry.txt");'
if [ -f bin/WinOpta.exe ]; then exec mono bin/WinOpta.exe "$@"; fi
echo "The start path is not in the build yet: bin/WinOpta.dll was built."
