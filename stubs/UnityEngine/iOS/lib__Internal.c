/* Stand-in for the iOS native side of the game: each function hands its call to the managed stand-in (Native.cs). */
typedef void (*Handler)(const char *function, const char *a, const char *b, const char *c, const char *d);

static Handler handler;

void SetHandler(Handler h) { handler = h; }

void _BlockScreen(void) { handler("_BlockScreen", 0, 0, 0, 0); }

void _UnlockScreen(void) { handler("_UnlockScreen", 0, 0, 0, 0); }

void _ShowPopUp(const char *title, const char *message) { handler("_ShowPopUp", title, message, 0, 0); }

void _ShowAskPopUp(const char *title, const char *message, const char *obj, const char *callback)
{
    handler("_ShowAskPopUp", title, message, obj, callback);
}

void _Buy(const char *itemid, const char *obj, const char *callback) { handler("_Buy", itemid, obj, callback, 0); }

void _IniPrices(const char *itemsid, const char *obj, const char *callback) { handler("_IniPrices", itemsid, obj, callback, 0); }
