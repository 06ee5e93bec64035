#!/usr/bin/env bash
# Builds both parts and serves the site at http://127.0.0.1:PORT/ (PORT is $1, 8080 by default):
# nginx on PORT hands every request to fastcgi-mono-server4 on PORT+1. Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
port=${1:-8080}
site=$PWD/RalteVex.Plugin
dotnet build RalteVex.Plugin.Album
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$((port + 1));
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -p "$run" -c "$run/nginx.conf" &
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
echo "Serving http://127.0.0.1:$port/ (Ctrl-C stops)"
wait
