/*
 * Matrix entry that pairs an element name with an OscModeEnum value.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration;

public class MatrixOscItem(string elementName, OscModeEnum oscMode) : MatrixItem(elementName)
{
    public OscModeEnum OscMode = oscMode;

    public override string ToString()
    {
        // The mode is written as its underlying integer, not its enum member name.
        return $"{ElementName}; {(int)OscMode}";
    }
}
