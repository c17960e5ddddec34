set -e
mkdir -p bin
mcs -t:library -out:bin/NorthwindWeb.dll -r:System.Web -r:System.Web.Mvc src/*.cs
nginx -p . -c nginx.conf
exec fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000
