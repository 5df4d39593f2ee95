/* Stand-in for Windows' User32.dll, for Mono on Linux: only the two functions that src/MouseGesture.cs calls.
   Under X the pointer already keeps going to the window that a button was pressed in,
   so recording which window holds the mouse capture is all the capture needs here. */
#include <stdint.h>

static intptr_t capture;

/* 捕捉するウィンドウを記録し、それまでのウィンドウを返す(なければ 0) */
intptr_t SetCapture(intptr_t hwnd)
{
	intptr_t previous = capture;
	capture = hwnd;
	return previous;
}

int ReleaseCapture(void)
{
	capture = 0;
	return 1;
}
