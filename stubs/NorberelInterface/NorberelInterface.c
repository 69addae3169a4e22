/*
 * Stand-in for NorberelInterface.dll, the native driver of the video otoscope's hand button
 * (called by 011_ZALNEROVONorberelButtonInterface/src/NorberelButtonInterface.cs through DllImport).
 * Built to a shared library by NorberelInterface.targets. The device is always there: Open
 * succeeds, Close succeeds on an open device and fails on a closed one, and reading a closed
 * device gives "not pressed". The button is up until something presses it with SetStandInButtonPressed
 * (an export of this stand-in only, for tests). The C# side marshals bool as a 4-byte BOOL (int).
 */
#include <stdlib.h>

typedef struct {
    int open;
} norberel_device;

static volatile int button_pressed = 0;

void *CreateNorberelClass(void)
{
    return calloc(1, sizeof(norberel_device));
}

void DisposeNorberelClass(void *handle)
{
    free(handle);
}

int Open(void *handle)
{
    if (handle == NULL)
        return 0;
    ((norberel_device *)handle)->open = 1;
    return 1;
}

int Close(void *handle)
{
    if (handle == NULL || !((norberel_device *)handle)->open)
        return 0;
    ((norberel_device *)handle)->open = 0;
    return 1;
}

int IsButtonPressed(void *handle)
{
    if (handle == NULL || !((norberel_device *)handle)->open)
        return 0;
    return button_pressed;
}

void SetStandInButtonPressed(int pressed)
{
    button_pressed = pressed != 0;
}
