#!/usr/bin/env bash
# Starts the site through start.sh and drives its pages as a browser does.
cd "$(dirname "$0")/.."
site=http://localhost:8080/Web
page="$site/Default.aspx?acmYear=115&acmNo=12&acmNo1=1&acpPayYear=115&acpPayNo=3&acmwordnum=T1"
sql() { PGPASSWORD=tsbpay psql -q -h localhost -U tsbpay -d tsbpay -tAc "$1"; }

bash start.sh > start.log 2>&1 &
start=$!
trap 'kill $start; nginx -p "$PWD" -c "$PWD/nginx.conf" -s stop 2> /dev/null' EXIT
until [ "$(curl -s -o /dev/null -w '%{http_code}' "$site/WebForm1.aspx")" = 200 ]; do
    kill -0 $start 2> /dev/null || { cat start.log; echo "0 passed, 1 failed"; exit 1; }
    sleep 2
done

# The text in the page's remark box.
remark() { curl -s "$1" | tr -d '\r' | sed -n '/<textarea/,/<\/textarea>/p' | sed '1d;s/<\/textarea>//'; }
# Posts the page back with the remark text and clicks 存檔.
save() {
    local html=$(curl -s "$1")
    curl -s "$1" --data-urlencode "__VIEWSTATE=$(sed -n 's/.*id="__VIEWSTATE" value="\([^"]*\)".*/\1/p' <<< "$html")" \
        --data-urlencode "__EVENTVALIDATION=$(sed -n 's/.*id="__EVENTVALIDATION" value="\([^"]*\)".*/\1/p' <<< "$html")" \
        --data-urlencode "txtContents1=$2" --data-urlencode "btnSave=存檔"
}

sql "DELETE FROM tsbPayAttPaidFrom WHERE tsbKeys LIKE '115:12:1:115:3:T%'"

open() {
    curl -s "$page" | grep -q 'value="115:12:1:115:3:T1"' && [ -z "$(remark "$page")" ]
}

saves() {
    save "$page" "first" | grep -q "alert('資料更新成功！')" && [ "$(remark "$page")" = first ] \
        && save "$page" "second" > /dev/null && [ "$(remark "$page")" = second ] \
        && [ "$(sql "SELECT count(*) FROM tsbPayAttPaidFrom WHERE tsbKeys = '115:12:1:115:3:T1'")" = 1 ] \
        && [ -z "$(remark "${page/T1/T2}")" ]
}

failed_save() {
    sql "ALTER TABLE tsbPayAttPaidFrom ADD CONSTRAINT short_content CHECK (length(tsbContent) < 10)" > /dev/null
    save "$page" "far too long a remark" | grep -q 'alert("資料儲存發生錯誤！\\n.*short_content.*")'
    local result=$?
    sql "ALTER TABLE tsbPayAttPaidFrom DROP CONSTRAINT short_content" > /dev/null
    [ $result = 0 ] && [ "$(remark "$page")" = second ]
}

webform1() {
    local html=$(curl -s -w '%{http_code}' "$site/WebForm1.aspx")
    [ "${html: -3}" = 200 ] && grep -q '<form' <<< "$html"
}

passed=0
failed=0
for test in open saves failed_save webform1; do
    if $test; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $test"; fi
done
echo "$passed passed, $failed failed"
[ $failed = 0 ]
