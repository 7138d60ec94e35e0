#!/bin/bash
# Starts the server side on 127.0.0.1: MariaDB (own data folder), fastcgi-mono-server4 with
# ERPWebService, nginx in front. Builds nothing: run `dotnet build ERP.sln` first.
# Idempotent: what already runs is left running. Settings in scripts/settings.sh.
set -e
. "$(dirname "${BASH_SOURCE[0]}")/settings.sh"

SRC="$ROOT/ERPWebService"
WWW="$ERP_RUN/www"
SITE="$WWW/$ERP_SITE"
DB="$ERP_RUN/mysql"
LOG="$ERP_RUN/log"
mkdir -p "$ERP_RUN" "$LOG" "$SITE/bin" "$SITE/BIN" "$WWW/Template"

running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

# ---- the web site: markup, bin/ (ERPWebService.dll and its dependencies), BIN/ (plug-ins)
[ -f "$SRC/bin/Debug/ERPWebService.dll" ] || { echo "ERPWebService.dll not built: run dotnet build ERP.sln" >&2; exit 1; }
cp -f "$SRC"/site/* "$SITE/"
cp -f "$SRC"/bin/Debug/*.dll "$SITE/bin/"
for p in IntegralRefresh/bin/Debug/IntegralRefresh.dll RetailCollect/bin/Debug/RetailCollect.dll; do
	if [ -f "$ROOT/$p" ]; then cp -f "$ROOT/$p" "$SITE/BIN/"; fi
done

# ---- Template/ beside the site folder. The files the server writes (Data_Templ.config, the query,
# report and tool lists) are copied only the first time; the rest is refreshed from the repo.
(cd "$SRC/Template" && find . -type f) | while read -r f; do
	case "$f" in
		./Data_Templ.config|./QuerysList.xml|./B_QuerysList.xml|./ToolsList.xml|./报表列表.xml) [ -f "$WWW/Template/$f" ] && continue ;;
	esac
	mkdir -p "$WWW/Template/$(dirname "$f")"
	cp -f "$SRC/Template/$f" "$WWW/Template/$f"
done
CONF="$WWW/Template/Data_Templ.config"
# the local MariaDB's port comes from settings.sh
sed -i 's/ServerName="127\.0\.0\.1,[0-9]*"/ServerName="127.0.0.1,'"$ERP_DB_PORT"'"/' "$CONF"
DB_USER=$(sed -n 's/.*<SQLSERVER[^>]* User="\([^"]*\)".*/\1/p' "$CONF")
DB_PWD=$(sed -n 's/.*<SQLSERVER[^>]* Password="\([^"]*\)".*/\1/p' "$CONF")
DB_USER=${DB_USER:-sa}

# ---- MariaDB with its own data folder
cat > "$ERP_RUN/my.cnf" <<CNF
[mysqld]
datadir=$DB
socket=$ERP_RUN/mysqld.sock
pid-file=$ERP_RUN/mysqld.pid
port=$ERP_DB_PORT
bind-address=127.0.0.1
skip-name-resolve
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
log-error=$LOG/mysqld.log
CNF
if [ ! -d "$DB/mysql" ]; then
	mariadb-install-db --defaults-file="$ERP_RUN/my.cnf" --user="$(id -un)" --auth-root-authentication-method=socket >"$LOG/install-db.log" 2>&1
fi
if ! running "$ERP_RUN/mysqld.pid"; then
	nohup mariadbd --defaults-file="$ERP_RUN/my.cnf" --user="$(id -un)" >>"$LOG/mysqld.log" 2>&1 &
fi
# mariadb-install-db lets the user who ran it in through the socket
DBA=$(id -un)
[ "$(id -u)" = 0 ] && DBA=root
for i in $(seq 60); do
	mariadb --no-defaults -S "$ERP_RUN/mysqld.sock" -u"$DBA" -e "select 1" >/dev/null 2>&1 && break
	sleep 0.5
done
mariadb --no-defaults -S "$ERP_RUN/mysqld.sock" -u"$DBA" <<SQL
CREATE USER IF NOT EXISTS '$DB_USER'@'%' IDENTIFIED BY '$DB_PWD';
ALTER USER '$DB_USER'@'%' IDENTIFIED BY '$DB_PWD';
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'%' WITH GRANT OPTION;
SQL

# ---- fastcgi-mono-server4 with the site under /$ERP_SITE/
if ! running "$ERP_RUN/fastcgi.pid"; then
	cd "$SITE"
	MONO_IOMAP=all nohup fastcgi-mono-server4 \
		--applications="/$ERP_SITE:$SITE/" --socket="tcp:127.0.0.1:$ERP_FCGI_PORT" \
		--printlog >>"$LOG/fastcgi.log" 2>&1 &
	echo $! >"$ERP_RUN/fastcgi.pid"
	cd "$ROOT"
fi

# ---- nginx in front, on 127.0.0.1
mkdir -p "$ERP_RUN/nginx"
cat > "$ERP_RUN/nginx.conf" <<NGX
worker_processes 1;
pid $ERP_RUN/nginx.pid;
error_log $LOG/nginx-error.log;
events { worker_connections 64; }
http {
	access_log $LOG/nginx-access.log;
	client_body_temp_path $ERP_RUN/nginx/body;
	fastcgi_temp_path $ERP_RUN/nginx/fastcgi;
	proxy_temp_path $ERP_RUN/nginx/proxy;
	uwsgi_temp_path $ERP_RUN/nginx/uwsgi;
	scgi_temp_path $ERP_RUN/nginx/scgi;
	# settlement runs long (Web.config executionTimeout), uploads are large (maxRequestLength)
	client_max_body_size 64m;
	server {
		listen 127.0.0.1:$ERP_WEB_PORT;
		root $WWW;
		location / {
			fastcgi_pass 127.0.0.1:$ERP_FCGI_PORT;
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_read_timeout 3600s;
			fastcgi_send_timeout 3600s;
		}
	}
}
NGX
if running "$ERP_RUN/nginx.pid"; then
	nginx -c "$ERP_RUN/nginx.conf" -s reload 2>>"$LOG/nginx-error.log"
else
	nginx -c "$ERP_RUN/nginx.conf"
fi

# ---- wait until the service answers (its first answer runs Application_Start: ERP_NET is made then)
answers() {
	( exec 3<>"/dev/tcp/127.0.0.1/$ERP_WEB_PORT" || exit 1
	printf 'GET /%s/UserManager.asmx?wsdl HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n' "$ERP_SITE" >&3
	head -1 <&3 | grep -q " 200 " ) 2>/dev/null
}
for i in $(seq 120); do
	if answers; then
		echo "server up: $ERP_SERVER_URL (MariaDB on 127.0.0.1:$ERP_DB_PORT)"
		exit 0
	fi
	sleep 1
done
echo "server did not answer at $ERP_SERVER_URL; see $LOG" >&2
exit 1
