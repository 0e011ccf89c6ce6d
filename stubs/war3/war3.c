/* Stand-in for the running Warcraft III game process: war3.exe (war3.cs) starts this program,
 * built as StandIn/war3.exe, so that the game runs as a native process that Mono's
 * Process.GetProcessesByName("war3") finds (a managed program runs as "mono-sgen"). It stays
 * running until it is closed (killed), or until war3.exe is. */
#include <signal.h>
#include <sys/prctl.h>
#include <unistd.h>

int main(void)
{
	prctl(PR_SET_PDEATHSIG, SIGKILL);
	if (getppid() == 1)
		return 0;
	for (;;)
		pause();
}
