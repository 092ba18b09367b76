/* Stand-in for Windows' user32.dll under Mono: only what Program.cs calls. */
int SetProcessDPIAware(void)
{
    return 1;
}
