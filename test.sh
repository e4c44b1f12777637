#!/bin/bash
# Builds the native stand-ins, the program and its tests, then runs the tests under Mono on the
# current X display ($DISPLAY).
set -e
cd "$(dirname "$0")"
root="$PWD"
make -s -C stubs
dotnet build tests -nologo -v q
cd tests/bin/Debug/net48
# The tests write the program's settings and log under a home folder of their own.
export HOME="$(mktemp -d)" MONO_IOMAP=all PATH="$root/stubs/bin:$PATH"
mono xunit.console.exe VideoConVerterApp.Tests.dll -parallel none -noshadow -appdomains denied
