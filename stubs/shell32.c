/* Stand-in for the Windows shell (shell32.dll), which Linux lacks: only the two calls that
   MyCustomWinformControl imports, built as libshell32.so beside BraviVel.dll. Mono hands the
   strings over as UTF-8. */
#define _GNU_SOURCE
#include <iconv.h>
#include <spawn.h>
#include <string.h>
#include <wordexp.h>

extern char **environ;
int GdipCreateBitmapFromFile(const unsigned short *filename, void **bitmap);

/* Hands out the file's image as the large icon: under Mono an HICON is a libgdiplus bitmap. */
int ExtractIconEx(const char *file, int index, void **large, void **small, int count)
{
    unsigned short path[4096] = { 0 };
    char *in = (char *)file, *out = (char *)path;
    size_t inleft = file ? strlen(file) : 0, outleft = sizeof path - 2;
    void *bitmap = NULL;
    iconv_t cd;
    int converted;

    if (inleft == 0 || index != 0 || count < 1)
        return 0;
    cd = iconv_open("UTF-16LE", "UTF-8");
    converted = iconv(cd, &in, &inleft, &out, &outleft) != (size_t)-1;
    iconv_close(cd);
    if (!converted || GdipCreateBitmapFromFile(path, &bitmap) != 0)
        return 0;
    *large = bitmap;
    return 1;
}

/* Starts file with params as its arguments, in dir where given, without waiting. Like Windows
   it returns more than 32 when the program started and 32 or less when it did not. */
int ShellExecute(void *hwnd, const char *operation, const char *file, const char *params,
                 const char *dir, int show)
{
    posix_spawn_file_actions_t actions;
    wordexp_t words;
    pid_t pid;
    int failed;

    words.we_offs = 1;
    if (file == NULL || *file == '\0' ||
        wordexp(params ? params : "", &words, WRDE_NOCMD | WRDE_DOOFFS) != 0)
        return 2;
    words.we_wordv[0] = (char *)file;
    posix_spawn_file_actions_init(&actions);
    if (dir != NULL && *dir != '\0')
        posix_spawn_file_actions_addchdir_np(&actions, dir);
    failed = posix_spawnp(&pid, file, &actions, NULL, words.we_wordv, environ);
    posix_spawn_file_actions_destroy(&actions);
    wordfree(&words);
    return failed ? 2 : 33;
}
