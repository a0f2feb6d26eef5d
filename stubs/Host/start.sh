#!/usr/bin/env bash
# The one start of the app: starts the portal stand-in (stubs/Server) if it is not running (and stops it after), then runs the host
# (stubs/Host), which launches the app and takes commands from standard input (typed, or piped: `printf 'menu\nquit\n' | ./start`).
# Settings (environment): JALBEVIO_HOME, JALBEVIO_EID_CARD, JALBEVIO_CAMERA_PHOTO, JALBEVIO_BLUETOOTH (see README);
# JALBEVIO_HOST_ARTIFACTS: the host's build output (default /tmp/jalbevio-host).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
export SSL_CERT_DIR="$HOME/.aspnet/dev-certs/trust:/usr/lib/ssl/certs"
# A portal stand-in this start begins stops with the app.
if ! curl -sk -o /dev/null --max-time 2 https://localhost:44389/api/info; then
    trap 'kill "$(cat "${JALBEVIO_SERVER_ARTIFACTS:-/tmp/jalbevio-server}/server.pid")" 2>/dev/null || true' EXIT
fi
"$here/../Server/start.sh" >&2
# Android always has the app's local data folder; the Norderel driver unpacks its event definitions there.
mkdir -p "${XDG_DATA_HOME:-$HOME/.local/share}"
art="${JALBEVIO_HOST_ARTIFACTS:-/tmp/jalbevio-host}"
dotnet build "$here/Host.csproj" --artifacts-path "$art" -v q -nologo >/dev/null || dotnet build "$here/Host.csproj" --artifacts-path "$art" -v q -nologo
dotnet "$art/bin/Host/debug/Stubs.Host.dll"
