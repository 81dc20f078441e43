using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace APS.Modbus
{
    public abstract class ModbusClient
    {
        static ModbusClient()
        {
            // .NET 10: кодовая страница 1251 (пути, имена файлов) доступна только через этот провайдер
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// 01: Write-охват регистров минимальный
        /// </summary>
        public const int MinWriteRegQuantity = 1;
        /// <summary>
        /// 7B: Write-охват регистров максимальный
        /// </summary>
        public const int MaxWriteRegQuantity = 123;
        /// <summary>
        /// 01: Read-охват регистров минимальный
        /// </summary>
        public const int MinReadRegQuantity = 1;
        /// <summary>
        /// 7D: Read-охват регистров максимальный
        /// </summary>
        public const int MaxReadRegQuantity = 125;
        /// <summary>
        /// 01: Write-охват битов минимальный
        /// </summary>
        public const int MinWriteBitQuantity = 1;
        /// <summary>
        /// 7B0: Write-охват битов максимальный
        /// </summary>
        public const int MaxWriteBitQuantity = 1968;
        /// <summary>
        /// 01: Read-охват битов минимальный
        /// </summary>
        public const int MinReadBitQuantity = 1;
        /// <summary>
        /// 7D0: Read-охват битов максимальный
        /// </summary>
        public const int MaxReadBitQuantity = 2000;

        /// <summary>
        /// Установление соединения
        /// </summary>
        public abstract void Connect();

        /// <summary>
        /// Разрыв соединения
        /// </summary>
        public abstract void Disconnect();

        /// <summary>
        /// Способ подключения
        /// </summary>
        public abstract string ConnectionWay { get; }

        private protected abstract byte[] PduExchange(byte[] pdu);

        protected internal abstract ushort MaxReadFileBlock { get; }

        /// <summary>
        /// Преобразование значения двух регистров в значение типа float
        /// </summary>
        /// <param name="regLow">младшее слово</param>
        /// <param name="regHigh">старшее слово</param>
        /// <returns></returns>
        public static float ConvertRegistersToFloat(int regLow, int regHigh)
        {
            byte[] highBytes = BitConverter.GetBytes(regHigh);
            byte[] lowBytes = BitConverter.GetBytes(regLow);
            byte[] bytes = new byte[] { lowBytes[0], lowBytes[1], highBytes[0], highBytes[1] };
            return BitConverter.ToSingle(bytes, 0);
        }

        /// <summary>
        /// Преобразование значения float в пару чисел int , представляющих регистры (байты сохраняются в Little Endian)
        /// </summary>
        /// <param name="value">значение float</param>
        /// <returns></returns>
        public static int[] ConvertFloatToRegisters(float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);

            var highBytes = new byte[2] { bytes[2], bytes[3] };
            var lowBytes = new byte[2] { bytes[0], bytes[1] };
            int regLow = BitConverter.ToInt16(lowBytes, 0);
            int regHigh = BitConverter.ToInt16(highBytes, 0);

            return new int[] { regLow, regHigh };
        }

        /// <summary>
        /// Устройство подключено
        /// </summary>
        public bool Connected { get; private protected set; }

        /// <summary>
        /// 01 (0x01) Read Coils
        /// Читает дискретные выходы из удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес первого дискретного входа для чтения
        /// </param>
        /// <param name="quantity">
        /// Количество дискретных входов для чтения
        /// </param>
        /// <returns>
        /// Массив bool, содержащий дискретные выходы
        /// </returns>
        public bool[] ReadCoils(int address, int quantity)
        {
            return ReadBits(address, quantity, FunctionCode.ReadCoils);
        }

        /// <summary>
        /// 02 (0x02) Read Discrete Inputs
        /// Чтение дискретных входов из удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес первого дискретного входа для чтения
        /// </param>
        /// <param name="quantity">
        /// Количество дискретных входов для чтения
        /// </param>
        /// <returns>
        /// Массив bool, содержащий дискретные выходы
        /// </returns>
        public bool[] ReadDiscreteInputs(int address, int quantity)
        {
            return ReadBits(address, quantity, FunctionCode.ReadDiscreteInputs);
        }

        /// <summary>
        /// 03 (0x03) Read Holding Registers
        /// Чтение регистров хранения из удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес регистра хранения для чтения
        /// </param>
        /// <param name="quantity">
        /// Количество регистров для чтения
        /// </param>
        /// <returns>
        /// Массив int, содержащий значения регистров
        /// </returns>
        public int[] ReadHoldingRegisters(int address, int quantity)
        {
            return ReadRegisters(address, quantity, FunctionCode.ReadHoldingRegisters);
        }

        /// <summary>
        /// 04 (0x04) Read Input Registers
        /// Чтение входных регистров из удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес регистра хранения для чтения
        /// </param>
        /// <param name="quantity">
        /// Количество регистров для чтения
        /// </param>
        /// <returns>
        /// Массив int, содержащий значения регистров
        /// </returns>
        public int[] ReadInputRegisters(int address, int quantity)
        {
            return ReadRegisters(address, quantity, FunctionCode.ReadInputRegisters);
        }

        /// <summary>
        /// 05 (0x05) Write Single Coil
        /// Запись одного дискретного входа удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес записываемого дискретного входа
        /// </param>
        /// <param name="value">
        /// Записываемое значение
        /// </param>
        public void WriteSingleCoil(int address, bool value)
        {
            FunctionCode functionCode = FunctionCode.WriteSingleCoil;
            byte[] pdu = new byte[]
            {
                (byte) functionCode,
                (byte) ((address >> 8) & 0xFF),
                (byte) (address & 0xFF),
                (byte) (value ? 0xFF : 0x00),
                0x00
            };

            byte[] responsePdu = PduExchange(pdu);
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    UshortBE(responsePdu, 1);
                    UshortBE(responsePdu, 3);
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }

        /// <summary>
        /// 06 (0x06) Write Single Register
        /// Запись одного регистра хранения удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес записываемого регистра
        /// </param>
        /// <param name="value">
        /// Записываемое значение
        /// </param>
        public void WriteSingleRegister(int address, int value)
        {
            FunctionCode functionCode = FunctionCode.WriteSingleRegister;
            byte[] pdu = new byte[]
            {
                (byte) functionCode,
                (byte) ((address >> 8) & 0xFF),
                (byte) (address & 0xFF),
                (byte) ((value >> 8) & 0xFF),
                (byte) (value & 0xFF)
            };

            byte[] responsePdu = PduExchange(pdu);
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    UshortBE(responsePdu, 1);
                    UshortBE(responsePdu, 3);
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }


        /// <summary>
        /// 15 (0x0F) Write Multiple Coils
        /// Запись нескольких дискретных входов удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес первого записываемого дискретного входа
        /// </param>
        /// <param name="values">
        /// Записываемые значения в массиве bool
        /// </param>
        public void WriteMultipleCoils(int address, bool[] values)
        {
            throw new NotImplementedException("WriteMultipleCoils is not implemented yet.");
        }

        /// <summary>
        /// 16 (0x10) WriteMultipleRegisters
        /// Запись нескольких регистров хранения удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес первого записываемого регистра
        /// </param>
        /// <param name="values">
        /// Записываемые значения регистров
        /// </param>
        public void WriteMultipleRegisters(int address, params int[] values)
        {
            FunctionCode functionCode = FunctionCode.WriteMultipleRegisters;
            if (values != null)
            {
                int minQ = MinWriteRegQuantity;
                int maxQ = MaxWriteRegQuantity;

                if (values.Length >= minQ && values.Length <= maxQ)
                {
                    // Запись запроса
                    var requestPdu = new List<byte>
                    {
                        (byte) functionCode,
                        (byte) ((address >> 8) & 0xFF),
                        (byte) (address & 0xFF),
                        (byte) ((values.Length >> 8) & 0xFF),
                        (byte) (values.Length & 0xFF),
                        (byte) ((values.Length * 2) & 0xFF) //count of bytes
                    };

                    for (int i = 0; i < values.Length; i++)
                    {
                        var valueBytes = new byte[2] {(byte) ((values[i] >> 8) & 0xFF), (byte) (values[i] & 0xFF)};
                        requestPdu.AddRange(valueBytes); //updating request registers in bytes
                    }

                    byte[] responsePdu = PduExchange(requestPdu.ToArray());
                    FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
                    //Обработка различных функций и ошибок в ответном сообщении

                    if (responseFunctionCode == functionCode) //Функция не вернула ошибку
                    {
                        if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                        {
                            UshortBE(responsePdu, 1);
                            UshortBE(responsePdu, 3);
                            return;
                        }
                        else //Если произошла ошибка, то преобразуем ее в исключение
                        {
                            byte errorCode = responsePdu[1];
                            throw GetModbusException(responseFunctionCode, errorCode);
                        }
                    }
                    else
                    {
                        //Поступил неверный код функции
                        throw new ModbusClientException(
                            $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
                    }
                }
                else //если не входим в диапазон одного запроса
                {
                    throw new ModbusClientException($"Function \"{functionCode}\" can " +
                                                    $"write from {minQ} to {maxQ} registers per call.");
                }
            }
            else
            {
                throw new ArgumentNullException("values");
            }
        }

        /// <summary>
        /// 23 (0x17) ReadWriteMultipleRegisters
        /// Одновременное выполнение чтения и записи групп регистров
        /// </summary>
        /// <param name="readAddress">
        /// Адрес первого регистра хранения для чтения
        /// </param>
        /// <param name="readQuantity">
        /// Количество регистров хранения для чтения
        /// </param>
        /// <param name="writeAddress">
        /// Адрес первого регистра хранения для записи
        /// </param>
        /// <param name="values">
        /// Записываемые значения
        /// </param>
        /// <returns>
        /// Массив содержащий значения регистров
        /// </returns>
        public int[] ReadWriteMultipleRegisters(int readAddress, int readQuantity, int writeAddress, int[] values)
        {
            throw new NotImplementedException("ReadWriteMultipleRegisters is not implemented yet.");
        }

        private FsResult DirOpen(string dirPath = "")
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.DirOpen;
            string path = dirPath + "\0"; // СТРОКА ОБЯЗАТЕЛЬНО ДОЛЖНА ЗАКАНЧИВАТЬСЯ НУЛ-СИМВОЛОМ
            var pathBytes = System.Text.Encoding.GetEncoding(1251).GetBytes(path);
            var pdu = new List<byte>
            {
                (byte) functionCode,
                (byte) subFunction,
                (byte) dirPath.Length
            };
            pdu.AddRange(pathBytes);

            byte[] responsePdu = PduExchange(pdu.ToArray());
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction) (responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte) responsePdu[2]; //responsePdu[2] - response codeByte
                            return (FsResult) res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException($"Expected 0x{(byte) subFunction:X2} sub function code but received 0x{(byte) responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }

        private FsResult DirRead(out FsProps fp)
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.DirRead;
            fp = null;
            var pdu = new byte[]
            {
                (byte) functionCode,
                (byte) subFunction,
                6
            };

            byte[] responsePdu = PduExchange(pdu);
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction) (responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            fp = new FsProps(responsePdu, 2);
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte) responsePdu[2]; //responsePdu[2] - response code byte
                            return (FsResult) res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException($"Expected 0x{(byte) subFunction:X2} sub function code but received 0x{(byte) responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }
        
        private FsResult DirClose()
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.DirClose;
            var pdu = new byte[]
            {
                (byte) functionCode,
                (byte) subFunction
            };

            byte[] responsePdu = PduExchange(pdu);
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction) (responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte) responsePdu[2]; //responsePdu[2] - response code byte
                            return (FsResult) res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException($"Expected 0x{(byte) subFunction:X2} sub function code but received 0x{(byte) responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }

        private FsResult FileOpen(string filePath, FsFileMode mode, out uint fileSize)
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.FileOpen;
            filePath = filePath.Replace('\\', '/');
            if (!filePath.StartsWith("/"))
            {
                filePath = '/' + filePath;
            }
            string path = filePath + "\0"; // СТРОКА ОБЯЗАТЕЛЬНО ДОЛЖНА ЗАКАНЧИВАТЬСЯ НУЛ-СИМВОЛОМ
            var pathBytes = System.Text.Encoding.GetEncoding(1251).GetBytes(path);
            var pdu = new List<byte>
            {
                (byte) functionCode,
                (byte) subFunction,
                (byte) mode,
                (byte) filePath.Length,
            };
            pdu.AddRange(pathBytes);

            byte[] responsePdu = PduExchange(pdu.ToArray());
            fileSize = 0;
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction) (responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            fileSize = BitConverter.ToUInt32(responsePdu, 2);
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte) responsePdu[2]; //responsePdu[2] - response code byte
                            return (FsResult) res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException(
                            $"Expected 0x{(byte) subFunction:X2} sub function code but received 0x{(byte) responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte)functionCode:X2} function code but received 0x{(byte)responseFunctionCode:X2}.");
            }
        }

        private FsResult FileRead(uint offset, ushort length, out byte[] data)
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.FileRead;
            List<byte> requestPdu = new List<byte>
            {
                (byte) functionCode,
                (byte) subFunction
            };
            requestPdu.AddRange(BitConverter.GetBytes(offset));
            requestPdu.AddRange(BitConverter.GetBytes(length));

            byte[] responsePdu = PduExchange(requestPdu.ToArray());
            data = null;
            FunctionCode responseFunctionCode = (FunctionCode)(responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction)(responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            int respOffset = BitConverter.ToInt32(responsePdu, 2);
                            int respLength = BitConverter.ToUInt16(responsePdu, 6);
                            data = new byte[respLength];
                            Array.Copy(responsePdu, 8, data, 0, respLength);
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte)responsePdu[2]; //responsePdu[2] - response code byte
                            return (FsResult)res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException(
                            $"Expected 0x{(byte)subFunction:X2} sub function code but received 0x{(byte)responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte)functionCode:X2} function code but received 0x{(byte)responseFunctionCode:X2}.");
            }
        }

        private FsResult WriteFile(byte[] block, uint offset)
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.FileWrite;
            List<byte> requestPdu = new List<byte>
            {
                (byte) functionCode,
                (byte) subFunction
            };
            requestPdu.AddRange(BitConverter.GetBytes(offset));
            ushort length = (ushort) block.Length;
            requestPdu.AddRange(BitConverter.GetBytes(length));
            requestPdu.AddRange(block);

            byte[] responsePdu = PduExchange(requestPdu.ToArray());
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction) (responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte) responsePdu[2]; //responsePdu[2] - response code byte
                            return (FsResult) res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException(
                            $"Expected 0x{(byte) subFunction:X2} sub function code but received 0x{(byte) responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }

        private FsResult FileClose()
        {
            FunctionCode functionCode = FunctionCode.FileSystemAccess;
            FsFunction subFunction = FsFunction.FileClose;
            var pdu = new byte[]
            {
                (byte) functionCode,
                (byte) subFunction
            };

            byte[] responsePdu = PduExchange(pdu);
            FunctionCode responseFunctionCode = (FunctionCode) (responsePdu[0] & 0x7F);
            //Обработка различных функций и ошибок в ответном сообщении

            if (responseFunctionCode == functionCode) //Функция не вернула ошибку
            {
                if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                {
                    FsFunction responseSubFunction = (FsFunction) (responsePdu[1] & 0x7F);
                    if (responseSubFunction == subFunction)
                    {
                        if ((responsePdu[1] & 0x80) == 0)
                        {
                            return FsResult.OK;
                        }
                        else
                        {
                            sbyte res = (sbyte) responsePdu[2]; //responsePdu[2] - response code byte
                            return (FsResult) res;
                        }
                    }
                    else
                    {
                        throw new ModbusClientException($"Expected 0x{(byte) subFunction:X2} sub function code but received 0x{(byte) responseSubFunction:X2}.");
                    }
                }
                else //Если произошла ошибка, то преобразуем ее в исключение
                {
                    byte errorCode = responsePdu[1];
                    throw GetModbusException(responseFunctionCode, errorCode);
                }
            }
            else
            {
                //Поступил неверный код функции
                throw new ModbusClientException(
                    $"Expected 0x{(byte) functionCode:X2} function code but received 0x{(byte) responseFunctionCode:X2}.");
            }
        }

        public async Task DownloadFileAsync(string fileName, Stream stream, CancellationTokenSource cancellationTokenSource = null, Action<uint, uint> blockLoadedCallback = null)
        {
            if (cancellationTokenSource == null)
            {
                cancellationTokenSource = new CancellationTokenSource();
            }

            await Task.Run(async () =>
            {
                FsResult res = FsResult.OK;
                uint fileSize = 0;

                (res, fileSize) = await OpenFileAsync(fileName, FsFileMode.Read, cancellationTokenSource.Token);
                uint byteCount = 0;
                while (byteCount != fileSize && !cancellationTokenSource.IsCancellationRequested)
                {
                    uint temp = fileSize - byteCount;
                    ushort blockLen = temp > MaxReadFileBlock ? MaxReadFileBlock : (ushort) temp;

                    byte[] data;
                    (res, data) = await ReadFileAsync(byteCount, blockLen, cancellationTokenSource.Token);

                    if (res == FsResult.OK)
                    {
                        stream.Write(data, 0, data.Length);
                        byteCount += blockLen;
                        blockLoadedCallback?.Invoke(byteCount, fileSize);
                    }
                    else if (res == FsResult.FILE_CLOSED)
                    {
                        (res, fileSize) = await OpenFileAsync(fileName, FsFileMode.Read, cancellationTokenSource.Token);
                    }
                }
                res = await CloseFileAsync(cancellationTokenSource.Token);
                return;
            }, cancellationTokenSource.Token);
            
        }

        public async Task UploadFileAsync(string fileName, Stream stream, CancellationTokenSource cancellationTokenSource = null, Action blockUploadedCallback = null)
        {
            if (cancellationTokenSource == null)
            {
                cancellationTokenSource = new CancellationTokenSource();
            }

            await Task.Run(async () =>
            {
                FsResult res = FsResult.OK;
                FsFileMode fileMode = FsFileMode.Write | FsFileMode.Trunc;
                uint _;

                (res, _) = await OpenFileAsync(fileName, fileMode, cancellationTokenSource.Token);

                while (stream.Position != stream.Length && !cancellationTokenSource.IsCancellationRequested)
                {
                    uint offset = (uint)stream.Position;
                    uint temp = (uint) (stream.Length - offset);
                    ushort blockLen = temp > MaxReadFileBlock ? MaxReadFileBlock : (ushort) temp;
                    var block = new byte[blockLen];
                    stream.Read(block, 0, block.Length);

                    res = await WriteFileAsync(block, offset, cancellationTokenSource.Token);

                    if (res == FsResult.OK)
                    {
                        blockUploadedCallback?.Invoke();
                    }
                    else if (res == FsResult.FILE_CLOSED)
                    {
                        (res, _) = await OpenFileAsync(fileName, FsFileMode.Write, cancellationTokenSource.Token);
                        stream.Position = offset;
                    }
                }

                res = await CloseFileAsync(cancellationTokenSource.Token);
                return;
            }, cancellationTokenSource.Token);
        }

        public async Task GetDirContentAsync(string dirPath, IList<FsProps> dirContent, CancellationTokenSource cancellationTokenSource = null)
        {
            if (cancellationTokenSource == null)
            {
                cancellationTokenSource = new CancellationTokenSource();
            }

            await Task.Run(() =>
            {
                FsResult res = DirOpen(dirPath);

                if (res == FsResult.OK)
                {
                    while (true)
                    {
                        FsResult dirReadResult = DirRead(out FsProps fp);
                        if (dirReadResult != FsResult.OK || cancellationTokenSource.IsCancellationRequested)
                        {
                            break;
                        }
                        dirContent.Add(fp);
                    }

                    res = DirClose();
                    if (res != FsResult.OK)
                    {
                        var ex = new ModbusClientException($"Close directory error: {res}")
                        {
                            Result = res
                        };
                        throw ex;
                    }
                    return;
                }
                else
                {
                    var ex = new ModbusClientException($"Open directory error: {res}")
                    {
                        Result = res
                    };
                    throw ex;
                }
            }, cancellationTokenSource.Token);
        }

        private async Task<(FsResult res, uint fileSize)> OpenFileAsync(string fileName, FsFileMode mode, CancellationToken token)
        {
            return await Task.Run(() =>
            {
                FsResult res = FsResult.FAILURE_ERROR;
                uint fileSize = 0;
                do
                {
                    try
                    {
                        res = FileOpen(fileName, mode, out fileSize);
                        if (res != FsResult.SD_BUSY) break;
                        Task.Delay(1000).Wait();
                    }
                    catch (Exception)
                    {
                        Task.Delay(1000).Wait();
                    }
                } while (res != FsResult.OK && !token.IsCancellationRequested);
                if (res != FsResult.OK && !token.IsCancellationRequested)
                {
                    throw new ModbusClientException($"Open file error: {res}")
                    {
                        Result = res
                    };
                }
                return (res, fileSize);
            });
        }

        private async Task<(FsResult res, byte[] data)> ReadFileAsync(uint offset, ushort length, CancellationToken token)
        {
            return await Task.Run(() =>
            {
                FsResult res = FsResult.FAILURE_ERROR;
                byte[] data = null;

                do
                {
                    try
                    {
                        res = FileRead(offset, length, out data);
                    }
                    catch (Exception)
                    {
                        Task.Delay(1000).Wait();
                    }
                } while (res != FsResult.OK && res != FsResult.FILE_CLOSED && !token.IsCancellationRequested);

                return (res, data);
            });
        }

        private async Task<FsResult> WriteFileAsync(byte[] block, uint offset, CancellationToken token)
        {
            return await Task.Run(() =>
            {
                FsResult res = FsResult.FAILURE_ERROR;

                do
                {
                    try
                    {
                        res = WriteFile(block, offset);
                    }
                    catch (Exception)
                    {
                        Task.Delay(1000).Wait();
                    }
                } while (res != FsResult.OK && res != FsResult.FILE_CLOSED && !token.IsCancellationRequested);

                return res;
            });
        }

        private async Task<FsResult> CloseFileAsync(CancellationToken token)
        {
            return await Task.Run(() =>
            {
                FsResult res = FsResult.OK;

                do
                {
                    try
                    {
                        res = FileClose();
                    }
                    catch (Exception)
                    {
                        Task.Delay(1000).Wait();
                    }
                } while (res != FsResult.OK && !token.IsCancellationRequested);

                return res;
            });
        }

        /// <summary>
        /// Получение ошибочно исключения по ошибочному коду
        /// </summary>
        /// <param name="functionCode"></param>
        /// <param name="errCode">Код ошибки</param>
        /// <returns></returns>
        private static Exception GetModbusException(FunctionCode functionCode, byte errCode)
        {
            switch (errCode)
            {
                case 0x01:
                    return new IllegalModbusFunctionException(functionCode);
                case 0x02:
                    return new ModbusClientException("Illegal data address.");
                case 0x03:
                    return new ModbusClientException("Illegal data value.");
                case 0x04:
                    return new ModbusClientException("Server device failure.");
                case 0x05:
                    return new ModbusClientException("Acknowledge.");
                case 0x06:
                    return new ModbusClientException("Server device busy.");
                case 0x07:
                    return new ModbusClientException("Negative acknowledge.");
                case 0x08:
                    return new ModbusClientException("Memory parity error.");
                default:
                    return new ModbusClientException("Unknown Modbus error");
            }
        }

        /// <summary>
        /// Загрузка 2-байтового значения в формате Big Endian
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private protected static ushort UshortBE(byte[] buf, int offset = 0) =>
            (ushort)((buf[offset] << 8) | buf[offset + 1]);

        /// <summary>
        /// Чтение дискретных выходов/входов у удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес первого дискретного выхода/входа для чтения
        /// </param>
        /// <param name="quantity">
        /// Количество дискретных выходов/входов для чтения
        /// </param>
        /// <param name="funcCode">
        /// Код функции, обусловленный типом бит: Read Coils - 0x01/Read Discrete Inputs - 0x02
        /// </param>
        /// <returns></returns>
        private bool[] ReadBits(int address, int quantity, FunctionCode funcCode)
        {
            int minQ = MinReadBitQuantity;
            int maxQ = MaxReadBitQuantity;

            if (quantity >= minQ && quantity <= maxQ)
            {
                byte[] pdu = { (byte)funcCode,
                    (byte)((address >> 8) & 0xFF),
                    (byte)(address & 0xFF),
                    (byte)((quantity >> 8) & 0xFF),
                    (byte)(quantity & 0xFF) };

                byte[] responsePdu = PduExchange(pdu);
                FunctionCode responseFunctionCode = (FunctionCode)(responsePdu[0] & 0x7F);
                //Обработка различных функций и ошибок в ответном сообщении

                if (responseFunctionCode == funcCode) //Функция не вернула ошибку
                {
                    if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                    {
                        byte countBytesData = responsePdu[1];
                        List<bool> boolData = new List<bool>();
                        for (int i = 2; i < 2 + countBytesData; i++)
                        {
                            byte dataByte = responsePdu[i];
                            for (int j = 0; j < 8; j++)
                            {
                                boolData.Add(((dataByte >> j) & 0x01) == 0x01);
                                if (boolData.Count == quantity)
                                {
                                    return boolData.ToArray();
                                }
                            }
                        }
                    }
                    else //Если произошла ошибка, то преобразуем ее в исключение
                    {
                        byte errorCode = responsePdu[1];
                        throw GetModbusException(responseFunctionCode, errorCode);
                    }
                }
                else
                {
                    //Поступил неверный код функции
                    throw new ModbusClientException(
                            $"Expected 0x{((byte)funcCode):X2} function code but received 0x{((byte)responseFunctionCode):X2}.");
                }
            }
            else //если не входим в диапазон одного запроса
            {
                throw new ModbusClientException($"Function \"{funcCode}\" can " + 
                    $"read from {minQ} to {maxQ} bits per call.");
            }

            return null;
        }

        /// <summary>
        /// Чтение регистров хранения или чтение входных регистров у удаленного устройства
        /// </summary>
        /// <param name="address">
        /// Адрес первого регистра хранения/ходного регистра для чтения
        /// </param>
        /// <param name="quantity">
        /// Количество регистров хранения/входных регистров для чтения
        /// </param>
        /// <param name="funcCode">
        /// Код функции, обусловленный типом регистров: Read Holding Registers - 0x03/Read Input Registers - 0x04
        /// </param>
        /// <returns></returns>
        private int[] ReadRegisters(int address, int quantity, FunctionCode funcCode)
        {
            int minQ = MinReadRegQuantity;
            int maxQ = MaxReadRegQuantity;

            if (quantity >= minQ && quantity <= maxQ)
            {
                byte[] pdu = { (byte)funcCode,
                    (byte)((address >> 8) & 0xFF),
                    (byte)(address & 0xFF),
                    (byte)((quantity >> 8) & 0xFF),
                    (byte)(quantity & 0xFF) };

                byte[] responsePdu = PduExchange(pdu);
                FunctionCode responseFunctionCode = (FunctionCode)(responsePdu[0] & 0x7F);
                //Обработка различных функций и ошибок в ответном сообщении

                if (responseFunctionCode == funcCode) //Функция не вернула ошибку
                {
                    if ((responsePdu[0] & 0x80) == 0) //Если нет, то все хорошо
                    {
                        int countBytesData = responsePdu[1];
                        List<int> intData = new List<int>();
                        for (int i = 2; i < 2 + countBytesData; i += 2)
                        {
                            ushort intReg = UshortBE(responsePdu, i);
                            intData.Add(intReg);
                        }
                        return intData.ToArray();
                    }
                    else //Если произошла ошибка, то преобразуем ее в исключение
                    {
                        byte errorCode = responsePdu[1];
                        throw GetModbusException(responseFunctionCode, errorCode);
                    }
                }
                else
                {
                    //Поступил неверный код функции
                    throw new ModbusClientException(
                            $"Expected 0x{((byte)funcCode):X2} function code but received 0x{((byte)responseFunctionCode):X2}.");
                }
            }
            else //если не входим в диапазон одного запроса
            {
                throw new ModbusClientException($"Function \"{funcCode}\" can " +
                    $"read from {minQ} to {maxQ} registers per call.");
            }

            return null;
        }

        private protected readonly object pduExchangeLock = new object();
        public int Timeout { get; set; } = 1000;
    }
}
