/* Stand-in for the two user32.dll functions the recorder calls (SetWinEventHook and
   UnhookWinEvent), built by scripts/setup.sh for the 32-bit Mono, which maps user32.dll to it.
   RaiseWinEvent plays Windows' part: it calls every hook whose range holds the event. */
#include <stddef.h>

typedef void (__attribute__((stdcall)) *WINEVENTPROC)(void *hook, unsigned event, void *hwnd,
    long id_object, long id_child, unsigned event_thread, unsigned event_time);

#define MAX_HOOKS 16
static struct { unsigned min, max; WINEVENTPROC proc; } hooks[MAX_HOOKS];

void *__attribute__((stdcall)) SetWinEventHook(unsigned event_min, unsigned event_max, void *module,
    WINEVENTPROC proc, unsigned process_id, unsigned thread_id, unsigned flags)
{
    for (size_t index = 0; index < MAX_HOOKS; index++) {
        if (hooks[index].proc == NULL) {
            hooks[index].min = event_min;
            hooks[index].max = event_max;
            hooks[index].proc = proc;
            return (void *)(index + 1);
        }
    }
    return NULL;
}

int __attribute__((stdcall)) UnhookWinEvent(void *hook)
{
    size_t index = (size_t)hook - 1;
    if (index >= MAX_HOOKS || hooks[index].proc == NULL)
        return 0;
    hooks[index].proc = NULL;
    return 1;
}

void RaiseWinEvent(unsigned event, void *hwnd)
{
    for (size_t index = 0; index < MAX_HOOKS; index++) {
        if (hooks[index].proc != NULL && hooks[index].min <= event && event <= hooks[index].max)
            hooks[index].proc((void *)(index + 1), event, hwnd, 0, 0, 0, 0);
    }
}
