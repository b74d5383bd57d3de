#!/usr/bin/env bash
# Serves src/ at http://127.0.0.1:8080/Test.ashx: Mono's ASP.NET FastCGI server behind nginx.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & mono=$!
nginx -c "$PWD/nginx.conf" & web=$!
trap 'kill $mono $web; wait' TERM INT
wait
