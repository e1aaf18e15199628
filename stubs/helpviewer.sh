#!/bin/sh
# Stand-in for the Windows help viewer: opens "file.chm" or "file.chm::/page.html" in xchm.
p=$(printf '%s' "$1" | tr '\\' '/')
case "$p" in
*::/*) exec xchm "file:${p%%::*}#xchm:/${p#*::/}" ;;
*) exec xchm "$p" ;;
esac
