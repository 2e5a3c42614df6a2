/* Stand-in for gdi32's BitBlt, which Mono (libgdiplus) does not have.
 * Under Mono, Graphics.GetHdc() hands out libgdiplus' Graphics object, whose second field is
 * its cairo context. The source context's surface is painted onto the destination context. */
#include <cairo.h>

struct GdipGraphicsHead {
    int backend;
    cairo_t *ct;
};

long BitBlt(void *hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
            void *hdcSrc, int nXSrc, int nYSrc, int dwRop)
{
    cairo_t *dest = ((struct GdipGraphicsHead *)hdcDest)->ct;
    cairo_surface_t *source = cairo_get_target(((struct GdipGraphicsHead *)hdcSrc)->ct);

    (void)dwRop; /* the program only copies (SRCCOPY) */
    cairo_surface_flush(source);
    cairo_save(dest);
    cairo_set_operator(dest, CAIRO_OPERATOR_SOURCE);
    cairo_set_source_surface(dest, source, nXDest - nXSrc, nYDest - nYSrc);
    cairo_rectangle(dest, nXDest, nYDest, nWidth, nHeight);
    cairo_fill(dest);
    cairo_restore(dest);
    cairo_surface_flush(cairo_get_target(dest));
    return 1;
}
