
/*
 * Five small status and category enums, each numbered from 0 by position, so their default values
 * are Error, Rpa, Ok, Ok and Fail.
 */
using VALMELIX.Configuration;

using System.Net.NetworkInformation;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;

namespace VALMELIX.Helpers
{    
    public enum LogTypeEnum
    {
        Error,
        Warning
    }
    
    public enum AutomaticTypeEnum
    {
        Rpa,
        Fabt,
        Rnm,
        Abt,
        Common
    }

    public enum ComtradeTestResult
    {
        Ok,
        Fail,
        NotTested
    }    

    public enum BoardStatusInDBEnum
    {
        Ok,
        Unverified,
        AlreadyUsed,
        NotExist
    }

    /// <summary>
    /// Fail is 0 here, so an unset result means Fail rather than NoUpdates.
    /// </summary>
    public enum CheckUpdateResult
    {
        Fail,
        NoUpdates
    }
}
