/*
 * Stand-in for the camera side of DirectShow that 046 CameraGrabber drives through DirectShowLib
 * (the declarations in stubs/DirectShow): the filter graph, the video otoscope's capture device and its crossbar,
 * the smart tee, sample grabber, null renderer and VMR9 filters, their pins and the device monikers,
 * as COM objects. It is built to libole32.so and exports what Mono's COM activation and CameraGrabber
 * call in "ole32.dll" (CoCreateInstance, CreateBindCtx). The simulated camera delivers a generated test
 * picture (colour bars and a moving square, RGB24, bottom-up rows as a DirectShow camera does) at 25
 * frames a second to every sample grabber of a running graph, in the size last set on the capture pin.
 * The pixels are 32-bit (BGRX, the format says 32 bits): CameraGrabber takes the row length from the
 * bit count and wraps each frame in a 24-bit bitmap, which libgdiplus reads as 4 bytes a pixel.
 * Only the methods the managed declarations list exist, in the same order.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stddef.h>
#include <pthread.h>
#include <unistd.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define S_FALSE 1
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

typedef struct {
    GUID majortype, subtype;
    int32_t fixedSize, temporal, sampleSize;
    GUID formattype;
    void *unk;
    int32_t formatSize;
    void *format;
} AM_MEDIA_TYPE;

typedef struct {
    int32_t size, width, height;
    int16_t planes, bitCount;
    int32_t compression, imageSize, xPels, yPels, clrUsed, clrImportant;
} BITMAPINFOHEADER;

typedef struct {
    int32_t src[4], target[4];
    int32_t bitRate, bitErrorRate;
    int64_t avgTimePerFrame;
    BITMAPINFOHEADER bmi;
} VIDEOINFOHEADER;

typedef struct {
    void *filter;
    int32_t dir;
    uint16_t name[128];
} PIN_INFO;

enum { K_GRAPH, K_FILTER, K_GRABBER, K_PIN, K_ENUM, K_MONIKER };

typedef struct Obj Obj;
struct Obj {
    void **vt[3];
    int kind;
    volatile int ref;
    char name[64];
    Obj *pins[4];
    int npins;
    int dir;
    int streamConfig;
    Obj *filter;
    int pos;
    void *callback;
    Obj *filters[32];
    int nfilters;
    pthread_t thread;
    volatile int running;
};

#define OBJ(p, i) ((Obj *)((char *)(p) - offsetof(Obj, vt) - (i) * sizeof(void *)))

/* The camera's format: set on the capture pin, read by the sample grabber and the frame pump. */
static int frameWidth = 720, frameHeight = 576, frameBits = 32;

static int guid_is(const GUID *g, const char *text)
{
    char b[40];
    snprintf(b, sizeof b, "%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x", g->d1, g->d2, g->d3,
             g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
    return strcasecmp(b, text) == 0;
}

static void guid_set(GUID *g, const char *text)
{
    unsigned int d[11];
    sscanf(text, "%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x", &d[0], &d[1], &d[2], &d[3], &d[4], &d[5], &d[6], &d[7], &d[8], &d[9], &d[10]);
    g->d1 = d[0]; g->d2 = (uint16_t)d[1]; g->d3 = (uint16_t)d[2];
    for (int i = 0; i < 8; i++) g->d4[i] = (uint8_t)d[3 + i];
}

static void release_obj(Obj *o);

static HRESULT query(Obj *o, const GUID *iid, void **ppv)
{
    int slot = -1;
    if (guid_is(iid, "00000000-0000-0000-c000-000000000046")) slot = 0;
    else switch (o->kind) {
    case K_GRAPH:
        if (guid_is(iid, "36b73882-c2c8-11cf-8b46-00805f6cef60")) slot = 0;
        else if (guid_is(iid, "56a868b1-0ad4-11ce-b03a-0020af0ba770")) slot = 1;
        else if (guid_is(iid, "56a868b4-0ad4-11ce-b03a-0020af0ba770")) slot = 2;
        break;
    case K_FILTER:
    case K_GRABBER:
        if (guid_is(iid, "56a86895-0ad4-11ce-b03a-0020af0ba770")) slot = 0;
        else if (o->kind == K_GRABBER && guid_is(iid, "6b652fff-11fe-4fce-92ad-0266b5d7c78f")) slot = 1;
        break;
    case K_PIN:
        if (guid_is(iid, "56a86891-0ad4-11ce-b03a-0020af0ba770")) slot = 0;
        else if (o->streamConfig && guid_is(iid, "c6e13340-30ac-11d0-a18c-00a0c9118956")) slot = 1;
        break;
    case K_ENUM:
        if (guid_is(iid, "56a86892-0ad4-11ce-b03a-0020af0ba770")) slot = 0;
        break;
    case K_MONIKER:
        if (guid_is(iid, "0000000f-0000-0000-c000-000000000046")) slot = 0;
        break;
    }
    if (slot < 0) {
        *ppv = NULL;
        return E_NOINTERFACE;
    }
    __sync_add_and_fetch(&o->ref, 1);
    *ppv = &o->vt[slot];
    return S_OK;
}

#define UNKNOWN_SLOTS(i) \
    static HRESULT qi##i(void *p, const GUID *iid, void **ppv) { return query(OBJ(p, i), iid, ppv); } \
    static uint32_t addref##i(void *p) { return __sync_add_and_fetch(&OBJ(p, i)->ref, 1); } \
    static uint32_t release##i(void *p) { Obj *o = OBJ(p, i); int r = __sync_sub_and_fetch(&o->ref, 1); if (r == 0) release_obj(o); return r; }
UNKNOWN_SLOTS(0)
UNKNOWN_SLOTS(1)
UNKNOWN_SLOTS(2)

static Obj *new_obj(int kind, void **vt0, void **vt1, void **vt2)
{
    Obj *o = calloc(1, sizeof(Obj));
    o->kind = kind;
    o->ref = 1;
    o->vt[0] = vt0;
    o->vt[1] = vt1;
    o->vt[2] = vt2;
    return o;
}

/* ---- pins ---- */
static HRESULT pin_QueryPinInfo(void *p, PIN_INFO *info)
{
    Obj *o = OBJ(p, 0);
    memset(info, 0, sizeof *info);
    info->dir = o->dir;
    for (int i = 0; o->name[i] && i < 127; i++) info->name[i] = (uint16_t)(unsigned char)o->name[i];
    return S_OK;
}

static void fill_format(AM_MEDIA_TYPE *mt)
{
    VIDEOINFOHEADER *vih = calloc(1, sizeof(VIDEOINFOHEADER));
    vih->avgTimePerFrame = 400000;
    vih->bmi.size = sizeof(BITMAPINFOHEADER);
    vih->bmi.width = frameWidth;
    vih->bmi.height = frameHeight;
    vih->bmi.planes = 1;
    vih->bmi.bitCount = (int16_t)frameBits;
    vih->bmi.imageSize = frameWidth * frameHeight * 4;
    memset(mt, 0, sizeof *mt);
    guid_set(&mt->majortype, "73646976-0000-0010-8000-00aa00389b71");
    guid_set(&mt->subtype, "e436eb7d-524f-11ce-9f53-0020af0ba770");
    guid_set(&mt->formattype, "05589f80-c356-11ce-bf01-00aa0055595a");
    mt->fixedSize = 1;
    mt->sampleSize = frameWidth * frameHeight * 4;
    mt->formatSize = sizeof(VIDEOINFOHEADER);
    mt->format = vih;
}

static HRESULT pin_SetFormat(void *p, AM_MEDIA_TYPE *mt)
{
    if (mt == NULL || mt->format == NULL) return E_POINTER;
    VIDEOINFOHEADER *vih = mt->format;
    if (vih->bmi.width > 0) frameWidth = vih->bmi.width;
    if (vih->bmi.height > 0) frameHeight = vih->bmi.height;
    return S_OK;
}

static HRESULT pin_GetFormat(void *p, AM_MEDIA_TYPE **pmt)
{
    *pmt = malloc(sizeof(AM_MEDIA_TYPE));
    fill_format(*pmt);
    return S_OK;
}

static void *pin_vt0[] = { qi0, addref0, release0, pin_QueryPinInfo };
static void *pin_vt1[] = { qi1, addref1, release1, pin_SetFormat, pin_GetFormat };

static void add_pin(Obj *filter, const char *name, int dir, int streamConfig)
{
    Obj *pin = new_obj(K_PIN, pin_vt0, pin_vt1, NULL);
    snprintf(pin->name, sizeof pin->name, "%s", name);
    pin->dir = dir;
    pin->streamConfig = streamConfig;
    filter->pins[filter->npins++] = pin;
}

/* ---- pin enumerator ---- */
static HRESULT enum_Next(void *p, int32_t count, void **pins, uint32_t *fetched)
{
    Obj *o = OBJ(p, 0);
    if (count < 1 || o->pos >= o->filter->npins) {
        if (fetched) *fetched = 0;
        return S_FALSE;
    }
    Obj *pin = o->filter->pins[o->pos++];
    __sync_add_and_fetch(&pin->ref, 1);
    pins[0] = &pin->vt[0];
    if (fetched) *fetched = 1;
    return S_OK;
}

static void *enum_vt0[] = { qi0, addref0, release0, enum_Next };

/* ---- filters ---- */
static HRESULT filter_EnumPins(void *p, void **ppEnum)
{
    Obj *f = OBJ(p, 0);
    Obj *e = new_obj(K_ENUM, enum_vt0, NULL, NULL);
    __sync_add_and_fetch(&f->ref, 1);
    e->filter = f;
    *ppEnum = &e->vt[0];
    return S_OK;
}

static HRESULT grabber_SetMediaType(void *p, AM_MEDIA_TYPE *mt)
{
    return mt == NULL ? E_POINTER : S_OK;
}

static HRESULT grabber_GetConnectedMediaType(void *p, AM_MEDIA_TYPE *mt)
{
    if (mt == NULL) return E_POINTER;
    fill_format(mt);
    return S_OK;
}

static HRESULT grabber_SetCallback(void *p, void *callback, int32_t which)
{
    Obj *o = OBJ(p, 1);
    if (callback) ((uint32_t (*)(void *))(*(void ***)callback)[1])(callback);
    if (o->callback) ((uint32_t (*)(void *))(*(void ***)o->callback)[2])(o->callback);
    o->callback = callback;
    return S_OK;
}

static void *filter_vt0[] = { qi0, addref0, release0, filter_EnumPins };
static void *grabber_vt1[] = { qi1, addref1, release1, grabber_SetCallback, grabber_SetMediaType, grabber_GetConnectedMediaType };

static Obj *new_filter(const char *name)
{
    int grabber = strcmp(name, "Sample Grabber") == 0;
    Obj *f = new_obj(grabber ? K_GRABBER : K_FILTER, filter_vt0, grabber ? grabber_vt1 : NULL, NULL);
    snprintf(f->name, sizeof f->name, "%s", name);
    if (strcmp(name, "ImagingSource DFG/USB29") == 0 || strcmp(name, "DFG/USB29") == 0) {
        add_pin(f, "EDtKxNCdfl5C6O99uL", 1, 0);
    } else if (strcmp(name, "TransForm") == 0) {
        add_pin(f, "Analog Video In", 0, 0);
        add_pin(f, "Capture", 1, 1);
    } else if (strcmp(name, "Smart Tee") == 0) {
        add_pin(f, "Input", 0, 0);
        add_pin(f, "Capture", 1, 0);
        add_pin(f, "Preview", 1, 0);
    } else if (strcmp(name, "Null Renderer") == 0) {
        add_pin(f, "In", 0, 0);
    } else if (strcmp(name, "VMR9") == 0) {
        add_pin(f, "VMR Input0", 0, 0);
        add_pin(f, "VMR Input1", 0, 0);
    } else {
        add_pin(f, "Input", 0, 0);
        add_pin(f, "Output", 1, 0);
    }
    return f;
}

/* ---- monikers ---- */
static HRESULT moniker_notimpl(void *p) { return E_NOTIMPL; }

static HRESULT moniker_BindToObject(void *p, void *ctx, void *left, const GUID *riid, void **ppv)
{
    Obj *f = new_filter(OBJ(p, 0)->name);
    HRESULT hr = query(f, riid, ppv);
    release0(&f->vt[0]);
    return hr;
}

static void *moniker_vt0[] = { qi0, addref0, release0, moniker_notimpl, moniker_notimpl, moniker_notimpl,
                               moniker_notimpl, moniker_notimpl, moniker_BindToObject };

void *DsStandInCreateDeviceMoniker(const uint16_t *name)
{
    Obj *m = new_obj(K_MONIKER, moniker_vt0, NULL, NULL);
    for (int i = 0; name[i] && i < 63; i++) m->name[i] = (char)name[i];
    return &m->vt[0];
}

int DsStandInLoaded(void)
{
    return 1;
}

/* ---- the graph and the simulated camera's frames ---- */
static void draw_frame(uint8_t *buf, int w, int h, int n)
{
    static const uint8_t bars[8][3] = { {255,255,255}, {0,255,255}, {255,255,0}, {0,255,0},
                                        {255,0,255}, {0,0,255}, {255,0,0}, {0,0,0} }; /* BGR */
    int box = h / 6, bx = (n * 8) % (w - box), by = h * 3 / 4 - box / 2;
    for (int y = 0; y < h; y++) {
        uint8_t *row = buf + (size_t)(h - 1 - y) * w * 4;
        for (int x = 0; x < w; x++) {
            uint8_t *px = row + x * 4;
            px[3] = 0;
            if (y < h * 2 / 3) {
                memcpy(px, bars[x * 8 / w], 3);
            } else if (x >= bx && x < bx + box && y >= by && y < by + box) {
                px[0] = px[1] = px[2] = 255;
            } else {
                px[0] = px[1] = px[2] = (uint8_t)(x * 255 / w);
            }
        }
    }
}

static void *pump(void *arg)
{
    Obj *g = arg;
    int n = 0;
    while (g->running) {
        int w = frameWidth, h = frameHeight, len = w * h * 4;
        uint8_t *buf = malloc(len);
        draw_frame(buf, w, h, n);
        for (int i = 0; i < g->nfilters && g->running; i++) {
            void *cb = g->filters[i]->callback;
            if (g->filters[i]->kind == K_GRABBER && cb)
                ((HRESULT (*)(void *, double, uint8_t *, int32_t))(*(void ***)cb)[4])(cb, n * 0.04, buf, len);
        }
        free(buf);
        n++;
        usleep(40000);
    }
    return NULL;
}

static HRESULT graph_AddFilter(void *p, void *filter, const uint16_t *name)
{
    Obj *g = OBJ(p, 0);
    if (filter == NULL) return E_POINTER;
    if (g->nfilters == 32) return E_NOTIMPL;
    Obj *f = OBJ(filter, 0);
    __sync_add_and_fetch(&f->ref, 1);
    g->filters[g->nfilters++] = f;
    return S_OK;
}

static HRESULT graph_Connect(void *p, void *out, void *in)
{
    return out && in ? S_OK : E_POINTER;
}

static HRESULT graph_ConnectDirect(void *p, void *out, void *in, AM_MEDIA_TYPE *mt)
{
    return out && in ? S_OK : E_POINTER;
}

static HRESULT graph_AddSourceFilterForMoniker(void *p, void *moniker, void *ctx, const uint16_t *name, void **ppFilter)
{
    if (moniker == NULL) return E_POINTER;
    Obj *f = new_filter(OBJ(moniker, 0)->name);
    graph_AddFilter(p, &f->vt[0], name);
    *ppFilter = &f->vt[0];
    return S_OK;
}

static HRESULT graph_Run(void *p)
{
    Obj *g = OBJ(p, 1);
    if (g->running) return S_OK;
    g->running = 1;
    pthread_create(&g->thread, NULL, pump, g);
    return S_OK;
}

static HRESULT graph_Stop(void *p)
{
    Obj *g = OBJ(p, 1);
    if (!g->running) return S_OK;
    g->running = 0;
    pthread_join(g->thread, NULL);
    return S_OK;
}

static HRESULT graph_SetWindowPosition(void *p, int32_t left, int32_t top, int32_t width, int32_t height)
{
    return S_OK;
}

static void *graph_vt0[] = { qi0, addref0, release0, graph_AddFilter, graph_Connect, graph_ConnectDirect, graph_AddSourceFilterForMoniker };
static void *graph_vt1[] = { qi1, addref1, release1, graph_Run, graph_Stop };
static void *graph_vt2[] = { qi2, addref2, release2, graph_SetWindowPosition };

static void release_obj(Obj *o)
{
    if (o->kind == K_GRAPH) {
        graph_Stop(&o->vt[1]);
        for (int i = 0; i < o->nfilters; i++) release0(&o->filters[i]->vt[0]);
    }
    if (o->kind == K_FILTER || o->kind == K_GRABBER)
        for (int i = 0; i < o->npins; i++) release0(&o->pins[i]->vt[0]);
    if (o->kind == K_GRABBER && o->callback)
        ((uint32_t (*)(void *))(*(void ***)o->callback)[2])(o->callback);
    if (o->kind == K_ENUM)
        release0(&o->filter->vt[0]);
    free(o);
}

/* ---- ole32 ---- */
HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
    Obj *o;
    if (guid_is(clsid, "e436ebb3-524f-11ce-9f53-0020af0ba770")) o = new_obj(K_GRAPH, graph_vt0, graph_vt1, graph_vt2);
    else if (guid_is(clsid, "cc58e280-8aa1-11d1-b3f1-00aa003761c5")) o = new_filter("Smart Tee");
    else if (guid_is(clsid, "c1f400a0-3f08-11d3-9f0b-006008039e37")) o = new_filter("Sample Grabber");
    else if (guid_is(clsid, "c1f400a4-3f08-11d3-9f0b-006008039e37")) o = new_filter("Null Renderer");
    else if (guid_is(clsid, "51b4abf3-748f-4e3b-a276-c828330e926a")) o = new_filter("VMR9");
    else {
        *ppv = NULL;
        return REGDB_E_CLASSNOTREG;
    }
    HRESULT hr = query(o, iid, ppv);
    release0(&o->vt[0]);
    return hr;
}

HRESULT CreateBindCtx(uint32_t reserved, void **ppbc)
{
    /* The stand-in's monikers bind without a context. */
    *ppbc = NULL;
    return S_OK;
}
