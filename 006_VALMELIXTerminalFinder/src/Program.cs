using System.Net;
using System.Threading;

namespace VALMELIX.TerminalFinder
{
    static class Program
    {
        /// <summary>
        /// Служба поиска терминалов на порту 8888 до остановки (Ctrl+C).
        /// Аргумент: адрес рассылки поиска (по умолчанию 255.255.255.255; 127.0.0.1 - только эта машина)
        /// </summary>
        static void Main(string[] args)
        {
            var server = new TFServer(8888) { BroadcastAddress = args.Length > 0 ? IPAddress.Parse(args[0]) : IPAddress.Broadcast };
            server.Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
