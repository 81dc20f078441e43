
/*
 * Sixteen element codes numbered 0 to 15 by position, so inserting a member shifts every later
 * value.
 */
using VALMELIX.Configuration;

using System.Runtime.CompilerServices;
using System.Windows;

namespace VALMELIX.Helpers
{    
    public enum ElementCodeEnum
    {
        DISCRETE_IN,
        DISCRETE_VL,
        DISCRETE_VE,
        DISCRETE_VI,
        DISCRETE_V,
        DISCRETE_TIS,
        DISCRETE_C,
        DISCRETE_OUT,
        DISCRETE_LED,
        DISCRETE_STATUS,
        DISCRETE_RDI,
        DISCRETE_NDI,
        ANALOG_IN,
        ANALOG_EQ,
        DISCRETE_HMI,
        DISCRETE_TC,

        /// <summary>
        /// UNDEFINED is pinned at -1, outside that range.
        /// </summary>
        UNDEFINED = -1,
    }
}
