#!/bin/bash
# 安装Mono与MariaDB（缺时），启动MariaDB，建库enterprise及其用户，载入DAL/schema.sql；可重复运行
set -e
cd "$(dirname "$0")"
SUDO=; [ "$(id -u)" = 0 ] || SUDO=sudo
if ! command -v mono >/dev/null || [ ! -x /usr/sbin/mariadbd ]; then
	$SUDO apt-get update
	$SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mariadb-server
fi
if ! $SUDO mariadb-admin ping >/dev/null 2>&1; then
	$SUDO service mariadb start
fi
$SUDO mariadb -e "CREATE DATABASE IF NOT EXISTS enterprise;
CREATE USER IF NOT EXISTS 'enterprise'@'localhost' IDENTIFIED BY 'enterprise';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'localhost';"
mariadb -u enterprise -penterprise enterprise < DAL/schema.sql
