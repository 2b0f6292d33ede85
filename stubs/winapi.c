/*
 * Stand-in for the Windows API that ExamLockForm calls (user32.dll and kernel32.dll), for
 * machines without Windows. It is not Windows' keyboard hook: it keeps the callback that
 * SetWindowsHookEx is given, and HookKeyDown hands a key to it as a low-level keyboard hook
 * would, so that a key can be pressed from a test. The other functions answer as Windows
 * does when all goes well. Built with gcc into the client's output folder as libwinapi.so;
 * RalsaTra/App.config maps user32.dll and kernel32.dll to it.
 */
#include <stdint.h>

typedef intptr_t (*HOOKPROC)(int nCode, intptr_t wParam, intptr_t lParam);

/* what a low-level keyboard hook gets in lParam */
typedef struct
{
    uint32_t vkCode;
    uint32_t scanCode;
    uint32_t flags;
    uint32_t time;
    uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

#define HC_ACTION 0
#define WM_KEYDOWN 0x0100

static HOOKPROC hookproc;
static int module;

void *SetWindowsHookEx(int idHook, HOOKPROC callback, void *hMod, uint32_t dwThreadId)
{
    hookproc = callback;
    return &hookproc;
}

int UnhookWindowsHookEx(void *hook)
{
    hookproc = 0;
    return 1;
}

/* no other hook follows: the key goes on to the window */
intptr_t CallNextHookEx(void *hook, int nCode, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

void *GetModuleHandle(const char *name)
{
    return &module;
}

/* presses the key vk: returns the hook's answer (non-zero: the key is swallowed) */
intptr_t HookKeyDown(uint32_t vk)
{
    KBDLLHOOKSTRUCT info = { vk, 0, 0, 0, 0 };
    if (!hookproc)
        return 0;
    return hookproc(HC_ACTION, WM_KEYDOWN, (intptr_t)&info);
}
