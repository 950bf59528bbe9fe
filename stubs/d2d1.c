/* Stand-in for Windows' Direct2D (d2d1.dll), which these machines lack: D2D1CreateFactory and the
 * vtable slots that SharpDX reaches from Direct2D.cs. Every call succeeds; nothing is drawn. */
#include "com.h"

typedef struct size2
{
	int32_t width, height;
} size2;

static long CreateBitmap(object *self, size2 size, const void *src, int32_t pitch, const void *props, void **out)
{
	return make(resource_vtbl, out);
}

static long CreateSolidColorBrush(object *self, const void *color, const void *props, void **out)
{
	return make(resource_vtbl, out);
}

/* A call that has nothing to do but succeed: a setter or a drawing call. */
static long ok(void)
{
	return S_OK;
}

/* ID2D1HwndRenderTarget */
static void *target_vtbl[] = {
	UNKNOWN,
	[4] = (void *)CreateBitmap,
	[8] = (void *)CreateSolidColorBrush,
	[16] = (void *)ok, /* DrawRectangle */
	[17] = (void *)ok, /* FillRectangle */
	[20] = (void *)ok, /* DrawEllipse */
	[26] = (void *)ok, /* DrawBitmap */
	[27] = (void *)ok, /* DrawText */
	[32] = (void *)ok, /* SetAntialiasMode */
	[34] = (void *)ok, /* SetTextAntialiasMode */
	[48] = (void *)ok, /* BeginDraw */
	[49] = (void *)ok, /* EndDraw */
};

static long CreateHwndRenderTarget(object *self, const void *props, const void *hwndProps, void **out)
{
	return make(target_vtbl, out);
}

/* ID2D1Factory */
static void *factory_vtbl[] = {
	UNKNOWN,
	[14] = (void *)CreateHwndRenderTarget,
};

long D2D1CreateFactory(int32_t type, const void *iid, const void *options, void **out)
{
	return make(factory_vtbl, out);
}
