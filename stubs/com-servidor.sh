#!/usr/bin/env bash
# Stand-in for the host of the download server: builds the stand-in installer and download
# server, starts the server on 127.0.0.1:8088, runs the given command with http_proxy pointing
# at it and MONO_IOMAP=all, then stops the server.
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
porta=8088
dotnet build -v q -nologo "$stubs/Instalador"
dotnet build -v q -nologo "$stubs/ServidorDownloads"
dotnet "$stubs/ServidorDownloads/bin/Debug/net10.0/ServidorDownloads.dll" $porta "$stubs/instaladores" "$stubs/Instalador/bin/Debug/net48/Instalador.exe" &
servidor=$!
trap 'kill $servidor' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$porta) 2>/dev/null; do sleep 0.2; done
export http_proxy=http://127.0.0.1:$porta MONO_IOMAP=all
"$@"
