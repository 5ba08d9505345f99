#!/bin/bash
# Builds VTCM Manager with its stand-ins and runs the tests. Needs a display (DISPLAY) and root: the
# module stand-in links its pseudo-terminal at /dev/ttyUSB<N>.
set -e
cd "$(dirname "$0")/.."
mkdir -p "$HOME/Desktop"
dotnet build tests/VTCM_Manager.Tests
export MONO_IOMAP=all LD_PRELOAD=$PWD/src/VTCM_Manager/bin/Debug/net48/ptyioctl.so
USER=devuser dotnet test tests/VTCM_Manager.Tests --no-build
# The developer tabs once more for any other user.
USER=operator dotnet test tests/VTCM_Manager.Tests --no-build --filter DeveloperTabs
