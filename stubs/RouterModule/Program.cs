// Stand-in for the radio router module and its GSM modem: runs RouterModule on 127.0.0.1.
using System;
using System.Threading;

namespace RouterModuleStub
{
    static class Program
    {
        /// <summary>
        /// RouterModule.exe PORT [FIRMWARE_VERSION]; runs until the process is ended.
        /// </summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5050;
            byte version = args.Length > 1 ? byte.Parse(args[1]) : (byte)16;
            RouterModule module = new RouterModule(version);
            module.Start(port);
            Console.WriteLine("Router module stand-in, firmware version {0}, on 127.0.0.1:{1}", version, module.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
