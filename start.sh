#!/usr/bin/env bash
# Builds if needed, starts the exchange's stand-in (stubs/ExchangeStub) on 127.0.0.1:$PORT with the
# key and secret of the data file, then the program against it on the current display.
# With no data file on the desktop, bot.cfg.example is copied there first.
set -e
cd "$(dirname "$0")"
port=${PORT:-8090}
dotnet build Binance_BOT.sln -nologo -v q
desktop=${XDG_DESKTOP_DIR:-$HOME/Desktop}
config="$desktop/bot.cfg"
if [ ! -f "$config" ]; then
  mkdir -p "$desktop"
  sed "s/:8090\//:$port\//" bot.cfg.example > "$config"
  echo "wrote $config from bot.cfg.example"
fi
dotnet stubs/ExchangeStub/bin/Debug/net10.0/ExchangeStub.dll "$port" "$(sed -n 1p "$config")" "$(sed -n 2p "$config")" &
stub=$!
trap 'kill $stub' EXIT
sleep 2
mono src/Binance_BOT/bin/Debug/net48/Binance_BOT.exe
