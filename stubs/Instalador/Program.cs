// Stand-in for the installers in the driver package (each component's and PJeOffice.exe): the
// real ones can't be had. It appends its own file name to instalados.log in its own folder,
// waits about two seconds, and exits.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Instalador
{
    static class Program
    {
        static void Main()
        {
            string exe = Assembly.GetEntryAssembly().Location;
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "instalados.log"), Path.GetFileName(exe) + Environment.NewLine);
            Thread.Sleep(2000);
        }
    }
}
