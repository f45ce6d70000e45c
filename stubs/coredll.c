/* Stand-in for coredll, the Windows CE system library: the calls the game makes, built as
 * libcoredll.so beside PocketSlider.exe. GradientFill paints through libgdiplus on the image
 * behind the handle that Graphics.GetHdc gave; keybd_event writes the key to standard output. */
#include <stdio.h>
#include <stdint.h>

typedef struct { int32_t x, y; uint16_t Red, Green, Blue, Alpha; } TRIVERTEX;
typedef struct { uint32_t UpperLeft, LowerRight; } GRADIENT_RECT;
typedef struct { int X, Y; } GpPoint;

int GdipCreateFromHDC(void *hdc, void **graphics);
int GdipDeleteGraphics(void *graphics);
int GdipCreateLineBrushI(const GpPoint *p1, const GpPoint *p2, uint32_t c1, uint32_t c2, int wrap, void **brush);
int GdipDeleteBrush(void *brush);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int width, int height);

#define GRADIENT_FILL_RECT_V 1

static uint32_t argb(const TRIVERTEX *v)
{
	return (uint32_t)(v->Alpha >> 8) << 24 | (uint32_t)(v->Red >> 8) << 16
		| (uint32_t)(v->Green >> 8) << 8 | (uint32_t)(v->Blue >> 8);
}

int GradientFill(void *hdc, TRIVERTEX *vertex, uint32_t nvertex, GRADIENT_RECT *mesh, uint32_t nmesh, uint32_t mode)
{
	void *g, *brush;
	uint32_t i;
	if (GdipCreateFromHDC(hdc, &g) != 0)
		return 0;
	for (i = 0; i < nmesh; i++) {
		TRIVERTEX *a, *b;
		GpPoint p1, p2;
		if (mesh[i].UpperLeft >= nvertex || mesh[i].LowerRight >= nvertex)
			break;
		a = &vertex[mesh[i].UpperLeft];
		b = &vertex[mesh[i].LowerRight];
		p1.X = a->x; p1.Y = a->y;
		p2.X = mode == GRADIENT_FILL_RECT_V ? a->x : b->x;
		p2.Y = mode == GRADIENT_FILL_RECT_V ? b->y : a->y;
		if (GdipCreateLineBrushI(&p1, &p2, argb(a), argb(b), 0, &brush) != 0)
			break;
		GdipFillRectangleI(g, brush, a->x, a->y, b->x - a->x, b->y - a->y);
		GdipDeleteBrush(brush);
	}
	GdipDeleteGraphics(g);
	return i == nmesh;
}

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
	static int events;
	return (void *)(intptr_t)++events;
}

int EventModify(void *handle, uint32_t func)
{
	return handle != NULL;
}

int CloseHandle(void *handle)
{
	return handle != NULL;
}

void keybd_event(uint8_t vk, uint8_t scan, int flags, int extra)
{
	printf("keybd_event %u %s\n", vk, (flags & 2) ? "up" : "down");
	fflush(stdout);
}
