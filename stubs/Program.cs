// Stand-ins for what is outside the program, started by the README's start command:
//   Stubs.exe unit <pty of the unit's end>          the unit on the serial line (C_Unit)
//   Stubs.exe web <port> <version list file>       the vendor's web server (C_Web_Server)
using System;
using System.Threading;

namespace Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "unit")
            {
                new C_Unit(args[1]).Start();
            }
            else if (args.Length == 3 && args[0] == "web")
            {
                new C_Web_Server(Convert.ToInt32(args[1]), args[2]).Start();
            }
            else
            {
                Console.Error.WriteLine("usage: Stubs.exe unit <pty> | web <port> <version list>");
                return 2;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
