#!/bin/bash
# Stand-in for the SQL Server that this code was written for: MariaDB from Debian's packages,
# run with sql_mode MSSQL so that it reads [bracket] quoting as SQL Server does. It installs
# mariadb-server when missing, starts it on this machine, creates the database and user that
# DAL/hibernate.cfg.xml names and loads DAL/T_Order.sql afresh.
set -e
cd "$(dirname "$0")/.."

if ! command -v mariadbd >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    setsid mariadbd --user=mysql >/tmp/mariadbd.log 2>&1 < /dev/null &
    for i in $(seq 30); do
        mariadb-admin ping --silent >/dev/null 2>&1 && break
        sleep 1
    done
fi

mariadb <<'SQL'
SET GLOBAL sql_mode = 'MSSQL';
CREATE DATABASE IF NOT EXISTS backend;
CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
GRANT ALL ON backend.* TO 'backend'@'localhost';
SQL
mariadb backend < DAL/T_Order.sql
