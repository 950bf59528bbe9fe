/* Stand-in for the COM objects of Windows' Direct2D and DirectWrite, which these machines lack:
 * an object is a vtable pointer and a reference count, and draws nothing. */
#include <stdint.h>
#include <stdlib.h>

#define S_OK 0

typedef struct object
{
	void **vtbl;
	long refs;
} object;

/* A Create call's work: a new object in *out. */
static long make(void **vtbl, void **out)
{
	object *o = malloc(sizeof *o);
	o->vtbl = vtbl;
	o->refs = 1;
	*out = o;
	return S_OK;
}

static long QueryInterface(object *self, const void *iid, void **out)
{
	self->refs++;
	*out = self;
	return S_OK;
}

static long AddRef(object *self)
{
	return ++self->refs;
}

static long Release(object *self)
{
	long refs = --self->refs;
	if (refs == 0)
		free(self);
	return refs;
}

#define UNKNOWN [0] = (void *)QueryInterface, [1] = (void *)AddRef, [2] = (void *)Release

/* Brushes, bitmaps and text formats: only held and released. */
static void *resource_vtbl[] = { UNKNOWN };
