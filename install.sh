#!/usr/bin/env bash
# Installs what the machine needs from Debian's packages.
set -euo pipefail
apt-get update -q
DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel libgdiplus xvfb xauth fonts-droid-fallback fonts-dejavu-core pandoc
