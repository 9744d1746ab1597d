# Sourced by test.sh and start.sh. The picture routines load %windir%/Fonts/simhei.TTF: windir points
# at a folder whose simhei.TTF is Debian's CJK font DroidSansFallbackFull.ttf (a stand-in for SimHei).
# The code builds paths with "\", which MONO_IOMAP=all maps.
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
mkdir -p "$here/.windir/Fonts"
ln -sf /usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf "$here/.windir/Fonts/simhei.TTF"
export windir="$here/.windir"
export MONO_IOMAP=all
