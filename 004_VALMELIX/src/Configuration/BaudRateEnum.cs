/*
 * Lists serial line speeds whose int values equal the rate itself, so casting BaudRate_19200 to
 * int gives 19200 rather than an index.
 */
namespace VALMELIX.Configuration
{
    public enum BaudRateEnum : int
    {
        /// <summary>
        /// Values are sparse, so no member can be reached by incrementing a counter.
        /// </summary>
        BaudRate_300 = 300,
        BaudRate_600 = 600,
        BaudRate_1200 = 1200,
        BaudRate_2400 = 2400,
        BaudRate_4800 = 4800,
        BaudRate_9600 = 9600,
        BaudRate_14400 = 14400,
        BaudRate_19200 = 19200,
        BaudRate_38400 = 38400,
        BaudRate_56000 = 56000,
        BaudRate_57600 = 57600,
        BaudRate_115200 = 115200,
        BaudRate_128000 = 128000,
        BaudRate_256000 = 256000
    }
}
