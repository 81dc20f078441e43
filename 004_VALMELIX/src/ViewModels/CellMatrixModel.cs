/*
 * Cell model with a function string and an ElementLib, plus a reflection-based change check and a
 * copy that pulls another cell's values into this one.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using VALMELIX.Classes;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
    public class CellMatrixModel:CellModel
    {
        private string mFunction;
        public string Function
        {
            get => mFunction;
            set => Set(ref mFunction, value);
        }
        public ElementLib MessageMatrix { get; set; }
        public CellMatrixModel(bool isEnable, SolidColorBrush backgroundColor, string function) : base(isEnable, backgroundColor, false)
        {
            this.Function = function;
        }

        public bool IsChanged(CellMatrixModel destination)
        {
            foreach (var property in this.GetType().GetProperties().Where(g => g.CanWrite))
            {
                // Destination properties that are null are skipped, so a destination with a null
                // Function never counts as changed on that property.
                if (property.GetValue(destination) != null && !Equals(property.GetValue(this), property.GetValue(destination)))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// This hides the base CopyCell, and values flow from the argument into this instance.
        /// </summary>
        public new void CopyCell(CellMatrixModel destination)
        {
            base.CopyCell(destination);
            Function = destination.Function;
            MessageMatrix = destination.MessageMatrix;
        }

    }
}
