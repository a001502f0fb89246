#!/bin/bash
# Starts the program against the stand-in TV lookup server (stubs/tvserver.py) on this machine:
# builds it, points the built program's TVMaze and TheTVDB settings at the stand-in and runs it,
# under Xvfb where there is no display. Usage: bash stubs/start-program.sh [PORT]
set -e
cd "$(dirname "$0")/.."
port=${1:-8765}
dotnet build src -v quiet -nologo
config=src/bin/Debug/net48/EpisodeRenamer6.exe.config
sed -i -e "s#<value>https\?://[^<]*tvmaze[^<]*</value>#<value>http://127.0.0.1:$port/tvmaze</value>#" \
	-e "s#<value>https\?://[^<]*tvdb[^<]*</value>#<value>http://127.0.0.1:$port/tvdb</value>#" \
	-e '/name="TVDBApiKey"/{n;s#<value */>#<value>stand-in</value>#}' "$config"
python3 stubs/tvserver.py "$port" &
trap 'kill $!' EXIT
if [ -n "$DISPLAY" ]; then mono src/bin/Debug/net48/EpisodeRenamer6.exe; else xvfb-run -a mono src/bin/Debug/net48/EpisodeRenamer6.exe; fi
