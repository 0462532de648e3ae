#!/usr/bin/env bash
# Builds the native stand-ins (see each .c file's head) into stubs/native/bin/lib<Name>.so.
# Mono finds them beside the assemblies: 021_DallaVia copies them to its output, and
# DallaVia.dll.config maps the DllImport names to them.
set -e
cd "$(dirname "$0")"
mkdir -p bin
for src in *.c; do
  gcc -O2 -Wall -Wno-unused-parameter -shared -fPIC -o "bin/lib${src%.c}.so" "$src" -lpthread
done
