#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests (README: "Build and test").
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj
dotnet build stubs/PortalServer/PortalServer.csproj
bash stubs/TaxDevices/build.sh 002_EVLALIOGalviVan/bin/Debug/net48
bash stubs/TaxDevices/build.sh tests/bin/Debug/net48
