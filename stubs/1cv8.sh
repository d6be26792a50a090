#!/bin/sh
# Stand-in for the 1C:Enterprise client: a process that only stays alive under the name 1cv8, so that
# FormScreen finds it and hands it the focus. Mono names a process after its executable file, so the
# file that runs is a copy of sleep named 1cv8. Start it with: sh stubs/1cv8.sh &
dir=$(mktemp -d)
cp "$(command -v sleep)" "$dir/1cv8"
exec "$dir/1cv8" infinity
