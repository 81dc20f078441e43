/*
 * Enumerates seven kinds of table cell, such as Title, CheckBox and Text.
 */
namespace VALMELIX.Helpers
{
    public enum CellType
    {
        Title, CheckBox, Led, LocalMessage, EnglishMessage, StartOsc, Text
    }
}
