#!/usr/bin/env bash
# Builds the launcher, then starts it on the X display (run under xvfb-run -a) from another working
# directory, first with no edition DLL beside it, then with the stand-in editions from stubs/.
cd "$(dirname "$0")/.." || exit 1
root=$PWD passed=0 failed=0

check() { # name, status
    if [ "$2" = 0 ]; then passed=$((passed + 1)); echo "ok: $1"; else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
launch() { (cd / && exec mono "$root/out/App.exe" "$@") & pid=$!; }
window() { # prints the first window whose title matches $1, waiting up to 30 s
    for i in $(seq 60); do w=$(xdotool search --name "$1" 2>/dev/null | head -1); [ -n "$w" ] && echo "$w" && return; sleep 0.5; done
    return 1
}

dotnet build src -o out -nologo -v q || exit 1
rm -f out/PB*.dll
launch
# OK (Return) closes the box and the launcher ends with exit code 0
w=$(window '^Error$') &&
    for i in $(seq 20); do xdotool key --window "$w" Return 2>/dev/null; sleep 0.5; kill -0 $pid 2>/dev/null || break; done
kill $pid 2>/dev/null; wait $pid; status=$?
[ -n "$w" ] || status=1
check "no edition DLL: error box, OK exits 0" $status

dotnet build stubs -o out -nologo -v q || exit 1
for c in PBPers:PersonalClient PBPro:ProfessionalClient PBEnt:EnterpriseClient; do
    dll=${c%:*} edition=${c#*:}
    [ -e out/$dll.dll ] || cp out/PBPers.dll out/$dll.dll
    launch one two
    window "^Galvirel.Applications.PowerBlog.$edition.App one two$" >/dev/null; status=$?
    kill $pid; wait $pid 2>/dev/null
    check "$dll.dll the highest present: $edition started with the arguments" $status
done
rm -f out/PBPro.dll out/PBEnt.dll

echo "$passed passed, $failed failed"
[ $failed = 0 ]
