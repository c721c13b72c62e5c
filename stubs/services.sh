#!/usr/bin/env bash
# 개발·CI용 서비스: 패키지를 깔고 MariaDB(medi 데이터베이스)와 CUPS의 PDF 대기열(프린터 대용)을 시작한다.
set -e
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-complete mariadb-server xvfb xauth cups printer-driver-cups-pdf fonts-nanum
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  mysqld_safe >/dev/null 2>&1 &
  for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS medi CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'medi'@'127.0.0.1' IDENTIFIED BY 'medi';
GRANT ALL ON medi.* TO 'medi'@'127.0.0.1';"
mysql medi < src/schema.sql
pgrep -x cupsd >/dev/null || cupsd
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
