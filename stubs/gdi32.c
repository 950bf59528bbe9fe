/* Stand-in for Windows' GDI (gdi32.dll), which these machines lack: the functions that GDI.cs calls.
 * It draws nothing. The handles it makes are opaque non-zero values; a DC keeps what is selected
 * into it and its text and background colours. Pointers that it did not make (Graphics.GetHdc and
 * Bitmap.GetHbitmap give libgdiplus pointers under Mono) are only compared, never dereferenced or freed. */
#include <stdint.h>
#include <stdlib.h>

typedef void *HANDLE;
typedef int BOOL;
#define TRUE 1

static uintptr_t lastHandle = 0x1000;

static HANDLE NewHandle(void)
{
	return (HANDLE)(lastHandle += 16);
}

typedef struct DC
{
	HANDLE hdc;
	HANDLE selected;
	uint32_t textColor, bkColor;
	struct DC *next;
} DC;

static DC *dcs;

/* The state of hdc, made with GDI's defaults on first use. */
static DC *State(HANDLE hdc)
{
	DC *dc;
	for (dc = dcs; dc; dc = dc->next)
		if (dc->hdc == hdc)
			return dc;
	dc = calloc(1, sizeof *dc);
	dc->hdc = hdc;
	dc->selected = NewHandle();
	dc->bkColor = 0xFFFFFF;
	dc->next = dcs;
	return dcs = dc;
}

HANDLE CreateCompatibleDC(HANDLE hdc)
{
	return State(NewHandle())->hdc;
}

HANDLE DeleteDC(HANDLE hdc)
{
	DC **p;
	for (p = &dcs; *p; p = &(*p)->next)
	{
		if ((*p)->hdc == hdc)
		{
			DC *dc = *p;
			*p = dc->next;
			free(dc);
			break;
		}
	}
	return (HANDLE)TRUE;
}

HANDLE SelectObject(HANDLE hdc, HANDLE obj)
{
	DC *dc = State(hdc);
	HANDLE previous = dc->selected;
	dc->selected = obj;
	return previous;
}

uint32_t SetTextColor(HANDLE hdc, int32_t color)
{
	DC *dc = State(hdc);
	uint32_t previous = dc->textColor;
	dc->textColor = color;
	return previous;
}

uint32_t SetBkColor(HANDLE hdc, int32_t color)
{
	DC *dc = State(hdc);
	uint32_t previous = dc->bkColor;
	dc->bkColor = color;
	return previous;
}

HANDLE CreateCompatibleBitmap(HANDLE hdc, int width, int height)
{
	return NewHandle();
}

HANDLE CreateSolidBrush(uint32_t color)
{
	return NewHandle();
}

HANDLE CreatePen(int style, int width, uint32_t color)
{
	return NewHandle();
}

HANDLE CreateFont(int height, int width, int escapement, int orientation, int weight, uint32_t italic,
	uint32_t underline, uint32_t strikeOut, int charSet, int outPrecision, int clipPrecision, int quality,
	int pitchAndFamily, const uint16_t *face)
{
	return NewHandle();
}

HANDLE GetStockObject(int object)
{
	return NewHandle();
}

BOOL DeleteObject(HANDLE obj)
{
	return TRUE;
}

/* Drawing calls: nothing is drawn. */

int BitBlt(HANDLE dest, int x, int y, int width, int height, HANDLE src, int srcX, int srcY, int rop)
{
	return TRUE;
}

BOOL Rectangle(HANDLE hdc, int left, int top, int right, int bottom)
{
	return TRUE;
}

BOOL Ellipse(HANDLE hdc, int left, int top, int right, int bottom)
{
	return TRUE;
}

BOOL ExtTextOut(HANDLE hdc, int x, int y, uint32_t options, const void *rect, const uint16_t *text,
	uint32_t count, const int *dx)
{
	return TRUE;
}

BOOL BeginPath(HANDLE hdc)
{
	return TRUE;
}

BOOL EndPath(HANDLE hdc)
{
	return TRUE;
}

BOOL StrokeAndFillPath(HANDLE hdc)
{
	return TRUE;
}
