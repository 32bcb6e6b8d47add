// Stand-in for a flow-meter device: runs one simulated device (cerberus, rt50, fip or mx9000) on
// standard input and output, which socat joins to a COMn pseudo-terminal.
using System;

namespace DrasaNex.Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1 || Array.IndexOf(SimDevice.Families, args[0]) < 0)
            {
                Console.Error.WriteLine("usage: Device.exe cerberus|rt50|fip|mx9000");
                return 2;
            }
            new SimDevice(args[0]).Run(Console.OpenStandardInput(), Console.OpenStandardOutput());
            return 0;
        }
    }
}
