/*
 * Stand-in for the part of user32.dll (Windows) that ObvaLin.Client.KeyboardFilters.KeyboardManager
 * calls: the low-level keyboard and mouse hooks (SetWindowsHookEx with WH_KEYBOARD_LL and
 * WH_MOUSE_LL, CallNextHookEx, UnhookWindowsHookEx) and synthesized key input (keybd_event).
 * Mono finds it as "user32.dll" when libuser32.so lies beside obvalin.exe.
 * There is no system input here, so events come from FeedKey and FeedWheel, which run the
 * installed hooks newest first, as Windows does, and return 1 when a hook swallowed the event.
 * keybd_event only records what it was asked to send (SentKeyCount, SentKey, ClearSentKeys);
 * it is not fed back to the hooks.
 * For a try of the running program: with USER32_STUB_FEED naming a FIFO, lines such as
 * "key 91 down", "key 91 up" or "wheel 120" written to it are fed to the hooks from a thread
 * of their own; with USER32_STUB_LOG naming a file, each fed event and each sent key is
 * logged there.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#define WH_KEYBOARD_LL 13
#define WH_MOUSE_LL 14
#define WM_KEYDOWN 0x100
#define WM_KEYUP 0x101
#define WM_SYSKEYDOWN 0x104
#define WM_SYSKEYUP 0x105
#define WM_MOUSEWHEEL 0x20A
#define LLKHF_UP 0x80
#define VK_MENU 0x12
#define VK_LMENU 0xA4
#define VK_RMENU 0xA5
#define MAX_HOOKS 16
#define MAX_SENT 256

typedef intptr_t (*HOOKPROC)(int code, uintptr_t wParam, intptr_t lParam);

typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT;
typedef struct { int32_t x, y; uint32_t mouseData, flags, time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;

static struct { int id; HOOKPROC proc; unsigned seq; } hooks[MAX_HOOKS];
static unsigned hookSeq;
static struct { uint8_t vk; uint32_t flags; } sent[MAX_SENT];
static int sentCount;
static int altDown;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static FILE *logFile;

static void Log(const char *fmt, unsigned a, unsigned b)
{
	if (logFile == NULL)
		return;
	fprintf(logFile, fmt, a, b);
	fflush(logFile);
}

/* Runs the newest hook of one kind installed before 'before' (a sequence number). */
static intptr_t CallBefore(int id, unsigned before, int code, uintptr_t wParam, intptr_t lParam)
{
	int i, found = -1;
	for (i = 0; i < MAX_HOOKS; i++)
		if (hooks[i].proc != NULL && hooks[i].id == id && hooks[i].seq < before
			&& (found < 0 || hooks[i].seq > hooks[found].seq))
			found = i;
	return found < 0 ? 0 : hooks[found].proc(code, wParam, lParam);
}

static void *FeedThread(void *path);

void *SetWindowsHookEx(int idHook, HOOKPROC lpfn, void *hmod, uint32_t threadId)
{
	static int started;
	int i;
	pthread_t thread;
	if ((idHook != WH_KEYBOARD_LL && idHook != WH_MOUSE_LL) || lpfn == NULL)
		return NULL;
	if (!started)
	{
		started = 1;
		if (getenv("USER32_STUB_LOG") != NULL)
			logFile = fopen(getenv("USER32_STUB_LOG"), "a");
		if (getenv("USER32_STUB_FEED") != NULL && pthread_create(&thread, NULL, FeedThread, getenv("USER32_STUB_FEED")) == 0)
			pthread_detach(thread);
	}
	for (i = 0; i < MAX_HOOKS; i++)
	{
		if (hooks[i].proc == NULL)
		{
			hooks[i].id = idHook;
			hooks[i].proc = lpfn;
			hooks[i].seq = ++hookSeq;
			Log("hook %u installed (%u)\n", (unsigned)idHook, (unsigned)i + 1);
			return (void *)(intptr_t)(i + 1);
		}
	}
	return NULL;
}

int UnhookWindowsHookEx(void *hhk)
{
	intptr_t i = (intptr_t)hhk - 1;
	if (i < 0 || i >= MAX_HOOKS || hooks[i].proc == NULL)
		return 0;
	hooks[i].proc = NULL;
	Log("hook %u removed (%u)\n", (unsigned)hooks[i].id, (unsigned)i + 1);
	return 1;
}

intptr_t CallNextHookEx(void *hhk, int code, uintptr_t wParam, intptr_t lParam)
{
	intptr_t i = (intptr_t)hhk - 1;
	if (i < 0 || i >= MAX_HOOKS)
		return 0;
	return CallBefore(hooks[i].id, hooks[i].seq, code, wParam, lParam);
}

void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
	pthread_mutex_lock(&lock);
	if (sentCount < MAX_SENT)
	{
		sent[sentCount].vk = bVk;
		sent[sentCount].flags = dwFlags;
		sentCount++;
	}
	pthread_mutex_unlock(&lock);
	Log("sent key %u flags %u\n", bVk, dwFlags);
}

/* Feeds one key press (down != 0) or release, with extra LLKHF_* flags; 1 when swallowed. */
int FeedKey(uint32_t vk, int down, uint32_t flags)
{
	KBDLLHOOKSTRUCT info;
	uintptr_t msg;
	int swallowed;
	int isAlt = vk == VK_MENU || vk == VK_LMENU || vk == VK_RMENU;
	memset(&info, 0, sizeof(info));
	info.vkCode = vk;
	info.flags = flags | (down ? 0 : LLKHF_UP);
	if (isAlt && down)
		altDown = 1;
	msg = altDown ? (down ? WM_SYSKEYDOWN : WM_SYSKEYUP) : (down ? WM_KEYDOWN : WM_KEYUP);
	if (isAlt && !down)
		altDown = 0;
	swallowed = CallBefore(WH_KEYBOARD_LL, ~0u, 0, msg, (intptr_t)&info) != 0;
	Log(swallowed ? "key %u %u swallowed\n" : "key %u %u passed\n", vk, (unsigned)down);
	return swallowed;
}

/* Feeds one wheel turn (120 a notch, positive away from the user); 1 when swallowed. */
int FeedWheel(int delta)
{
	MSLLHOOKSTRUCT info;
	int swallowed;
	memset(&info, 0, sizeof(info));
	info.mouseData = (uint32_t)delta << 16;
	swallowed = CallBefore(WH_MOUSE_LL, ~0u, 0, WM_MOUSEWHEEL, (intptr_t)&info) != 0;
	Log(swallowed ? "wheel %d %u swallowed\n" : "wheel %d %u passed\n", (unsigned)delta, 0);
	return swallowed;
}

int HookCount(int idHook)
{
	int i, n = 0;
	for (i = 0; i < MAX_HOOKS; i++)
		if (hooks[i].proc != NULL && hooks[i].id == idHook)
			n++;
	return n;
}

int SentKeyCount(void)
{
	return sentCount;
}

/* The virtual key of the index-th sent key, its KEYEVENTF_* flags in *flags; -1 past the end. */
int SentKey(int index, uint32_t *flags)
{
	if (index < 0 || index >= sentCount)
		return -1;
	*flags = sent[index].flags;
	return sent[index].vk;
}

void ClearSentKeys(void)
{
	pthread_mutex_lock(&lock);
	sentCount = 0;
	pthread_mutex_unlock(&lock);
}

static void *FeedThread(void *path)
{
	char line[128], what[16];
	int value;
	FILE *feed;
	for (;;)
	{
		feed = fopen((const char *)path, "r");
		if (feed == NULL)
			return NULL;
		while (fgets(line, sizeof(line), feed) != NULL)
		{
			if (sscanf(line, "key %d %15s", &value, what) == 2)
				FeedKey((uint32_t)value, strcmp(what, "down") == 0, 0);
			else if (sscanf(line, "wheel %d", &value) == 1)
				FeedWheel(value);
		}
		fclose(feed);
	}
}
