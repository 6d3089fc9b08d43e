// Starts the replacement warehouse web service: mono WarehouseServer.exe [port] [data file].
using System;
using System.IO;
using System.Threading;

namespace WarehouseServer
{
    public static class Program
    {
        public const int DefaultPort = 8099;

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var data = args.Length > 1 ? args[1] : Path.Combine(folder, "warehouse.xml");
            var host = new SoapHost(new WarehouseService(WarehouseData.Load(data)), port,
                Path.Combine(Path.GetDirectoryName(Path.GetFullPath(data)), "updates"));
            host.Start();
            Console.WriteLine("Warehouse service listening on {0}", host.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
