# Settings of the server side (sourced by server-start.sh, server-stop.sh and tests/run.sh).
# Every value can be overridden from the environment.
ROOT="${ROOT:-$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)}"

# data folder (git-ignored): MariaDB data, the web site, logs and pid files
ERP_RUN="${ERP_RUN:-$ROOT/run}"

# MariaDB, with its own data folder, on 127.0.0.1
ERP_DB_PORT="${ERP_DB_PORT:-3316}"

# fastcgi-mono-server4 behind nginx, both on 127.0.0.1
ERP_FCGI_PORT="${ERP_FCGI_PORT:-9092}"
ERP_WEB_PORT="${ERP_WEB_PORT:-8080}"

# virtual folder of the web services (the clients' default)
ERP_SITE="${ERP_SITE:-ERPWebService}"

# what the tests and the clients call
ERP_SERVER_URL="${ERP_SERVER_URL:-http://127.0.0.1:$ERP_WEB_PORT/$ERP_SITE/}"
