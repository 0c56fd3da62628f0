/* Stand-in for kernel32.dll, which has no Linux build: GetConsoleWindow, which wol calls for
   -minimized. There is no console window; a non-null handle stands for it. */
void *GetConsoleWindow(void)
{
    return (void *)1;
}
