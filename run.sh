#!/usr/bin/env bash
# Starts the program against the stand-ins in stubs/ (gateway on 127.0.0.1:8081, vendor server on
# 127.0.0.1:8082), with the test certificate stubs/token.pfx in a Mono store of its own (.run/);
# the stand-ins stop when the program closes.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q DieuChinhHoSoMS09.csproj
out=bin/Debug/net48
sed -e 's#https://egw.baohiemxahoi.gov.vn/#http://127.0.0.1:8081/#' \
    -e 's#https://ixdavo.example/#http://127.0.0.1:8082/#' App.config > $out/DieuChinhHoSoMS09.exe.config
export XDG_CONFIG_HOME="$PWD/.run/config" MONO_IOMAP=all
certmgr -add -c -p 1234 My stubs/token.pfx > /dev/null
python3 stubs/gateway.py 8081 & gateway=$!
python3 stubs/vendor.py 8082 & vendor=$!
trap 'kill $gateway $vendor' EXIT
sleep 1
if [ -n "$DISPLAY" ]; then mono $out/DieuChinhHoSoMS09.exe; else xvfb-run -a mono $out/DieuChinhHoSoMS09.exe; fi
