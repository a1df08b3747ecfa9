/* Stand-in for coredll.dll of Windows CE, built as libcoredll.so beside the .exe. There is no CE
   taskbar here: FindWindow finds none, and ShowWindow and EnableWindow write on standard error
   what they were asked to do. */
#include <stdio.h>

int FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return 0;
}

int ShowWindow(int hwnd, int nCmdShow)
{
    fprintf(stderr, "coredll: taskbar %s\n", nCmdShow ? "shown" : "hidden");
    return 0;
}

int EnableWindow(int hwnd, int enabled)
{
    fprintf(stderr, "coredll: taskbar %s\n", enabled ? "enabled" : "disabled");
    return 0;
}
