#!/usr/bin/env bash
# Starts the stand-in SOAP server (unless one already answers on 127.0.0.1:7777), then the client under Mono on the
# current display ($DISPLAY). The client's login takes the server 127.0.0.1:7777, user admin, password admin.
cd "$(dirname "$0")"
dotnet build SYBEDOR.slnx -nologo -v q || exit 1
server=http://127.0.0.1:7777/WebService/UserLoginManage.asmx
if ! curl -s -o /dev/null "$server"; then
  dotnet stubs/SoapServer/bin/Debug/net10.0/SoapServer.dll --contentRoot "$PWD/stubs/SoapServer" > stubs/SoapServer/server.log 2>&1 &
  for i in $(seq 60); do curl -s -o /dev/null "$server" && break; sleep 1; done
fi
cd GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP/bin/Debug/net48 && MONO_IOMAP=all exec mono SYBEDOR.CNF.CST.exe
