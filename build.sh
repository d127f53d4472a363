#!/usr/bin/env bash
# Installs what is missing, builds both parts, the stand-ins and the tests into out/, then
# runs the tests ("test") or the example host ("start") under a 32-bit Mono.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/out

case "$(dpkg --print-architecture)" in
    arm64) ARCH32=armhf; CC32=arm-linux-gnueabihf-gcc; CCPKG=gcc-arm-linux-gnueabihf ;;
    amd64) ARCH32=i386; CC32=i686-linux-gnu-gcc; CCPKG=gcc-i686-linux-gnu ;;
    *) echo "unsupported architecture $(dpkg --print-architecture)" >&2; exit 1 ;;
esac

install_tools() {
    local missing=()
    dpkg -s mono-devel >/dev/null 2>&1 || missing+=(mono-devel)
    command -v "$CC32" >/dev/null || missing+=("$CCPKG")
    dpkg -s "libc6:$ARCH32" "libgcc-s1:$ARCH32" "libgssapi-krb5-2:$ARCH32" "zlib1g:$ARCH32" >/dev/null 2>&1 \
        || missing+=("libc6:$ARCH32" "libgcc-s1:$ARCH32" "libgssapi-krb5-2:$ARCH32" "zlib1g:$ARCH32")
    if [ ${#missing[@]} -gt 0 ]; then
        dpkg --add-architecture "$ARCH32"
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
    fi
    # The 32-bit Mono cannot be installed beside the native one: unpack it into the build.
    local mono32=$OUT/mono32
    if [ ! -x "$mono32/usr/bin/mono-sgen" ]; then
        mkdir -p "$mono32/debs"
        (cd "$mono32/debs" && apt-get download -qq "mono-runtime-sgen:$ARCH32" "mono-runtime-common:$ARCH32")
        for deb in "$mono32"/debs/*.deb; do dpkg-deb -x "$deb" "$mono32"; done
        sed "s|\$mono_libdir|$mono32/usr/lib|g" "$mono32/etc/mono/config" > "$mono32/config"
    fi
}

mono32() {
    MONO_PATH=/usr/lib/mono/4.5 "$OUT/mono32/usr/bin/mono-sgen" --config "$OUT/mono32/config" "$@"
}

build() {
    # The tests reference the example host, so this builds everything.
    dotnet build tests/Tests.csproj -o "$OUT/bin" -nologo -v q -clp:ErrorsOnly\;NoSummary
    "$CC32" -shared -fPIC -O2 -Wall -o "$OUT/bin/libUnityPlayer.so" stubs/Player/UnityPlayer.c
}

install_tools
build
case "${1:-test}" in
    test)
        runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
        mono32 "$runner" "$OUT/bin/Tests.dll" -parallel none -noshadow -noappdomain ;;
    start)
        cd "$OUT/bin" && mono32 Host.exe ;;
    *) echo "usage: $0 [test|start]" >&2; exit 2 ;;
esac
