/*
 * Abstract base that stores the element name given at construction.
 */
namespace VALMELIX.Helpers
{
    public abstract class MatrixItem
    {
        public string ElementName;
        protected MatrixItem(string elementName)
        {
            ElementName = elementName;
        }
    }
}
