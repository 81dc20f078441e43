/*
 * Holds one grid row as two cell lists, TitleList and ColumnsList, and can copy itself.
 */
using System.Collections.Generic;
using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using VALMELIX.Utilities.ExtensionMethod;

namespace VALMELIX.ViewModels
{
    public class RowModel : ViewModelBase, System.ICloneable
    {
        public List<CellModel> TitleList { get; set; } = new List<CellModel>();
        public List<CellModel> ColumnsList { get; set; } = new List<CellModel>();

        public RowModel()
        {
        }

        public object Clone()
        {
            RowModel clone = (RowModel)MemberwiseClone();
            // Only ColumnsList is replaced by a cloned list; after MemberwiseClone the copy shares
            // the same TitleList object as the original.
            clone.ColumnsList = ColumnsList.Clone();

            return clone;
        }
    }
}
