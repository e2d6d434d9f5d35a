#!/usr/bin/env bash
# スタブ込みで起動します: ビルドし、代役サイト(stubs/cyrivel-site)を起動してから、
# ブラウザエンジンの代役(stubs/mono-webkit)を使ってプログラムを出力フォルダから起動します。
# プログラムを閉じると代役サイトも止めます。ポートは CYRIVEL_SITE_PORT(既定 8089)。
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
port=${CYRIVEL_SITE_PORT:-8089}

dotnet build "$top/AucRecycleCyrivel.sln" -nologo -v q
mono "$top/stubs/cyrivel-site/bin/Debug/net48/cyrivel-site.exe" "$port" &
site_pid=$!
trap 'kill "$site_pid" 2>/dev/null || true' EXIT
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done

cd "$top/src/AucRecycleCyrivel/bin/Debug/net48"
MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit MONO_PATH="$top/stubs/mono-webkit/bin/Debug/net48" \
    http_proxy="http://127.0.0.1:$port/" mono AucRecycleCyrivel.exe
