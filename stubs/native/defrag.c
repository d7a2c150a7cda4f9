/* Stand-in for the native defrag engine defrag.dll that 005's DllWrapper drives (loaded by Mono as
   libdefrag.so next to the exe). It reads the script, walks the files of the volume and counts them as
   its progress; it never moves or writes a file. DEFRAG_STANDIN_ROOT points it at a folder instead. */
#define _GNU_SOURCE
#include <ftw.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAGIC 0x44667247

typedef struct {
	int magic;
	pthread_mutex_t lock;
	pthread_cond_t changed;
	int running, stop, pause;
	long analysed, done, zone;
	time_t deadline;
} Context;

static Context ctx = { 0, PTHREAD_MUTEX_INITIALIZER, PTHREAD_COND_INITIALIZER };

static int Valid(void *c)
{
	return c == &ctx && ctx.magic == MAGIC;
}

void *MydInit(void)
{
	ctx.magic = MAGIC;
	return &ctx;
}

void MydAttachWindow(void *c, void *hwnd)
{
}

void MydCleanup(void *c)
{
}

/* Counts a file (analysed in zone 0, done in zone 1); waits while paused; ends the walk on stop or
   when MaxRunTime is over. */
static int Visit(const char *path, const struct stat *st, int type, struct FTW *f)
{
	int end;
	pthread_mutex_lock(&ctx.lock);
	while (ctx.pause && !ctx.stop)
		pthread_cond_wait(&ctx.changed, &ctx.lock);
	end = ctx.stop || (ctx.deadline && time(NULL) > ctx.deadline);
	if (!end && type == FTW_F)
		++*(ctx.zone ? &ctx.done : &ctx.analysed);
	pthread_mutex_unlock(&ctx.lock);
	return end;
}

/* "-d 0 -r "<script>"": runs the script and returns when it is done or stopped. The script is lines of
   "Keyword value"; Volume and MaxRunTime are read, other lines (Priority, Strategy) change nothing
   here because no file is moved. */
int MydRunCommandline(void *c, const char *cmd)
{
	char path[4096], line[512], volume[256] = "", root[256] = "/", *p;
	const char *r = cmd ? strstr(cmd, "-r ") : NULL, *env = getenv("DEFRAG_STANDIN_ROOT");
	int h, m, s, ok;
	time_t deadline = 0;
	FILE *script;

	if (!Valid(c) || !r)
		return 0;
	for (r += 3; *r == ' '; r++)
		;
	if (*r == '"')
		sscanf(r + 1, "%4095[^\"]", path);
	else
		sscanf(r, "%4095s", path);
	/* As given; else with MONO_IOMAP's mapping of '\\' to '/'. */
	if (!(script = fopen(path, "r"))) {
		for (p = path; (p = strchr(p, '\\')); )
			*p = '/';
		if (!(script = fopen(path, "r")))
			return 0;
	}
	while (fgets(line, sizeof line, script)) {
		if (sscanf(line, "Volume %255s", volume) == 1 && volume[0] == '/')
			strcpy(root, volume);
		if (sscanf(line, "MaxRunTime %d:%d:%d", &h, &m, &s) == 3)
			deadline = time(NULL) + h * 3600 + m * 60 + s;
	}
	fclose(script);
	if (env && *env)
		snprintf(root, sizeof root, "%s", env);
	pthread_mutex_lock(&ctx.lock);
	ctx.running = 1;
	ctx.stop = 0;
	ctx.analysed = ctx.done = ctx.zone = 0;
	ctx.deadline = deadline;
	pthread_mutex_unlock(&ctx.lock);

	/* Zone 0 counts the files, zone 1 goes through them once more. Stays on one filesystem. */
	ok = nftw(root, Visit, 32, FTW_PHYS | FTW_MOUNT) == 0;
	if (ok) {
		pthread_mutex_lock(&ctx.lock);
		ctx.zone = 1;
		pthread_mutex_unlock(&ctx.lock);
		ok = nftw(root, Visit, 32, FTW_PHYS | FTW_MOUNT) == 0;
	}
	pthread_mutex_lock(&ctx.lock);
	ctx.running = 0;
	pthread_cond_broadcast(&ctx.changed);
	pthread_mutex_unlock(&ctx.lock);
	return ok;
}

/* Asks the run to end and waits at most timeout ms for it; returns at once when idle. */
int MydStop(void *c, int timeout)
{
	struct timespec until;
	int idle;

	if (!Valid(c))
		return 1;
	clock_gettime(CLOCK_REALTIME, &until);
	until.tv_sec += timeout / 1000;
	until.tv_nsec += timeout % 1000 * 1000000L;
	if (until.tv_nsec >= 1000000000L) {
		until.tv_sec++;
		until.tv_nsec -= 1000000000L;
	}
	pthread_mutex_lock(&ctx.lock);
	if (ctx.running) {
		ctx.stop = 1;
		ctx.pause = 0;
		pthread_cond_broadcast(&ctx.changed);
	}
	while (ctx.running && pthread_cond_timedwait(&ctx.changed, &ctx.lock, &until) == 0)
		;
	idle = !ctx.running;
	pthread_mutex_unlock(&ctx.lock);
	return idle;
}

/* Nonzero pauses, 0 resumes; does not wait. */
int MydPause(void *c, uint64_t until)
{
	if (!Valid(c))
		return 0;
	pthread_mutex_lock(&ctx.lock);
	ctx.pause = until != 0;
	pthread_cond_broadcast(&ctx.changed);
	pthread_mutex_unlock(&ctx.lock);
	return 1;
}

/* Replaces the known !MACRO!s with plain digits; unknown ones are copied as they are. */
void MydReplaceMacros(void *c, const char *in, char *out, int outLen)
{
	long analysed, done, zone, value;
	int n = 0, len;
	const char *end;

	if (!in || !out || outLen <= 0)
		return;
	pthread_mutex_lock(&ctx.lock);
	analysed = ctx.analysed;
	done = ctx.done < analysed ? ctx.done : analysed;
	zone = ctx.zone;
	pthread_mutex_unlock(&ctx.lock);
	while (*in) {
		end = *in == '!' ? strchr(in + 1, '!') : NULL;
		len = end ? (int)(end - in + 1) : 1;
		value = -1;
		if (end) {
			if (!strncmp(in, "!FILES220N!", len))
				value = analysed;
			else if (!strncmp(in, "!FILES210N!", len))
				value = analysed - done;
			else if (!strncmp(in, "!FILES200N!", len))
				value = done;
			else if (!strncmp(in, "!ZoneNumber!", len))
				value = zone;
			else if (!strncmp(in, "!ZONE220N!", len))
				value = zone ? analysed : 0;
			else if (!strncmp(in, "!ProgressPercentage!", len))
				value = zone && analysed ? done * 100 / analysed : 0;
		}
		if (value >= 0)
			n += snprintf(out + n, outLen - n, "%ld", value);
		else
			n += snprintf(out + n, outLen - n, "%.*s", len, in);
		if (n >= outLen - 1) {
			out[outLen - 1] = 0;
			return;
		}
		in += len;
	}
	out[n] = 0;
}

int MydMessage(void *c, unsigned msg)
{
	return 0;
}

int MydSetRefreshDiskMap(void *c, int64_t value)
{
	return 0;
}

void *MydGetDiskmapArray(void *c, uint64_t minLcn, uint64_t maxLcn)
{
	return NULL;
}

uint64_t GetDiskMap(void *c, void *array, uint64_t size, uint64_t startLcn)
{
	return 0;
}

void *DisplayHelloFromDLL(const char *value)
{
	return NULL;
}
