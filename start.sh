#!/bin/sh
# Builds the site, makes its database from schema.sql when missing, and serves it at
# http://127.0.0.1:8080/ (nginx in front of fastcgi-mono-server4) until stopped.
set -e
cd "$(dirname "$0")"
site=src/翻译部新网站
dotnet build Site.csproj
[ -f $site/App_Data/Site.db ] || sqlite3 $site/App_Data/Site.db < $site/App_Data/schema.sql
fastcgi-mono-server4 /applications=/:"$PWD/$site" /socket=tcp:127.0.0.1:9000 & mono=$!
nginx -p "$PWD" -c nginx.conf -e stderr & nginx=$!
trap 'kill $mono $nginx 2>/dev/null' EXIT
trap 'exit' INT TERM
wait
