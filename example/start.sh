#!/usr/bin/env bash
# The start: the game server stand-in on 127.0.0.1, then the launch with GAME_SERVER_URL at it.
set -e
cd "$(dirname "$0")/.."
port=${GAME_SERVER_PORT:-5080}
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo >/dev/null
dotnet build example/Example.csproj -v q -nologo >/dev/null
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && break; sleep 0.1; done
GAME_SERVER_URL="http://127.0.0.1:$port" dotnet example/bin/Debug/net10.0/Example.dll
