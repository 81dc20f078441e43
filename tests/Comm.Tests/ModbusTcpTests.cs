using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using APS.Modbus;
using TerminalStandIn;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// ModbusClientTcp (005) against the terminal stand-in on 127.0.0.1
    /// </summary>
    [Collection("Terminal")]
    public class ModbusTcpTests : IDisposable
    {
        private readonly string mFolder = Directory.CreateTempSubdirectory("terminal").FullName;
        private readonly Terminal mTerminal;
        private readonly ModbusClientTcp mClient;

        public ModbusTcpTests()
        {
            Directory.CreateDirectory(Path.Combine(mFolder, "test_osc"));
            mTerminal = new Terminal(mFolder, 0, 0);
            mTerminal.Start();
            mClient = new ModbusClientTcp("127.0.0.1", mTerminal.ModbusPort);
            mClient.Connect();
        }

        public void Dispose()
        {
            mClient.Disconnect();
            mTerminal.Stop();
            Directory.Delete(mFolder, true);
        }

        [Fact]
        public void WrittenRegistersAreReadBack()
        {
            mClient.WriteMultipleRegisters(84, 1, 0x8000, 0xFFFF);
            Assert.Equal(new[] { 1, 0x8000, 0xFFFF }, mClient.ReadHoldingRegisters(84, 3));
        }

        [Fact(Timeout = 30000)] // the client retries a busy open until cancelled
        public async Task UploadedFileIsListedAndDownloadedBack()
        {
            var data = new byte[3000]; // три блока по 1024 байта
            new Random(1).NextBytes(data);
            await mClient.UploadFileAsync("test_osc/осц.dat", new MemoryStream(data));

            var list = new List<FsProps>();
            await mClient.GetDirContentAsync("test_osc", list);
            FsProps item = Assert.Single(list);
            Assert.Equal("осц.dat", item.Name);
            Assert.Equal(3000u, item.Size);
            Assert.True(item.IsFile);

            var back = new MemoryStream();
            await mClient.DownloadFileAsync("test_osc/осц.dat", back);
            Assert.Equal(data, back.ToArray());
        }

        [Fact(Timeout = 30000)]
        public async Task UploadGoesOnWhenTheTerminalClosesTheFile()
        {
            var data = new byte[3000];
            new Random(2).NextBytes(data);
            int blocks = 0;
            await mClient.UploadFileAsync("test_osc/a.bin", new MemoryStream(data), null, () =>
            {
                if (++blocks == 1) mTerminal.CloseOpenFile();
            });
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(mFolder, "test_osc", "a.bin")));
        }

        [Fact(Timeout = 30000)]
        public async Task MissingFileIsReported()
        {
            var ex = await Assert.ThrowsAsync<ModbusClientException>(() => mClient.DownloadFileAsync("test_osc/нет.dat", new MemoryStream()));
            Assert.Equal(FsResult.FILE_NOT_EXIST, ex.Result);
        }

        [Fact]
        public void LateReplyIsNotTakenForTheNextRequest()
        {
            mClient.WriteMultipleRegisters(84, 1, 2, 3);
            mClient.WriteMultipleRegisters(100, 7, 8);
            mTerminal.NextReplyDelay = 6000; // дольше 5 с ожидания ответа клиентом
            Assert.ThrowsAny<Exception>(() => mClient.ReadHoldingRegisters(84, 3));
            Assert.Equal(new[] { 7, 8 }, mClient.ReadHoldingRegisters(100, 2));
        }

        [Fact]
        public async Task MissingDirectoryIsReported()
        {
            var ex = await Assert.ThrowsAsync<ModbusClientException>(() => mClient.GetDirContentAsync("nodir", new List<FsProps>()));
            Assert.Equal(FsResult.DIR_NOT_EXIST, ex.Result);
        }

        [Fact]
        public void FloatSurvivesTheRegisterPair()
        {
            int[] registers = ModbusClient.ConvertFloatToRegisters(-1.5f);
            mClient.WriteMultipleRegisters(100, registers);
            int[] back = mClient.ReadHoldingRegisters(100, 2);
            Assert.Equal(new[] { 0, 0xBFC0 }, back);
            Assert.Equal(-1.5f, ModbusClient.ConvertRegistersToFloat(back[0], back[1]));
        }

        [Fact]
        public void RefusedRequestsRaiseModbusErrors()
        {
            // ответ терминала с кодом ошибки
            var address = Assert.Throws<ModbusClientException>(() => mClient.ReadHoldingRegisters(0xFFFF, 2));
            Assert.Equal("Illegal data address.", address.Message);
            Assert.Throws<IllegalModbusFunctionException>(() => mClient.ReadCoils(0, 1));

            // запрос вне пределов одного обращения не отправляется
            Assert.Throws<ModbusClientException>(() => mClient.ReadHoldingRegisters(0, ModbusClient.MaxReadRegQuantity + 1));
            Assert.Equal(new[] { 0 }, mClient.ReadHoldingRegisters(0, 1));
        }
    }
}
