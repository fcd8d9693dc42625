/* A sample control-panel applet module for the stand-in Windows host (libwin32.so),
   used when the program runs under Mono on Linux. It holds two applets. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

enum { CPL_INIT = 1, CPL_GETCOUNT, CPL_INQUIRE, CPL_SELECT, CPL_DBLCLK, CPL_STOP, CPL_EXIT, CPL_NEWINQUIRE };

typedef struct { int idIcon, idName, idInfo; intptr_t lData; } CPLINFO;

typedef struct {
    uint32_t dwSize, dwFlags, dwHelpContext;
    intptr_t lData;
    void *hIcon;
    char szName[32], szInfo[64], szHelpFile[128];
} NEWCPLINFO;

static const struct { const char *name, *info; } applets[] = {
    { "Keyboard", "Changes the keyboard repeat rate" },
    { "Sounds", "Chooses the sounds of system events" },
};

#define APPLET_COUNT ((intptr_t)(sizeof applets / sizeof *applets))

int CPlApplet(void *hwndCpl, unsigned int msg, intptr_t lParam1, intptr_t lParam2)
{
    int known = lParam1 >= 0 && lParam1 < APPLET_COUNT;

    switch (msg) {
    case CPL_INIT:
        return 1;
    case CPL_GETCOUNT:
        return (int)APPLET_COUNT;
    case CPL_INQUIRE: /* dynamic resources: names and data come with CPL_NEWINQUIRE */
        if (known && lParam2)
            *(CPLINFO *)lParam2 = (CPLINFO){ 0, 0, 0, 0 };
        return 0;
    case CPL_NEWINQUIRE:
        if (known && lParam2) {
            NEWCPLINFO *info = (NEWCPLINFO *)lParam2;
            memset(info, 0, sizeof *info);
            info->dwSize = sizeof *info;
            info->lData = lParam1 + 1;
            snprintf(info->szName, sizeof info->szName, "%s", applets[lParam1].name);
            snprintf(info->szInfo, sizeof info->szInfo, "%s", applets[lParam1].info);
        }
        return 0;
    case CPL_DBLCLK:
    case CPL_STOP: /* lParam2 is the lData given with CPL_NEWINQUIRE */
        if (known) {
            printf("Applet %s: %s (data %ld)\n", msg == CPL_DBLCLK ? "opened" : "stopped",
                   applets[lParam1].name, (long)lParam2);
            fflush(stdout);
        }
        return 0;
    default: /* CPL_SELECT, CPL_EXIT and anything else */
        return 0;
    }
}
