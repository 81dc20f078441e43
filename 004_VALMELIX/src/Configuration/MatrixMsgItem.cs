/*
 * Matrix entry that pairs an element name with a message index.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration;

public class MatrixMsgItem(string elementName, int index) : MatrixItem(elementName)
{
    public int Index = index;

    public override string ToString()
    {
        // Index is stored zero-based but shown one-based, so index 0 prints as "Name; 1".
        return $"{ElementName}; {Index + 1}";
    }
}
