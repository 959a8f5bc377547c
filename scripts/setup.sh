#!/usr/bin/env bash
# Installs what building and testing need: Mono with Mono.Data.Sqlite from Debian, and a 32-bit
# Mono runtime in .mono32/ (the native layouts assume 32-bit pointers). Safe to run again.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
D="$root/.mono32"
case "$(uname -m)" in aarch64|arm64) arch=armhf ;; *) arch=i386 ;; esac
[ "$(id -u)" = 0 ] && sudo= || sudo=sudo
if ! command -v mono >/dev/null || [ ! -e /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ]; then
  $sudo apt-get update
  $sudo apt-get install -y mono-complete libmono-sqlite4.0-cil
fi
if [ ! -x "$D/bin/mono" ]; then
  $sudo dpkg --add-architecture "$arch"
  $sudo apt-get update
  $sudo apt-get install -y "libc6:$arch" "zlib1g:$arch" "libgssapi-krb5-2:$arch" "libsqlite3-0:$arch"
  tmp=$(mktemp -d)
  (cd "$tmp" && apt-get download "mono-runtime-sgen:$arch" "mono-runtime-common:$arch")
  mkdir -p "$D/bin"
  for deb in "$tmp"/*.deb; do dpkg -x "$deb" "$D"; done
  rm -rf "$tmp"
  sed "s|\$mono_libdir|$D/usr/lib|g" "$D/etc/mono/config" > "$D/config"
  cat > "$D/bin/mono" <<WRAP
#!/bin/sh
LD_LIBRARY_PATH="$D/usr/lib" exec "$D/usr/bin/mono-sgen" --config "$D/config" "\$@"
WRAP
  chmod +x "$D/bin/mono"
fi
