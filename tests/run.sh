# Checks the built program under Mono on an X display.
dotnet build src/XenoFightersRClose || exit 1
exe=src/XenoFightersRClose/bin/Debug/net48/XenoFightersRClose.exe
pass=0 fail=0
check() { if eval "$2" >/dev/null; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }
check "no title exits at once" "timeout 10 mono $exe"
mono $exe Nada & pid=$!
sleep 3
check "waits while Escape is up" "kill -0 $pid"
xdotool keydown Escape; sleep 0.2; xdotool keyup Escape
check "Escape shows the box" "timeout 20 xdotool search --sync --onlyvisible --name '^OK$'"
xdotool key Return
check "OK ends it" "timeout 10 tail --pid=$pid -f /dev/null"
kill $pid 2>/dev/null
echo "$pass passed, $fail failed"
((!fail))
