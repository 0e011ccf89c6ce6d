/* Stand-in for war3.exe, the Warcraft III game program (a host program, not rebuilt).
 * Built as a native program named war3.exe, so Mono's Process.GetProcessesByName("war3") finds
 * it (a managed war3.exe would run as "mono-sgen"). It appends the arguments it was started with
 * to war3-args.txt beside itself, one line per start (an argument holding a space in quotes, as
 * the command line was written), then stays running until it is closed (killed). */
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int main(int argc, char **argv)
{
	char path[PATH_MAX];
	ssize_t n = readlink("/proc/self/exe", path, sizeof(path) - 32);
	if (n < 0)
		return 1;
	path[n] = 0;
	strcpy(strrchr(path, '/') + 1, "war3-args.txt");
	FILE *f = fopen(path, "a");
	if (f == NULL)
		return 1;
	for (int i = 1; i < argc; i++)
		fprintf(f, strchr(argv[i], ' ') ? "%s\"%s\"" : "%s%s", i > 1 ? " " : "", argv[i]);
	fputc('\n', f);
	fclose(f);
	for (;;)
		pause();
}
