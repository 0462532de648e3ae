#!/usr/bin/env bash
# Builds the native stand-ins (see each .c file's head) into stubs/native/bin/lib<Name>.so, each only
# when missing or older than its source. Mono finds them beside the assemblies: DallaVia runs
# this before its build and copies them to its output, and DallaVia.dll.config maps the DllImport
# names to them.
set -e
cd "$(dirname "$0")"
mkdir -p bin
for src in *.c; do
  out="bin/lib${src%.c}.so"
  if [ ! -e "$out" ] || [ "$src" -nt "$out" ]; then
    tmp="$(mktemp bin/.build.XXXXXX)"
    gcc -O2 -Wall -Wno-unused-parameter -shared -fPIC -o "$tmp" "$src" -lpthread
    mv -f "$tmp" "$out"
  fi
done
