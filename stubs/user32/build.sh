#!/usr/bin/env bash
# Builds libuser32.so, the stand-in for user32.dll's keyboard and mouse hooks (see user32.c).
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libuser32.so user32.c -lpthread
