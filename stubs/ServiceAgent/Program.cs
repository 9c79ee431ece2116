// Stand-in for the product's ServiceAgent.exe, which the installer's main window starts with "/install" when
// the setup wizard has finished. It installs nothing: it records that it was started, when and with which
// arguments, in ServiceAgent.log beside itself.
using System;
using System.IO;

internal static class Program
{
    private static void Main(string[] args)
    {
        string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceAgent.log");
        File.AppendAllText(log, DateTime.Now.ToString("s") + " started " + string.Join(" ", args) + Environment.NewLine);
    }
}
