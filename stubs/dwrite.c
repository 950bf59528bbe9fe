/* Stand-in for Windows' DirectWrite (dwrite.dll), which these machines lack: DWriteCreateFactory
 * and the factory's CreateTextFormat, the one slot that SharpDX reaches from Direct2D.cs. */
#include "com.h"

static long CreateTextFormat(object *self, const uint16_t *family, const void *collection, int32_t weight,
	int32_t style, int32_t stretch, float size, const uint16_t *locale, void **out)
{
	return make(resource_vtbl, out);
}

/* IDWriteFactory */
static void *factory_vtbl[] = {
	UNKNOWN,
	[15] = (void *)CreateTextFormat,
};

long DWriteCreateFactory(int32_t type, const void *iid, void **out)
{
	return make(factory_vtbl, out);
}
