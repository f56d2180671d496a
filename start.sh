#!/usr/bin/env bash
# Serves SITE at 127.0.0.1:PORT: fastcgi-mono-server4 behind nginx.
SITE=$(realpath "${SITE:-$(dirname "$0")/src/WebSite4}"); PORT=${PORT:-8080}; RUN=$(mktemp -d)
cd "$SITE/App_Data" && { [ -f WebSite4.db ] || sqlite3 WebSite4.db < schema.sql; } || exit
echo "error_log stderr; events {} http { server { listen 127.0.0.1:$PORT; root $SITE; location / {
    include /etc/nginx/fastcgi.conf; fastcgi_param PATH_INFO \"\"; fastcgi_pass 127.0.0.1:$((PORT + 1000)); } } }" > $RUN/nginx.conf
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1000)) & FCGI=$!
nginx -p $RUN -c nginx.conf -g "daemon off; pid $RUN/nginx.pid;" & NGINX=$!
trap 'kill $FCGI $NGINX; rm -rf $RUN' EXIT
wait
