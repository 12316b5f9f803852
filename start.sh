#!/bin/bash
# Starts the program: the database, a build, then the stand-in workbench with the module loaded
# through bin/EmployeeManage.addin. Needs a screen (a desktop, or run it under `xvfb-run -a`).
set -e
cd "$(dirname "$0")"
bash db/setup.sh
dotnet build src/QuadeTra.EmployeeManage.csproj -nologo -v q -clp:NoSummary
cd bin
MONO_IOMAP=all exec mono QuadeTra.Workbench.exe
