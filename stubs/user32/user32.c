/* Stand-in for the Windows desktop shell that MainForm reaches through user32.dll.
 * There is no Progman desktop window here: FindWindow and GetWindow find no handle, SetParent
 * leaves the form a top-level window, and there are no extended window styles to read or set. */
typedef void *HWND;

HWND FindWindow(const char *className, const char *windowName) { return 0; }

HWND GetWindow(HWND hWnd, int cmd) { return 0; }

HWND SetParent(HWND child, HWND newParent) { return 0; }

int GetWindowLong(HWND hWnd, int index) { return 0; }

int SetWindowLong(HWND hWnd, int index, int value) { return 0; }
