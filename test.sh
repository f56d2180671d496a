#!/usr/bin/env bash
# Drives the site on a fresh database with curl.
cd "$(dirname "$0")"
T=$(mktemp -d); cp -r src/WebSite4 $T; rm -f $T/*/*/*.db
SITE=$T/WebSite4 PORT=8090 ./start.sh &> $T/log & PID=$!
trap 'kill $PID; wait $PID; rm -rf $T' EXIT
U=http://127.0.0.1:8090; P=/Student/_coursemanage.aspx; C="curl -s -b $T/jar -c $T/jar"; pass=0; fail=0
for i in {1..60}; do $C -f $U/login.aspx > $T/login && break; sleep 1; done
post() {
    local f a=()
    for f in $(grep -o 'id="__[A-Z]*" value="[^"]*' $T/$2 | sed 's/id="\(.*\)" value="/\1=/') "${@:3}"; do a+=(--data-urlencode "$f"); done
    $C -L "${a[@]}" $U$1 > $T/page
}
check() {
    if sed -n "${1:+/id=\"$1\"/,/<\/table>/}p" $T/page | grep -q "$2"; then ((++pass)); else ((++fail)); echo "FAIL: $*"; fi
}
$C -o /dev/null -w '%{http_code} %{redirect_url}' $U$P > $T/page
check "" "^302 $U/login.aspx$"
post /login.aspx login TextBox_id=s001 TextBox_pwd=wrong Button_login=登录
check "" "学号或密码错误"
sqlite3 $T/*/*/*.db "SELECT password = '123456' FROM Student" > $T/page
check "" "^0$"
post /login.aspx login TextBox_id=s001 TextBox_pwd=123456 Button_login=登录
check GridView_stu ">tc02<"
check GridView_last ">tc01<"
cp $T/page $T/open
post $P open 'GridView_last$ctl02$Button_select=选课'
check "" "msg('选课成功！')"
check GridView_stu ">tc01<"
cp $T/page $T/chosen
post $P open 'GridView_last$ctl02$Button_select=选课'
check "" "msg('选课失败！')"
post $P chosen 'GridView_stu$ctl03$Button_delete=退课'
check "" "msg('退课成功！')"
check GridView_last ">tc01<"
echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
