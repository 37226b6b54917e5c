/* A stand-in for User32.dll on Linux: only the two calls MyMessage makes.
   A top-level window is a file named by its exact title in $TMPDIR/user32-windows (else
   /tmp/user32-windows); WM_COPYDATA appends the data it carries to that file. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WM_COPYDATA 0x4A

typedef struct
{
    intptr_t dwData;
    int cbData;
    const char *lpData;
} COPYDATASTRUCT;

static char *titles[256];

static void window_path(const char *title, char *path, size_t size)
{
    const char *tmp = getenv("TMPDIR");
    snprintf(path, size, "%s/user32-windows/%s", tmp && *tmp ? tmp : "/tmp", title);
}

/* The class is ignored; the handle is one plus the title's slot, and zero when no window has that title. */
intptr_t FindWindow(const char *lpClassName, const char *lpWindowName)
{
    char path[4096];
    int i;
    (void)lpClassName;
    if (lpWindowName == NULL)
        return 0;
    window_path(lpWindowName, path, sizeof path);
    if (access(path, F_OK) != 0)
        return 0;
    for (i = 0; i < 256 && titles[i] != NULL && strcmp(titles[i], lpWindowName) != 0; i++)
        ;
    if (i == 256)
        return 0;
    if (titles[i] == NULL)
        titles[i] = strdup(lpWindowName);
    return i + 1;
}

/* Only WM_COPYDATA is handled: its cbData bytes at lpData are appended to the window's file. */
int SendMessage(intptr_t hWnd, int Msg, int wParam, COPYDATASTRUCT *lParam)
{
    char path[4096];
    FILE *f;
    (void)wParam;
    if (Msg != WM_COPYDATA || hWnd < 1 || hWnd > 256 || titles[hWnd - 1] == NULL)
        return 0;
    window_path(titles[hWnd - 1], path, sizeof path);
    if ((f = fopen(path, "ab")) == NULL)
        return 0;
    fwrite(lParam->lpData, 1, (size_t)lParam->cbData, f);
    fclose(f);
    return 1;
}
