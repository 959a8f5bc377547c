#!/usr/bin/env bash
# Installs what building and testing need: Mono with Mono.Data.Sqlite from Debian, a 32-bit Mono
# runtime in .mono32/ (the native layouts assume 32-bit pointers), and the user32 stand-in
# (stubs/user32.c) that its config maps user32.dll to. Safe to run again.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
D="$root/.mono32"
case "$(uname -m)" in
  aarch64|arm64) arch=armhf; cc_package=gcc-arm-linux-gnueabihf; cc="arm-linux-gnueabihf-gcc" ;;
  *) arch=i386; cc_package=gcc-multilib; cc="gcc -m32" ;;
esac
[ "$(id -u)" = 0 ] && sudo= || sudo=sudo
if ! command -v mono >/dev/null || [ ! -e /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || ! dpkg -s "$cc_package" >/dev/null 2>&1; then
  $sudo apt-get update
  $sudo apt-get install -y mono-complete libmono-sqlite4.0-cil "$cc_package"
fi
if [ ! -x "$D/usr/bin/mono-sgen" ]; then
  $sudo dpkg --add-architecture "$arch"
  $sudo apt-get update
  $sudo apt-get install -y "libc6:$arch" "zlib1g:$arch" "libgssapi-krb5-2:$arch" "libsqlite3-0:$arch"
  tmp=$(mktemp -d)
  (cd "$tmp" && apt-get download "mono-runtime-sgen:$arch" "mono-runtime-common:$arch")
  for deb in "$tmp"/*.deb; do dpkg -x "$deb" "$D"; done
  rm -rf "$tmp"
fi
mkdir -p "$D/bin" "$D/lib"
if [ ! -e "$D/lib/libuser32.so" ] || [ "$root/stubs/user32.c" -nt "$D/lib/libuser32.so" ]; then
  $cc -shared -fPIC -o "$D/lib/libuser32.so" "$root/stubs/user32.c"
fi
sed -e "s|\$mono_libdir|$D/usr/lib|g" \
    -e "s|</configuration>|<dllmap dll=\"user32.dll\" target=\"$D/lib/libuser32.so\"/></configuration>|" \
    "$D/etc/mono/config" > "$D/config"
cat > "$D/bin/mono" <<WRAP
#!/bin/sh
LD_LIBRARY_PATH="$D/usr/lib" exec "$D/usr/bin/mono-sgen" --config "$D/config" "\$@"
WRAP
chmod +x "$D/bin/mono"
