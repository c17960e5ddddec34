sh run.sh & pid=$!
u=http://127.0.0.1:8080/Territory
p=0 f=0
ok() { [ "$2" = "$3" ] && p=$((p+1)) || { f=$((f+1)); echo FAIL $1 $2; }; }
post() { curl -sd "TerritoryID=$2&TerritoryDescription=$3&RegionID=$4" $u/$1 >/dev/null; }
list() { curl -s $u/ | grep -c "$@"; }
for i in $(seq 90); do curl -sf $u/ >/dev/null && break; sleep 1; done
post Create '' Boston 1
post Create '' Seattle 2
post Create '' Nowhere
ok index $(list -e Boston -e Seattle -e 'd" value="2' -e Nowhere) 3
ok grid "$(curl -s "$u/territoryGridData?rows=1&page=2")" '{"page":2,"records":2,"rows":[{"TerritoryID":"2","TerritoryDescription":"Seattle","RegionID":2}],"total":2}'
post Edit 1 Salem 2
ok edit $(list -e Boston -e Salem -e 'd" value="2') 3
post Delete/2
ok delete $(list -e Seattle -e hidden) 1
kill $pid; nginx -p . -c nginx.conf -s stop
echo "$p passed, $f failed"
[ $f = 0 ]
