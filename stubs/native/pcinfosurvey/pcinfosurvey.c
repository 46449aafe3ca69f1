/*
 * Stand-in for PCInfoSurveylib.dll (the vendor library the App's camera survey asks for the PC's GPUs, at
 * close) on Linux. Built as libPCInfoSurveylib.so beside the App, where Mono looks for "PCInfoSurveylib.dll".
 * The GPUs are the display devices the kernel lists under /sys/class/drm (card0, card1, ...): the name is
 * the driver and PCI ID the device reports, the memory the driver's VRAM total where it gives one (else 0).
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* GPUINFO as the App declares it: Pack = 1, a UTF-16 name of 128 characters, the VRAM in bytes. */
#pragma pack(push, 1)
typedef struct {
	uint16_t name[128];
	uint64_t vramSizeByte;
} GPUINFO;
#pragma pack(pop)

/* Reads the first line of dir/file into buf; 0 when there is none. */
static int read_line(const char *dir, const char *file, char *buf, size_t size)
{
	char path[1024];
	snprintf(path, sizeof(path), "%s/%s", dir, file);
	FILE *f = fopen(path, "r");
	if (f == NULL) {
		return 0;
	}
	int ok = fgets(buf, (int)size, f) != NULL;
	fclose(f);
	buf[strcspn(buf, "\n")] = '\0';
	return ok;
}

/* The value of key=value in the device's uevent, or an empty string. */
static void uevent_value(const char *dir, const char *key, char *value, size_t size)
{
	char path[1024];
	char line[256];
	size_t n = strlen(key);
	value[0] = '\0';
	snprintf(path, sizeof(path), "%s/uevent", dir);
	FILE *f = fopen(path, "r");
	if (f == NULL) {
		return;
	}
	while (fgets(line, sizeof(line), f) != NULL) {
		if (strncmp(line, key, n) == 0 && line[n] == '=') {
			line[strcspn(line, "\n")] = '\0';
			snprintf(value, size, "%s", line + n + 1);
			break;
		}
	}
	fclose(f);
}

/*
 * GetGpuInfo: fills up to maxGpus entries and answers how many GPUs there are (the App reads
 * min(count, maxGpus) entries).
 */
uint64_t GetGpuInfo(GPUINFO *gpuInfoArray, uint64_t maxGpus)
{
	DIR *d = opendir("/sys/class/drm");
	if (d == NULL) {
		return 0;
	}
	uint64_t count = 0;
	struct dirent *e;
	while ((e = readdir(d)) != NULL) {
		/* cardN only (not its connectors such as card0-HDMI-A-1) */
		if (strncmp(e->d_name, "card", 4) != 0 || strchr(e->d_name, '-') != NULL) {
			continue;
		}
		char dir[512];
		snprintf(dir, sizeof(dir), "/sys/class/drm/%s/device", e->d_name);
		char driver[64], pciId[64], name[128], vram[64];
		uevent_value(dir, "DRIVER", driver, sizeof(driver));
		uevent_value(dir, "PCI_ID", pciId, sizeof(pciId));
		if (driver[0] == '\0' && pciId[0] == '\0') {
			continue;
		}
		if (count < maxGpus && gpuInfoArray != NULL) {
			GPUINFO *info = &gpuInfoArray[count];
			memset(info, 0, sizeof(*info));
			snprintf(name, sizeof(name), "%s %s", driver, pciId);
			for (size_t i = 0; i < 127 && name[i] != '\0'; i++) {
				info->name[i] = (uint8_t)name[i];
			}
			unsigned long long bytes = 0;
			if (read_line(dir, "mem_info_vram_total", vram, sizeof(vram))) {
				sscanf(vram, "%llu", &bytes);
			}
			info->vramSizeByte = bytes;
		}
		count++;
	}
	closedir(d);
	return count;
}
