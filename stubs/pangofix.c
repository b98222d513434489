/*
 * Preloaded beside LanraFen under Mono (LD_PRELOAD): lets libgdiplus use the fonts of a
 * PrivateFontCollection (FontInstaller's font). libgdiplus built with Pango hands each private
 * collection's fontconfig set to a Pango font map before any font is added, and that map keeps the
 * empty list it read first, so every measure of such a font fails with FontFamilyNotFound. After a
 * font is added to a set, the map that reads that set is told that it changed.
 */
#define _GNU_SOURCE
#include <dlfcn.h>

typedef struct _FcConfig FcConfig;
typedef struct _PangoFcFontMap PangoFcFontMap;
typedef int FcBool;
typedef unsigned char FcChar8;

static PangoFcFontMap *maps[64];
static FcConfig *configs[64];
static int count;

void pango_fc_font_map_set_config(PangoFcFontMap *map, FcConfig *config)
{
    static void (*real)(PangoFcFontMap *, FcConfig *);
    if (!real) real = (void (*)(PangoFcFontMap *, FcConfig *))dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
    if (count < 64) {
        maps[count] = map;
        configs[count++] = config;
    }
    real(map, config);
}

FcBool FcConfigAppFontAddFile(FcConfig *config, const FcChar8 *file)
{
    static FcBool (*real)(FcConfig *, const FcChar8 *);
    void (*changed)(PangoFcFontMap *) = (void (*)(PangoFcFontMap *))dlsym(RTLD_DEFAULT, "pango_fc_font_map_config_changed");
    FcBool result;
    int i;

    if (!real) real = (FcBool (*)(FcConfig *, const FcChar8 *))dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
    result = real(config, file);
    for (i = 0; i < count; i++)
        if (configs[i] == config && changed) changed(maps[i]);
    return result;
}
