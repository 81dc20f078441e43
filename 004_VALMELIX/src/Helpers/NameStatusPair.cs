/*
 * Holds a name and an integer status, and raises change notifications through the base class's Set
 * whenever either one changes.
 */
using System.IO;
using System.Windows;
using System.Windows.Shapes;
using CommonControlsLibrary.Helpers;
using System.Windows.Controls;
using Path = System.Windows.Shapes.Path;

namespace VALMELIX.Helpers
{
    public class NameStatusPair : ViewModelBase
    {
        private string mName;
        public string Name { get => mName; set => Set(ref mName, value); }
        private int mStatus;
        public int Status { get => mStatus; set => Set(ref mStatus, value); }

        public NameStatusPair(string name, int status)
        {
            Name = name;
            Status = status;
        }

        /// <summary>
        /// Returns only Name, so controls that show the object as text display the name without the
        /// status.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
