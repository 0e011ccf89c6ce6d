#!/usr/bin/env bash
# Builds the stand-in for a Warcraft III install (the game is a host program, not rebuilt) into
# out/ (git-ignored), afresh each run:
#   out/Warcraft III/   the folder for the war3-dir setting: war3.exe (records its arguments in
#                       war3-args.txt, then runs StandIn/war3.exe until that is closed),
#                       game.dll (1.22, build 6328),
#                       war3patch.mpq, war3.mpq and war3x.mpq (BLP icons of melee heroes and
#                       units), replay/*.w3g, Maps/FrozenThrone/(2)StandIn.w3x
#   out/Game Patches/   121.zip, the 1.21 patch as GameVersion.SetupVersion reads it (copy the
#                       folder beside obvalin.exe)
set -euo pipefail
cd "$(dirname "$0")"
rm -rf out
game="out/Warcraft III"
tmp=out/build
mkdir -p "$game/StandIn" "$game/replay" "$game/Maps/FrozenThrone" "out/Game Patches" "$tmp/1.21/Warcraft III 1.21"
gcc -O2 -Wall -o "$game/StandIn/war3.exe" war3.c
mcs -nologo -out:"$game/war3.exe" war3.cs
gcc -O2 -Wall -o "$tmp/mpqtool" mpqtool.c -ljpeg -lstorm
mcs -nologo -target:library -out:"$game/game.dll" game.cs
python3 mkdata.py "$game" "$tmp/map"
"$tmp/mpqtool" mpq "$game/Maps/FrozenThrone/(2)StandIn.w3x" "war3map.j=$tmp/map/war3map.j" "war3map.w3i=$tmp/map/war3map.w3i"

icons() # archive, art names: one BLP icon each at ReplaceableTextures\CommandButtons\<name>.blp
{
	local mpq=$1 files=()
	shift
	for name in "$@"; do
		"$tmp/mpqtool" blp "$tmp/$name.blp"
		files+=("ReplaceableTextures\\CommandButtons\\$name.blp=$tmp/$name.blp")
	done
	"$tmp/mpqtool" mpq "$mpq" "${files[@]}"
}
icons "$game/war3.mpq" BTNHeroPaladin BTNHeroArchMage BTNHeroMountainKing BTNHeroBlademaster \
	BTNHeroFarseer BTNHeroTaurenChieftain BTNHeroDemonHunter BTNKeeperOfTheGrove BTNPriestessOfTheMoon \
	BTNHeroDeathKnight BTNHeroDreadLord BTNLichVersion2 BTNFootman BTNPeasant BTNRifleman BTNGrunt \
	BTNPeon BTNArcher BTNWisp BTNGhoul BTNAcolyte
icons "$game/war3x.mpq" BTNHeroBloodElfPrince BTNShadowHunter BTNHeroWarden BTNHeroCryptLord BTNPandarenBrewmaster

echo "1.22" > "$tmp/patch.txt"
"$tmp/mpqtool" mpq "$game/war3patch.mpq" "version.txt=$tmp/patch.txt"
p="$tmp/1.21/Warcraft III 1.21"
echo "1.21" > "$tmp/patch.txt"
"$tmp/mpqtool" mpq "$p/war3patch.mpq" "version.txt=$tmp/patch.txt"
mcs -nologo -define:V121 -target:library -out:"$p/game.dll" game.cs
cp "$game/war3.exe" "$p/war3.exe"
(cd "$tmp/1.21" && python3 -m zipfile -c "../../Game Patches/121.zip" "Warcraft III 1.21/")
rm -rf "$tmp"
