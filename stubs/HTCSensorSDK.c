/* Stand-in for HTCSensorSDK, the HTC G-sensor driver, built as libHTCSensorSDK.so beside
 * PocketSlider.exe. Each read takes the next "TiltX TiltY TiltZ" line of the file that the
 * environment setting GSENSOR_SAMPLES names, from the top again after the last; zeros when the
 * setting is unset or the file is missing. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef struct {
	int16_t TiltX, TiltY, TiltZ, Unknown1;
	int32_t AngleY, AngleX, Unknown2;
} SensorData;

static char samples[4096];
static long nextLine;

void *HTCSensorOpen(int32_t sensor)
{
	return (void *)(intptr_t)sensor;
}

void HTCSensorClose(void *handle)
{
}

static int readLine(FILE *f, long n, int *x, int *y, int *z)
{
	char line[256];
	long i = 0;
	while (fgets(line, sizeof line, f))
		if (i++ == n)
			return sscanf(line, "%d %d %d", x, y, z) == 3;
	return 0;
}

void *HTCSensorGetDataOutput(void *handle, SensorData *data)
{
	const char *path = getenv("GSENSOR_SAMPLES");
	FILE *f;
	int x = 0, y = 0, z = 0;
	memset(data, 0, sizeof *data);
	if (!path || !(f = fopen(path, "r")))
		return handle;
	if (strcmp(path, samples) != 0) {
		snprintf(samples, sizeof samples, "%s", path);
		nextLine = 0;
	}
	if (!readLine(f, nextLine, &x, &y, &z)) {
		rewind(f);
		nextLine = 0;
		readLine(f, nextLine, &x, &y, &z);
	}
	nextLine++;
	fclose(f);
	data->TiltX = (int16_t)x;
	data->TiltY = (int16_t)y;
	data->TiltZ = (int16_t)z;
	return handle;
}
