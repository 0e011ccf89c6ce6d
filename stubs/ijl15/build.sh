#!/usr/bin/env bash
# Builds libijl15.so, the stand-in for ijl15.dll (see ijl15.c), over libjpeg.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libijl15.so ijl15.c -ljpeg
