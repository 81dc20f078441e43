/*
 * Defines a twelve-member enum whose values are numbered 0 to 11 in declaration order.
 */
using VALMELIX.Configuration;
using System.Runtime.CompilerServices;

namespace VALMELIX.Helpers
{
    public enum AI
    {
        /// <summary>
        /// Inserting or reordering members changes the numbers of every later member.
        /// </summary>
        AI_Ia,
        AI_Ib,
        AI_Ic,
        AI_In,
        AI_U1_BB,
        AI_U2_BB,
        AI_U3_BB,
        AI_Un_BB,
        AI_U1_CL,
        AI_U2_CL,
        AI_U3_CL,
        AI_Un_CL
    }
}
