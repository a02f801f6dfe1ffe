/*
 * Stand-in for the parts of Windows' user32.dll that IpPbxMPC calls, built into libuser32.so
 * beside IpPbxMPC.exe: Winamp's window (FindWindowW, SendMessageW) and the media Play/Pause key
 * (keybd_event), both acting on one player that starts playing and prints one line for each
 * change. With the environment variable USER32_PLAYER set to "off" no player runs: there is no
 * Winamp window and the media key changes nothing.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

enum { STOPPED = 0, PLAYING = 1, PAUSED = 3 };
static int state = PLAYING;
static const char *names[] = { "stopped", "playing", "", "paused" };

static int running(void)
{
    const char *player = getenv("USER32_PLAYER");
    return player == NULL || strcmp(player, "off") != 0;
}

static void set_state(int new_state, const char *by)
{
    if (new_state == state)
        return;
    state = new_state;
    printf("user32 stand-in: player %s (%s)\n", names[state], by);
    fflush(stdout);
}

/* The window class arrives as UTF-16; only Winamp's "Winamp v1.x" has a window. */
void *FindWindowW(const uint16_t *class_name, const uint16_t *window_name)
{
    const char *winamp = "Winamp v1.x";
    size_t i;
    (void)window_name;
    if (class_name == NULL || !running())
        return NULL;
    for (i = 0; winamp[i] != '\0'; i++)
        if (class_name[i] != (uint16_t)winamp[i])
            return NULL;
    return class_name[i] == 0 ? (void *)&state : NULL;
}

/* WM_USER with 104 asks the state; WM_COMMAND 40045 plays, 40046 pauses or resumes a pause. */
intptr_t SendMessageW(void *window, unsigned int msg, uintptr_t wparam, intptr_t lparam)
{
    if (window != (void *)&state || !running())
        return 0;
    if (msg == 0x400 && lparam == 104)
        return state;
    if (msg == 0x111 && wparam == 40045)
        set_state(PLAYING, "Winamp play");
    else if (msg == 0x111 && wparam == 40046 && state != STOPPED)
        set_state(state == PLAYING ? PAUSED : PLAYING, "Winamp pause");
    return 0;
}

/* VK_MEDIA_PLAY_PAUSE toggles between playing and paused when the key goes down. */
void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, uintptr_t extra)
{
    (void)scan;
    (void)extra;
    if (vk == 0xB3 && (flags & 2) == 0 && running())
        set_state(state == PLAYING ? PAUSED : PLAYING, "media key");
}
