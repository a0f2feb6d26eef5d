#!/usr/bin/env bash
# Starts the portal stand-in (stubs/Server) in the background on https://localhost:44389 (API) and :44300 (identity),
# after making sure the ASP.NET development certificate exists and is trusted; waits until it answers.
# Settings: JALBEVIO_SERVER_DATA (data file, default stubs/Server/data.json), JALBEVIO_SERVER_ARTIFACTS (build output).
# The app's process needs: export SSL_CERT_DIR="$HOME/.aspnet/dev-certs/trust:/usr/lib/ssl/certs"
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
art="${JALBEVIO_SERVER_ARTIFACTS:-/tmp/jalbevio-server}"
export SSL_CERT_DIR="$HOME/.aspnet/dev-certs/trust:/usr/lib/ssl/certs"
export JALBEVIO_SERVER_DATA="${JALBEVIO_SERVER_DATA:-$here/data.json}"

answers() { curl -sk -o /dev/null --max-time 2 https://localhost:44389/api/info; }
if answers; then
    echo "portal stand-in already answers on https://localhost:44389"
    exit 0
fi

# Certificate: created and trusted (OpenSSL trust folder) once per user.
if ! dotnet dev-certs https --check --trust >/dev/null 2>&1; then
    dotnet dev-certs https >/dev/null 2>&1 || true
    dotnet dev-certs https --trust >/dev/null 2>&1 || true
    dotnet dev-certs https --check --trust >/dev/null 2>&1 || { echo "development certificate is not trusted" >&2; exit 1; }
fi

dotnet build "$here/Stubs.Server.csproj" -c Release --artifacts-path "$art" -v q -nologo >/dev/null
nohup dotnet "$art/bin/Stubs.Server/release/Stubs.Server.dll" --contentRoot "$here" >"$art/server.log" 2>&1 &
echo $! >"$art/server.pid"

for _ in $(seq 1 60); do
    if answers; then
        echo "portal stand-in running (pid $(cat "$art/server.pid"), log $art/server.log)"
        exit 0
    fi
    sleep 0.5
done
echo "portal stand-in did not answer; see $art/server.log" >&2
exit 1
