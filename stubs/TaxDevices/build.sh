#!/bin/sh
# Builds the tax-device stand-in library into the given folder (default: the app's output folder).
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here/../../002_EVLALIOGalviVan/bin/Debug/net48}
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -Wno-unused-parameter -o "$out/libtaxdevices.so" "$here/taxdevices.c" -lpthread
