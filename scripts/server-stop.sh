#!/bin/bash
# Stops what server-start.sh started (nginx, fastcgi-mono-server4, MariaDB), by their pid files.
. "$(dirname "${BASH_SOURCE[0]}")/settings.sh"

stop() {
	local f="$ERP_RUN/$1"
	[ -f "$f" ] || return 0
	local p; p=$(cat "$f")
	if kill -0 "$p" 2>/dev/null; then
		kill "$p"
		for i in $(seq 60); do kill -0 "$p" 2>/dev/null || break; sleep 0.5; done
		kill -0 "$p" 2>/dev/null && kill -9 "$p"
	fi
	rm -f "$f"
}
stop nginx.pid
stop fastcgi.pid
stop mysqld.pid
exit 0
