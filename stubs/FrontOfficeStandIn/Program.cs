// Stand-in for the FrontOffice server's DAPI (SOAP API): the console program. It serves the data
// file at the URL until it is killed.
//   mono FrontOfficeStandIn.exe <data file> <url> [<log file>]
// The log file defaults to frontoffice-standin.log in the temp folder.
using System;
using System.IO;
using System.Threading;

namespace FrontOfficeStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || args.Length > 3)
            {
                Console.Error.WriteLine("usage: FrontOfficeStandIn.exe <data file> <url> [<log file>]");
                return 2;
            }

            string logFilePath = args.Length == 3 ? args[2] : Path.Combine(Path.GetTempPath(), "frontoffice-standin.log");
            using (DapiStandIn.Start(args[0], args[1], logFilePath))
            {
                Console.WriteLine("FrontOffice DAPI stand-in serving {0} at {1}, log {2}", args[0], args[1], logFilePath);
                Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }
    }
}
