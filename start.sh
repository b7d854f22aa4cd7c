#!/usr/bin/env bash
# Builds the program and the SQL Server stand-in, starts the stand-in on port 1433 (its data
# in ./data), makes the registry key that DbModule.connect() opens, and starts School.exe with a
# dd/MM/yyyy culture, under xvfb-run when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build School.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q

# Mono keeps HKCU under ~/.mono/registry; connect() opens this key for writing before it runs the
# upgrade steps, and OpenSubKey returns null when it does not exist.
csharp -e 'Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\International").Close();'
# printingMedia in School.exe.config: the folder the reports are written to, made for the user who
# starts the program; App.config's value (root's folder), or one that start.sh wrote for another user,
# is replaced, another value saved in Settings is kept.
mkdir -p "$HOME/School/printing"
sed -i "s|key=\"printingMedia\" value=\"/[^\"]*/School/printing/\"|key=\"printingMedia\" value=\"$HOME/School/printing/\"|" bin/Debug/net48/School.exe.config

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --data ./data --scripts ./db &
server=$!
trap 'kill $server' EXIT
for i in $(seq 1 100); do
  (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break
  sleep 0.2
done

# A large nursery makes garbage collections rare: Mono frees fonts on its finalizer thread, which
# libgdiplus can race with the UI thread's text layout (see README, Known limits under Mono).
export LANG=en_GB.UTF-8 MONO_IOMAP=all MONO_GC_PARAMS=nursery-size=512m
if [ -n "${DISPLAY:-}" ]; then
  mono bin/Debug/net48/School.exe
else
  xvfb-run -a mono bin/Debug/net48/School.exe
fi
