#!/bin/bash
# Autoridad certificadora de prueba (openssl), certificados de usuario vigente, revocado y vencido,
# y respondedor OCSP (openssl ocsp) para EjemploFirmaDigital. Los archivos quedan en DIR_CERTIFICADOS.
# Uso: ./certificados.sh           genera y arranca el respondedor
#      ./certificados.sh detener   detiene el respondedor
# Variables: PUERTO_OCSP (2560), DIR_CERTIFICADOS (/tmp/siap/certificados),
#            IDENTIFICACION (CPF-2-0333-0444: jsolis de la semilla de stubs/SeguridadServicios).
set -e
PUERTO_OCSP="${PUERTO_OCSP:-2560}"
DIR="${DIR_CERTIFICADOS:-/tmp/siap/certificados}"
IDENTIFICACION="${IDENTIFICACION:-CPF-2-0333-0444}"

detener() {
    [ -f "$DIR/ocsp.pid" ] && kill "$(cat "$DIR/ocsp.pid")" 2>/dev/null || true
    rm -f "$DIR/ocsp.pid"
}
if [ "$1" = "detener" ]; then detener; exit 0; fi
detener
rm -rf "$DIR"; mkdir -p "$DIR"; cd "$DIR"
touch index.txt; echo 1000 > serie
cat > ca.cnf <<EOF
[ca]
default_ca = prueba
[prueba]
database = index.txt
new_certs_dir = .
serial = serie
default_md = sha256
policy = libre
preserve = yes
unique_subject = no
[libre]
countryName = optional
commonName = supplied
serialNumber = optional
[usuario]
authorityInfoAccess = OCSP;URI:http://127.0.0.1:$PUERTO_OCSP/
keyUsage = digitalSignature, nonRepudiation
EOF
# Emisor como lo busca MelvatiaLnOCSP; archivo como lo nombra CargaCertificados (setting RutaCertificados)
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 3650 -subj "/C=CR/CN=CA SINPE - PERSONA FISICA" 2>/dev/null
openssl x509 -in ca.pem -outform DER -out CA_SINPE_PERSONA_FISICA.cer

fecha() { date -u -d "$1" +%Y%m%d%H%M%SZ; }
emitir() {
    openssl req -new -newkey rsa:2048 -nodes -keyout "$1.key" -out "$1.csr" -subj "/C=CR/CN=JUAN SOLIS VEGA (FIRMA)/serialNumber=$IDENTIFICACION" 2>/dev/null
    openssl ca -batch -notext -config ca.cnf -cert ca.pem -keyfile ca.key -extensions usuario -in "$1.csr" -out "$1.pem" -startdate "$(fecha "$2")" -enddate "$(fecha "$3")" 2>/dev/null
    openssl x509 -in "$1.pem" -outform DER -out "$1.cer"
}
emitir vigente "-1 day" "+1 year"
emitir revocado "-1 day" "+1 year"
emitir vencido "-1 year" "-1 day"
openssl ca -config ca.cnf -cert ca.pem -keyfile ca.key -revoke revocado.pem 2>/dev/null

nohup openssl ocsp -index index.txt -port "$PUERTO_OCSP" -rsigner ca.pem -rkey ca.key -CA ca.pem -ignore_err > ocsp.log 2>&1 &
echo $! > ocsp.pid
for i in $(seq 1 20); do (echo > "/dev/tcp/127.0.0.1/$PUERTO_OCSP") 2>/dev/null && break; sleep 0.5; done
echo "Certificados en $DIR; respondedor OCSP en http://127.0.0.1:$PUERTO_OCSP/"
