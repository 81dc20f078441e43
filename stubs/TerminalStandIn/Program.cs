// Stand-in for a terminal (a device), for runs and tests on this machine: not the terminal's firmware.
using System;
using System.IO;
using System.Threading;

namespace TerminalStandIn
{
    static class Program
    {
        /// <summary>
        /// TerminalStandIn folder [modbusPort=1502] [discoveryPort=52428]: отвечает на 127.0.0.1 до остановки (Ctrl+C)
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: TerminalStandIn <folder> [modbusPort=1502] [discoveryPort=52428]");
                return;
            }
            var terminal = new Terminal(args[0], args.Length > 1 ? int.Parse(args[1]) : 1502, args.Length > 2 ? int.Parse(args[2]) : 0xcccc) { SchemeType = 1 }; // РПА
            string setup = Path.Combine(args[0], terminal.SetupFileName);
            if (!File.Exists(setup))
            {
                // Настройки по умолчанию: тип терминала и схемы, остальное программа заполнит сама
                Directory.CreateDirectory(args[0]);
                File.WriteAllText(setup, $"[Config]\r\nVersion=\"1.32.0\"\r\nTerminalType={terminal.TerminalType}\r\nSchemeType={terminal.SchemeType}\r\n");
            }
            terminal.Start();
            terminal.PrepareMonitoring();
            Console.WriteLine($"Terminal stand-in {terminal.SerialNumber}: Modbus TCP 127.0.0.1:{terminal.ModbusPort}, folder {args[0]}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
