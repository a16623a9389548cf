#!/usr/bin/env bash
# The project's test command: installs and builds (instala.sh), starts Firebird and the stand-ins,
# and runs every test on Mono under the virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
bash instala.sh
. stubs/ambiente.sh
bash stubs/inicia.sh
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Release/net48/Tests.dll -noappdomain -parallel none
