#!/bin/sh
# Runs a command on two 1366x768 screens side by side, head 1 at 1366,0, as a clinic's second
# monitor sits: Xephyr's Xinerama inside the Xvfb that xvfb-run starts (Xvfb alone puts every
# head at 0,0).
d=$(mktemp)
Xephyr -displayfd 3 -screen 1366x768+0+0 -screen 1366x768+1366+0 +xinerama 3>"$d" >/dev/null 2>&1 &
while [ ! -s "$d" ]; do kill -0 $! 2>/dev/null || exit 1; sleep 0.1; done
DISPLAY=:$(cat "$d") "$@"
rc=$?
kill $!
rm -f "$d"
exit $rc
