/*
 * Stand-in for the Windows kernel32 event calls that the driver imports from "kernel32.dll"
 * (CreateEvent, SetEvent, ResetEvent, CloseHandle, WaitForSingleObject), and through which the
 * simulated camera (stubs/uEye) signals its frame events. Built with gcc into libuEyeKernel32.so;
 * Mono maps kernel32.dll to it by a <dllmap> in the driver assembly's .config.
 *
 * Events are pthread condition variables. A named event is shared: CreateEvent with a name that
 * exists returns a new handle to the same event. Handles are small numbers (multiples of 4), as
 * the driver passes them to the camera as 32-bit ints. An auto-reset event is cleared by the wait
 * that it ends; a wait returns WAIT_OBJECT_0 when the event is set, WAIT_TIMEOUT after the
 * timeout (milliseconds, 0xFFFFFFFF = no timeout), WAIT_FAILED for an unknown handle.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_HANDLES   1024
#define WAIT_OBJECT_0 0x00000000u
#define WAIT_TIMEOUT  0x00000102u
#define WAIT_FAILED   0xFFFFFFFFu
#define INFINITE      0xFFFFFFFFu

typedef struct event
{
    char *name;             /* NULL for an unnamed event */
    int manual_reset;
    int signaled;
    int references;         /* handles open on it */
    pthread_cond_t changed;
} event_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static event_t *handles[MAX_HANDLES];

/* Called with lock held; NULL for a handle that is not open. */
static event_t *lookup(void *handle)
{
    uintptr_t value = (uintptr_t)handle;
    if (value == 0 || value % 4 != 0 || value / 4 > MAX_HANDLES)
        return NULL;
    return handles[value / 4 - 1];
}

void *CreateEvent(void *attributes, int manual_reset, int initial_state, const char *name)
{
    event_t *event = NULL;
    int slot, i;
    (void)attributes;

    pthread_mutex_lock(&lock);
    for (slot = 0; slot < MAX_HANDLES && handles[slot] != NULL; slot++)
        ;
    if (slot == MAX_HANDLES)
    {
        pthread_mutex_unlock(&lock);
        return NULL;
    }
    for (i = 0; name != NULL && i < MAX_HANDLES && event == NULL; i++)
        if (handles[i] != NULL && handles[i]->name != NULL && strcmp(handles[i]->name, name) == 0)
            event = handles[i];
    if (event == NULL)
    {
        event = calloc(1, sizeof(event_t));
        if (event == NULL || (name != NULL && (event->name = strdup(name)) == NULL))
        {
            free(event);
            pthread_mutex_unlock(&lock);
            return NULL;
        }
        event->manual_reset = manual_reset;
        event->signaled = initial_state;
        pthread_cond_init(&event->changed, NULL);
    }
    event->references++;
    handles[slot] = event;
    pthread_mutex_unlock(&lock);
    return (void *)(uintptr_t)((slot + 1) * 4);
}

void *CreateEventA(void *attributes, int manual_reset, int initial_state, const char *name)
{
    return CreateEvent(attributes, manual_reset, initial_state, name);
}

int SetEvent(void *handle)
{
    event_t *event;
    pthread_mutex_lock(&lock);
    event = lookup(handle);
    if (event != NULL)
    {
        event->signaled = 1;
        pthread_cond_broadcast(&event->changed);
    }
    pthread_mutex_unlock(&lock);
    return event != NULL;
}

int ResetEvent(void *handle)
{
    event_t *event;
    pthread_mutex_lock(&lock);
    event = lookup(handle);
    if (event != NULL)
        event->signaled = 0;
    pthread_mutex_unlock(&lock);
    return event != NULL;
}

int CloseHandle(void *handle)
{
    event_t *event;
    pthread_mutex_lock(&lock);
    event = lookup(handle);
    if (event != NULL)
    {
        handles[(uintptr_t)handle / 4 - 1] = NULL;
        if (--event->references == 0)
        {
            pthread_cond_destroy(&event->changed);
            free(event->name);
            free(event);
        }
    }
    pthread_mutex_unlock(&lock);
    return event != NULL;
}

uint32_t WaitForSingleObject(void *handle, uint32_t milliseconds)
{
    struct timespec deadline;
    uint32_t result = WAIT_OBJECT_0;
    event_t *event;

    clock_gettime(CLOCK_REALTIME, &deadline);
    deadline.tv_sec += milliseconds / 1000;
    deadline.tv_nsec += (long)(milliseconds % 1000) * 1000000L;
    if (deadline.tv_nsec >= 1000000000L)
    {
        deadline.tv_sec++;
        deadline.tv_nsec -= 1000000000L;
    }

    pthread_mutex_lock(&lock);
    event = lookup(handle);
    if (event == NULL)
        result = WAIT_FAILED;
    else
    {
        event->references++;    /* kept while waiting, even if the handle is closed */
        while (!event->signaled && result == WAIT_OBJECT_0)
        {
            if (milliseconds == 0)
                result = WAIT_TIMEOUT;
            else if (milliseconds == INFINITE)
                pthread_cond_wait(&event->changed, &lock);
            else if (pthread_cond_timedwait(&event->changed, &lock, &deadline) == ETIMEDOUT && !event->signaled)
                result = WAIT_TIMEOUT;
        }
        if (result == WAIT_OBJECT_0 && !event->manual_reset)
            event->signaled = 0;
        if (--event->references == 0)
        {
            pthread_cond_destroy(&event->changed);
            free(event->name);
            free(event);
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}
