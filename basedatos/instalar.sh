#!/bin/bash
# Instala MariaDB si falta, lo arranca si no responde, crea el usuario de la aplicación y
# (re)carga las bases SIA y SIA_SEGURIDAD desde los *.sql de esta carpeta.
# La aplicación entra por TCP 127.0.0.1:3306 con el usuario sia (clave sia).
set -e
cd "$(dirname "$0")"
SUDO=; [ "$(id -u)" = 0 ] || SUDO=sudo

if ! dpkg -s mariadb-server >/dev/null 2>&1; then
  $SUDO apt-get update
  $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi

if ! $SUDO mysqladmin ping --silent >/dev/null 2>&1; then
  $SUDO service mariadb start || ($SUDO mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 60); do $SUDO mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi

# Las conexiones abiertas de la aplicacion retienen bloqueos que impiden borrar las bases.
$SUDO mysql -N -e "SELECT CONCAT('KILL ', id, ';') FROM information_schema.processlist WHERE user = 'sia'" | $SUDO mysql || true

for archivo in *.sql; do
  $SUDO mysql --default-character-set=utf8mb4 < "$archivo"
done

$SUDO mysql -e "CREATE OR REPLACE USER 'sia'@'%' IDENTIFIED BY 'sia';
  GRANT ALL PRIVILEGES ON SIA.* TO 'sia'@'%';
  GRANT ALL PRIVILEGES ON SIA_SEGURIDAD.* TO 'sia'@'%';"
echo "MariaDB listo: bases SIA y SIA_SEGURIDAD, usuario sia"
