#!/usr/bin/env bash
# Installs MariaDB when it is missing, starts it, and creates the posfeed database, its user
# and the feedcontent table. Needs root. Running it again does no harm.
set -e
cd "$(dirname "$0")"
if [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS posfeed;
    CREATE USER IF NOT EXISTS 'posfeed'@'localhost' IDENTIFIED BY 'posfeed';
    GRANT ALL ON posfeed.* TO 'posfeed'@'localhost';"
mariadb posfeed < src/feedcontent.sql
