#!/bin/bash
# Levanta SIAP en esta maquina: MariaDB, SMTP local, nginx + fastcgi-mono-server4.
# Uso: ./iniciar.sh           inicia y muestra la URL
#      ./iniciar.sh detener   detiene lo iniciado
# Configuracion (variables de entorno): PUERTO (8080), PUERTO_SMTP (2525), PUERTO_FCGI (9000),
# DIR_EJECUCION (/tmp/siap), APLICACIONES (vpath:ruta,... de fastcgi-mono-server4).
set -e
RAIZ="$(cd "$(dirname "$0")" && pwd)"
PUERTO="${PUERTO:-8080}"
PUERTO_SMTP="${PUERTO_SMTP:-2525}"
PUERTO_FCGI="${PUERTO_FCGI:-9000}"
RUN="${DIR_EJECUCION:-/tmp/siap}"

detener() {
    [ -f "$RUN/nginx.pid" ] && nginx -p "$RUN" -c "$RUN/nginx.conf" -e "$RUN/nginx-error.log" -s quit 2>/dev/null || true
    for p in mono smtp; do
        [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true
        rm -f "$RUN/$p.pid"
    done
    echo "SIAP detenido"
}

esperar_puerto() {
    for i in $(seq 1 60); do
        (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.5
    done
    echo "No responde el puerto $1 (ver $RUN/*.log)" >&2; return 1
}

if [ "$1" = "detener" ]; then detener; exit 0; fi
detener > /dev/null
mkdir -p "$RUN/tmp"

# 1. Base de datos
[ -f "$RAIZ/basedatos/instalar.sh" ] && bash "$RAIZ/basedatos/instalar.sh"

# 2. SMTP local (python3 de Debian; los correos quedan en smtp.log)
PYTHONUNBUFFERED=1 nohup /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$PUERTO_SMTP" > "$RUN/smtp.log" 2>&1 &
echo $! > "$RUN/smtp.pid"
esperar_puerto "$PUERTO_SMTP"

# 3. Aplicaciones ASP.NET en un fastcgi-mono-server4
if [ -z "$APLICACIONES" ]; then
    APLICACIONES="/:$RAIZ/MELVATIA.SIAP.Presentacion/src"
    [ -d "$RAIZ/MELVATIA.SIAP.Servicios/src" ] && APLICACIONES="$APLICACIONES,/Servicios:$RAIZ/MELVATIA.SIAP.Servicios/src"
    [ -d "$RAIZ/stubs/SeguridadServicios" ] && APLICACIONES="$APLICACIONES,/Seguridad:$RAIZ/stubs/SeguridadServicios"
    [ -d "$RAIZ/ejemplos/SitioEjemplo/bin" ] && APLICACIONES="$APLICACIONES,/Ejemplo:$RAIZ/ejemplos/SitioEjemplo"
fi
nohup fastcgi-mono-server4 --applications="$APLICACIONES" --socket="tcp:127.0.0.1:$PUERTO_FCGI" \
    --logfile="$RUN/mono.log" --loglevels=Standard > "$RUN/mono-salida.log" 2>&1 &
echo $! > "$RUN/mono.pid"

cat > "$RUN/nginx.conf" <<EOF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/tmp/body;
    fastcgi_temp_path $RUN/tmp/fastcgi;
    proxy_temp_path $RUN/tmp/proxy;
    uwsgi_temp_path $RUN/tmp/uwsgi;
    scgi_temp_path $RUN/tmp/scgi;
    client_max_body_size 100m;
    fastcgi_read_timeout 300s;
    server {
        listen 127.0.0.1:$PUERTO;
        location / {
            fastcgi_pass 127.0.0.1:$PUERTO_FCGI;
            fastcgi_param QUERY_STRING \$query_string;
            fastcgi_param REQUEST_METHOD \$request_method;
            fastcgi_param CONTENT_TYPE \$content_type;
            fastcgi_param CONTENT_LENGTH \$content_length;
            fastcgi_param SCRIPT_NAME \$fastcgi_script_name;
            # Mono exige SCRIPT_FILENAME; HTTP_HOST con puerto (si no, los redirect van al 80)
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param SERVER_PROTOCOL \$server_protocol;
            # Con GATEWAY_INTERFACE CGI, Mono no parte en trozos (chunked) la respuesta de Flush(): nginx ya lo hace
            fastcgi_param GATEWAY_INTERFACE CGI/1.1;
            fastcgi_param REMOTE_ADDR \$remote_addr;
            fastcgi_param SERVER_PORT \$server_port;
            fastcgi_param SERVER_NAME \$server_name;
            fastcgi_param HTTP_HOST \$host:\$server_port;
        }
    }
}
EOF
esperar_puerto "$PUERTO_FCGI"
nginx -p "$RUN" -c "$RUN/nginx.conf" -e "$RUN/nginx-error.log"
esperar_puerto "$PUERTO"
echo "SIAP en http://127.0.0.1:$PUERTO/  (SMTP 127.0.0.1:$PUERTO_SMTP; detener: $0 detener)"
