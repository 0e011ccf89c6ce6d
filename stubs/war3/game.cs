// Stand-in for game.dll of Warcraft III: only its file version matters here, whose last part is
// the game's build number (GameVersion.War3Version reads FilePrivatePart). Built twice by
// build.sh: 1.22 (build 6328) by default, 1.21 (build 6300) with -define:V121.
#if V121
[assembly: System.Reflection.AssemblyFileVersion("1.21.0.6300")]
#else
[assembly: System.Reflection.AssemblyFileVersion("1.22.0.6328")]
#endif
