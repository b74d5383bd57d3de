#!/usr/bin/env bash
# Builds, serves the site with start.sh and checks what Test.ashx answers over HTTP.
cd "$(dirname "$0")"
dotnet build src || exit 1
bash start.sh & site=$!
url=http://127.0.0.1:8080/Test.ashx
for i in $(seq 60); do curl -sf -o /dev/null "$url" && break; sleep 1; done
# The tables of members $1 to $2, then the status and Content-Type.
expect() {
  for i in $(seq $1 $2); do
    printf "<table id='tbIDNo%d' width='100%%' border='0' cellpadding='0' cellspacing='0' class='BgInteListGray'><tr><td width='50' height='50'>Name%d</td><td width='111'  valign='top'>MemberNo%d</td></tr></table>" $i $i $i
  done
  echo "|200|text/plain"
}
passed=0 failed=0
check() {
  if [ "$(curl -s -w '|%{http_code}|%{content_type}' -d "$2" "$url")" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
check "page 2 holds members 10 to 19" pageIndex=2 "$(expect 10 19)"
check "no pageIndex gives the first ten" "" "$(expect 0 9)"
check "a page past the last member is empty" pageIndex=10001 "$(expect 1 0)"
kill $site; wait $site
echo "$passed passed, $failed failed"
[ $failed = 0 ]
