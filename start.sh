#!/bin/bash
# Starts the program under Mono on the current X display, with the native stand-ins in stubs/.
# Build it first (./test.sh, or: make -C stubs && dotnet build src).
cd "$(dirname "$0")"
root="$PWD"
cd src/bin/Debug/net48 || exit 1
# Mono reports every process it runs as "mono-sgen"; the runtime linked under the program's name
# lets the program's single-instance check find a running copy by that name.
mono="$(readlink -f "$(command -v mono)")"
ln -f "$mono" VideoConverter 2>/dev/null || cp "$mono" VideoConverter
MONO_IOMAP=all PATH="$root/stubs/bin:$PATH" exec ./VideoConverter VideoConverter.exe "$@"
