#!/bin/sh
# Makes this folder a MySQL bin folder for MelteVo: a link named mysqld to the MariaDB server binary,
# so that the server runs as a process named "mysqld" (the stand-in for the Windows MySQL service).
here=$(cd "$(dirname "$0")" && pwd)
server=$(command -v mariadbd || echo /usr/sbin/mariadbd)
[ -e "$here/mysqld" ] || ln "$server" "$here/mysqld" 2>/dev/null || cp "$server" "$here/mysqld"
chmod +x "$here/mysql.exe" "$here/mysqld"
mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
