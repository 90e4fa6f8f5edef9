#!/usr/bin/env bash
# Starts PostgreSQL (loading db/ when the database is missing or db/ changed), the stand-ins in
# stubs/, the WCF service and the site, each on 127.0.0.1, then prints the site's URL.
# Logs go to .run/. A service already listening on its port is left as it is.
set -u
cd "$(dirname "$0")"
raiz=$(pwd)
mkdir -p .run
./build.sh --no-tests || exit 1
export MONO_IOMAP=all

escucha() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
esperar() { # puerto nombre
  for _ in $(seq 1 120); do escucha "$1" && return 0; sleep 0.5; done
  echo "start: $2 did not open port $1 (see .run/$2.log)"; return 1
}
iniciar() { # nombre puerto comando...
  local nombre=$1 puerto=$2; shift 2
  escucha "$puerto" && return 0
  nohup "$@" >".run/$nombre.log" 2>&1 &
  esperar "$puerto" "$nombre"
}

# PostgreSQL 15: role portal, database easygestionempresarial, loaded from db/*.sql.
pg_ctlcluster 15 main start 2>/dev/null
esperar 5432 postgresql || exit 1
runuser -u postgres -- psql -qtAc "SELECT 1 FROM pg_roles WHERE rolname='portal'" | grep -q 1 ||
  runuser -u postgres -- psql -qc "CREATE ROLE portal LOGIN SUPERUSER PASSWORD 'portal'"
huella=$(cat db/*.sql 2>/dev/null | md5sum | cut -d' ' -f1)
existe=$(runuser -u postgres -- psql -qtAc "SELECT 1 FROM pg_database WHERE datname='easygestionempresarial'")
if [ "$existe" != 1 ] || [ "$(cat .run/db.huella 2>/dev/null)" != "$huella" ]; then
  runuser -u postgres -- psql -qc "DROP DATABASE IF EXISTS easygestionempresarial WITH (FORCE)" &&
  runuser -u postgres -- psql -qc "CREATE DATABASE easygestionempresarial OWNER portal" || exit 1
  for f in db/*.sql; do
    [ -f "$f" ] || continue
    PGPASSWORD=portal psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U portal -d easygestionempresarial -f "$f" >.run/db.log 2>&1 ||
      { echo "start: loading $f failed (see .run/db.log)"; cat .run/db.log; exit 1; }
  done
  echo "$huella" > .run/db.huella
fi

# Mail stand-in's STARTTLS certificate (made once, in .run/), trusted by Mono for this user only: its
# TLS (btls) reads trusted roots from ~/.config/.mono/new-certs/Trust/<subject hash>.0. Mono checks the
# host 127.0.0.1 as a DNS name, and reads PKCS#12 files only in the -legacy encryption.
if [ ! -f .run/correo.pfx ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1/O=ServidorCorreo $(date +%s)" \
    -addext "subjectAltName=IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost" -keyout .run/correo.key -out .run/correo.crt 2>/dev/null &&
  openssl pkcs12 -export -legacy -passout pass: -inkey .run/correo.key -in .run/correo.crt -out .run/correo.pfx || exit 1
fi
mkdir -p ~/.config/.mono/new-certs/Trust
cp .run/correo.crt ~/.config/.mono/new-certs/Trust/"$(openssl x509 -hash -noout -in .run/correo.crt)".0
# The upload log C://compartido//logSolicitudes.txt is, under Mono, relative to the site's working folder (here).
mkdir -p "C:/compartido"

# Stand-ins (stubs/), each a console program under Mono.
exe() { ls "$raiz/stubs/$1/bin/Debug/$1.exe" 2>/dev/null; }
[ -n "$(exe ApiDigitalizacion)" ] && { iniciar ApiDigitalizacion 8091 mono "$(exe ApiDigitalizacion)" || exit 1; }
[ -n "$(exe ServidorSql)" ] && { iniciar ServidorSql 1433 mono "$(exe ServidorSql)" || exit 1; }
[ -n "$(exe ServidorCorreo)" ] && { iniciar ServidorCorreo 2525 mono "$(exe ServidorCorreo)" || exit 1; }
[ -n "$(exe MesaCompras)" ] && { iniciar MesaCompras 8092 mono "$(exe MesaCompras)" || exit 1; }
[ -n "$(exe EasyLogin)" ] && { iniciar EasyLogin 8093 mono "$(exe EasyLogin)" || exit 1; }

# The WCF service (8081) and the site (8080): nginx in front of fastcgi-mono-server4, started again
# if it stops (Mono's server can fall over when a rebuilt dll recycles the application).
mkdir -p .run/nginx-tmp
if [ -f 004_WCFPortalAdmin/src/bin/WCF_PortalAdmin.dll ]; then
  iniciar fastcgi-wcf 9081 bash -c "while :; do fastcgi-mono-server4 /applications=/:$raiz/004_WCFPortalAdmin/src /socket=tcp:127.0.0.1:9081; sleep 1; done" || exit 1
fi
if [ -f 003_SitioPortalProveedoresAdmin/src/bin/SitioPortalProveedoresAdmin.dll ]; then
  iniciar fastcgi-sitio 9080 bash -c "while :; do fastcgi-mono-server4 /applications=/:$raiz/003_SitioPortalProveedoresAdmin/src /socket=tcp:127.0.0.1:9080; sleep 1; done" || exit 1
fi
escucha 8080 || nginx -p "$raiz/" -c servidor/nginx.conf || exit 1
esperar 8080 nginx || exit 1

echo "http://127.0.0.1:8080/"
