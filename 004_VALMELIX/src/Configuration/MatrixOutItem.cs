/*
 * Pairs a base-class element name with an integer index and shows the index one-based when
 * printed.
 */
using System;

namespace VALMELIX.Configuration
{
    public class MatrixOutItem : Helpers.MatrixItem
    {
        public int Index;

        public MatrixOutItem(string elementName, int index) : base(elementName)
        {
            this.Index = index;
        }

        public override string ToString()
        {
            // Argument order puts name, separator, then Index plus one, so name "X" with index 0
            // prints "X; 1".
            return String.Format("{1}{0}{2}", "; ", ElementName, Index + 1);
        }
    }
}
