@echo off
rem Agrega el certificado (%1) al almacen personal y repara la clave privada por numero de serie (%2).
certutil -user -addstore My %1
if errorlevel 1 exit /b 1
certutil -user -repairstore My %2
if errorlevel 1 exit /b 1
exit /b 0
