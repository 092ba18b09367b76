// Stand-in for the app's own installer that the release server hands out.
using System;

static class Setup
{
    static void Main()
    {
        Console.WriteLine("Installer started: " + Environment.GetCommandLineArgs()[0]);
    }
}
