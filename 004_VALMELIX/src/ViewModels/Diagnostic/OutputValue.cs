/*
 * Describes one diagnostic output, whose name comes from its assigned ProtectionTis and whose
 * integer state goes through Set.
 */
using CommonControlsLibrary.Helpers;
using System;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels.Diagnostic
{
    public class OutputValue : ViewModelBase
    {
        public ProtectionTis ProtectionTis;

        /// <summary>
        /// The name is read on each access, so this throws if ProtectionTis is still null.
        /// </summary>
        public String Name => ProtectionTis.FullHeader;

        private int mState;

        public int State
        {
            get
            {
                return mState;
            }
            set
            {
                Set(ref mState, value, nameof(State));
            }
        }
    }
}
