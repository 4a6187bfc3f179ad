/* Stand-in for the Windows user32 calls the programs make (DllImport "user32.dll"); Mono finds
   it as libuser32.so next to each exe. There is no native window manager under Mono WinForms:
   no foreign window is focused, and list views keep their columns in order. */
#include <stdint.h>

#define LVM_GETCOLUMNORDERARRAY 0x103B

int32_t SetFocus(int32_t hwnd) { return hwnd; }

int32_t SetForegroundWindow(int32_t hwnd) { return hwnd != 0; }

/* LVM_GETCOLUMNORDERARRAY: wParam columns, lParam an int buffer that gets the display order. */
intptr_t SendMessage(intptr_t hwnd, int32_t msg, intptr_t wParam, intptr_t lParam)
{
    if (msg != LVM_GETCOLUMNORDERARRAY || lParam == 0)
        return 0;
    int32_t *order = (int32_t *)lParam;
    for (intptr_t i = 0; i < wParam; i++)
        order[i] = (int32_t)i;
    return 1;
}
