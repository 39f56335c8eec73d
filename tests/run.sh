#!/bin/bash
# Tests of the launcher's two jobs, through the built exe started with Mono.
cd "$(dirname "$0")/.." && exe=$(realpath src/bin/Debug/net48/TitanConfigurator.exe)
pass=0 fail=0
check() { if "$@"; then pass=$((pass+1)); echo "ok: $name"; else fail=$((fail+1)); echo "FAIL: $name"; fi; }

launch() (
  dir=$(mktemp -d) && cp -a stubs/. "$dir" && cd "$dir" || exit 1
  mono "$exe" & pid=$!
  for i in $(seq 50); do [ -s javaw-args.txt ] && break; sleep 0.2; done
  kill $pid 2>/dev/null
  printf '%s\n' --module-path 'libs\javafx-sdk-24.0.2\lib' --add-modules javafx.controls,javafx.fxml \
    -classpath 'libs\*;*' by.ixdadex.titanconfigurator.Main | diff - javaw-args.txt
)
name="launch passes the seven arguments to jre/bin/javaw.exe"; check launch

failed_start() (
  cd "$(mktemp -d)" || exit 1
  xvfb-run -a sh -c 'mono "$0" & pid=$!
    for i in $(seq 100); do xwininfo -root -tree | grep -q "Ошибка запуска" && found=1 && break; sleep 0.2; done
    kill $pid; [ -n "$found" ]' "$exe"
)
name="failed start shows the dialog Ошибка запуска"; check failed_start

echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
