/*
 * Models a matrix table with column titles in TitleMatrix and data rows, each holding its own
 * title cells and value cells. Clone copies a model through MemberwiseClone and then swaps RowList
 * for what the Clone extension returns. TitleMatrix stays the same list object in both models. Row
 * cloning replaces TitleList and CellList the same way.
 */
using System.Collections.Generic;
using System.Linq;
using CommonControlsLibrary.Helpers;
using System;
using VALMELIX.Utilities.ExtensionMethod;

namespace VALMELIX.ViewModels
{
    public class TitleMatrixModel
    {
        public CellTitleModel Title { get; set; }
        public List<CellTitleModel> ColList { get; set; } = new List<CellTitleModel>();
    }

    public class MatrixModel:ViewModelBase, ICloneable
    {
        public int RowCountInTitleCol { get; set; } = 1;      
        public List<TitleMatrixModel> TitleMatrix { get; set; } = new List<TitleMatrixModel>();
        public List<MatrixRowModel> RowList { get; set; } = new List<MatrixRowModel>();

        public object Clone()
        {
            MatrixModel rslt = (MatrixModel)MemberwiseClone();
            rslt.RowList = RowList.Clone();
            return rslt;
        }
    }

    public class MatrixRowModel : ICloneable
    {
        public List<CellTitleModel> TitleList { get; set; } = new List<CellTitleModel>();
        public List<CellModelBase> CellList { get; set; } = new List<CellModelBase>();
        public bool IsVisible { get; set; } = true;
        public string ElementName { get; set; }

        /// <summary>
        /// The last title cell gives the row's title. An empty TitleList makes Last throw
        /// InvalidOperationException.
        /// </summary>
        public string Title { get => TitleList.Last().Text; }

        public object Clone()
        {
            MatrixRowModel rslt = (MatrixRowModel)MemberwiseClone();
            rslt.TitleList = TitleList.Clone();
            rslt.CellList = CellList.Clone();
            return rslt;
        }
    }
}
