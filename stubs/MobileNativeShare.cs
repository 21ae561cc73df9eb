// Stand-in for the native share sheet plug-in: prints the text the sheet would share.
using System;

public static class MobileNativeShare
{
    public static void ShareURL(string text, string subject) => Console.WriteLine("share sheet: " + text.Replace("\n", " | "));
}
