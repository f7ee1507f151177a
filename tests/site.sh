#!/usr/bin/env bash
# Tries each job of the site over HTTP, against the site started the README's way.
cd "$(dirname "$0")/.." || exit 1
set -m
./start > .run.log 2>&1 &
site=$!
trap 'kill -- -$site; rm -f .run.log' EXIT
U=http://127.0.0.1:8080/Default.aspx jar=$(mktemp) passed=0 failed=0
for _ in $(seq 60); do curl -sf -o /dev/null $U && break; sleep 1; done
check() { if grep -qF -- "$2" <<<"$p"; then ((passed++)); else ((failed++)); echo "FAIL: $1: no $2"; fi; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$p"; }
post() {
  p=$(curl -s -c $jar -b $jar $U --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" "$@")
}

p=$(curl -s -c $jar -b $jar http://127.0.0.1:8080/)
for s in greetingLabel '<option value="Colorful">' Comments_NameBox 'href="App_Themes/Original/Site.css"'; do check open "$s"; done
for css in Original/Site Professional/Professional Colorful/Colorful; do
  p=$(curl -s -w '%{content_type} %{http_code}' http://127.0.0.1:8080/App_Themes/$css.css); check "$css.css" 'text/css 200'
done

p=$(curl -s -c $jar -b $jar $U)
for css in Professional/Professional Colorful/Colorful Original/Site; do
  style=${css%/*}
  post --data-urlencode '__EVENTTARGET=ctl00$SkinMenu' --data-urlencode "ctl00\$SkinMenu=$style"
  check "switch to $style" "href=\"App_Themes/$css.css\""
  check "switch to $style" "<option selected=\"selected\" value=\"$style\">"
  p=$(curl -s -c $jar -b $jar $U); check "keep $style" "href=\"App_Themes/$css.css\""
done

p=$(curl -s -b 'nameCookie=Ann & Bob' $U); check greeting '<span id="ctl00_greetingLabel">Welcome, Ann &amp; Bob</span>'
p=$(curl -s $U); check "no greeting" '<span id="ctl00_greetingLabel"></span>'

box='ctl00$MainContent$Comments$'
comment() {
  post --data-urlencode "${box}SubmitCommentButton=Submit" --data-urlencode "${box}NameBox=$1" --data-urlencode "${box}Comment=$2"
}
comment Ann 'first & one'; check comment 'Ann:<br />first &amp; one</span>'
comment Bob second; check "second comment" 'Ann:<br />first &amp; one</span><span id="ctl00_MainContent_Comments_Comment1">Bob:<br />second</span>'
if [ $(grep -o 'id="ctl00_MainContent_Comments_Comment[0-9]*"' <<<"$p" | sort -u | wc -l) = 3 ]; then ((passed++)); else ((failed++)); echo "FAIL: comment ids not distinct"; fi
comment '' ''
if grep -q ':<br />' <<<"$p"; then ((failed++)); echo "FAIL: empty comment posted"; else ((passed++)); fi

rm -f $jar
echo "$passed passed, $failed failed"
[ $failed = 0 ]
