/* Stand-in for the Windows user32.dll, which Linux lacks: only DestroyIcon, built as
   libuser32.so beside BraviVel.dll. Under Mono an HICON is a libgdiplus image. */
int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
    return icon != 0 && GdipDisposeImage(icon) == 0;
}
