/* Stand-in for the Win32 functions the program calls (kernel32, user32, shell32, advapi32, psapi),
   mapped by dllmap in WinOpta.exe.config. None shuts down, reboots or frees memory: each logs that it
   was asked and returns what Windows returns on success. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/utsname.h>
#include <unistd.h>

#define ASKED(...) (fprintf(stderr, "winapi stand-in: " __VA_ARGS__), fputs(" asked\n", stderr))

/* Windows has a SysWOW64 folder only on 64-bit systems; the length without the NUL, or the size
   needed when the buffer is too small. */
unsigned GetSystemWow64Directory(char *buf, unsigned size)
{
	static const char dir[] = "C:\\Windows\\SysWOW64";
	struct utsname u;
	ASKED("GetSystemWow64Directory(size=%u)", size);
	if (uname(&u) != 0 || !strstr(u.machine, "64"))
		return 0;
	if (size < sizeof dir)
		return sizeof dir;
	memcpy(buf, dir, sizeof dir);
	return sizeof dir - 1;
}

void *ExtractIcon(void *inst, const char *file, int index)
{
	ASKED("ExtractIcon(%s, %d)", file ? file : "", index);
	return NULL;
}

int DestroyIcon(void *icon)
{
	ASKED("DestroyIcon(%p)", icon);
	return 1;
}

int ExitWindowsEx(unsigned flags, unsigned reason)
{
	ASKED("ExitWindowsEx(flags=0x%x, reason=0x%x)", flags, reason);
	return 1;
}

/* The pseudo handle of the own process. */
void *GetCurrentProcess(void)
{
	ASKED("GetCurrentProcess()");
	return (void *)-1;
}

int OpenProcessToken(void *process, unsigned access, void **token)
{
	ASKED("OpenProcessToken(%p, access=0x%x)", process, access);
	*token = (void *)4;
	return 1;
}

/* Only the shutdown privilege is known; its LUID on Windows is 19. */
int LookupPrivilegeValue(const char *system, const char *name, unsigned *luid)
{
	ASKED("LookupPrivilegeValue(%s)", name ? name : "");
	if (!name || strcasecmp(name, "SeShutdownPrivilege") != 0)
		return 0;
	luid[0] = 19;
	luid[1] = 0;
	return 1;
}

int AdjustTokenPrivileges(void *token, int disableAll, void *newState, unsigned length, void *previous, unsigned *returnLength)
{
	ASKED("AdjustTokenPrivileges(%p, disableAll=%d)", token, disableAll);
	return 1;
}

/* A handle for a process that exists, NULL otherwise. */
void *OpenProcess(unsigned desired, int inherit, unsigned pid)
{
	char path[32];
	ASKED("OpenProcess(pid=%u, access=0x%x)", pid, desired);
	snprintf(path, sizeof path, "/proc/%u", pid);
	return pid && access(path, F_OK) == 0 ? (void *)(unsigned long)pid : NULL;
}

int CloseHandle(void *handle)
{
	ASKED("CloseHandle(%p)", handle);
	return 1;
}

int EmptyWorkingSet(void *process)
{
	ASKED("EmptyWorkingSet(%p)", process);
	return 1;
}

int SetProcessWorkingSetSize(void *process, long min, long max)
{
	ASKED("SetProcessWorkingSetSize(%p, %ld, %ld)", process, min, max);
	return 1;
}
