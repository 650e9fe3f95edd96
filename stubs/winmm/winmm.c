/*
 * Stand-in for the Windows multimedia MIDI output API (winmm.dll) that MidiOutputDevice calls.
 * It is a MIDI device with one output, number 0, and no sound: each short message it is sent is
 * printed to standard error, e.g. "midiOutShortMsg 90 3C 7F", so a run shows what was played.
 * Built by gcc into libwinmm.so beside the assemblies; Mono resolves "winmm.dll" to it.
 */
#include <stdio.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5

static int device; /* the one output's handle points here */

int midiOutOpen(void **handle, unsigned int device_id, void *callback, void *instance, unsigned int flags)
{
    if (device_id != 0)
        return MMSYSERR_BADDEVICEID;
    *handle = &device;
    return MMSYSERR_NOERROR;
}

int midiOutShortMsg(void *handle, unsigned int message)
{
    unsigned int status = message & 0xFF;
    if (handle != &device)
        return MMSYSERR_INVALHANDLE;
    /* Program change (Cn) and channel pressure (Dn) carry one data byte, the others two. */
    if ((status & 0xE0) == 0xC0)
        fprintf(stderr, "midiOutShortMsg %02X %02X\n", status, (message >> 8) & 0x7F);
    else
        fprintf(stderr, "midiOutShortMsg %02X %02X %02X\n", status, (message >> 8) & 0x7F, (message >> 16) & 0x7F);
    return MMSYSERR_NOERROR;
}

int midiOutClose(void *handle)
{
    if (handle != &device)
        return MMSYSERR_INVALHANDLE;
    return MMSYSERR_NOERROR;
}
