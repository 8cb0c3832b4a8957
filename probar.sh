#!/bin/bash
# Compila toda la solucion, inicia el programa (./iniciar.sh) y ejecuta las pruebas (xunit bajo Mono).
# Imprime al final "N passed, N failed"; sale con error si la compilacion o alguna prueba falla.
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build SIAP.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
# Las pruebas del portal y de los servicios usan el programa iniciado (base de datos recargada).
bash iniciar.sh || { echo "0 passed, 1 failed"; exit 1; }
trap 'bash iniciar.sh detener > /dev/null' EXIT
CONSOLA=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
pasaron=0; fallaron=0
for dll in tests/*/bin/Debug/*.Tests.dll; do
    salida=$(mono "$CONSOLA" "$dll" -noshadow -parallel none 2>&1); codigo=$?
    echo "$salida"
    linea=$(echo "$salida" | grep -E "Total: [0-9]+" | tail -1)
    campo() { echo "$linea" | grep -oE "$1: [0-9]+" | grep -oE "[0-9]+" || echo 0; }
    total=$(campo Total); fallo=$(campo Failed); errores=$(campo Errors)
    [ -z "$linea" ] && { total=0; fallo=1; errores=0; }
    [ $codigo -ne 0 ] && [ "$fallo" = 0 ] && fallo=1
    pasaron=$((pasaron + total - fallo - errores)); fallaron=$((fallaron + fallo + errores))
done
echo "$pasaron passed, $fallaron failed"
[ $fallaron -eq 0 ]
