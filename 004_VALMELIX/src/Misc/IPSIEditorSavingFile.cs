/*
 * Internal interface; implementers receive a folder path through SetFolderName.
 */
namespace VALMELIX.Misc
{
    interface IPSIEditorSavingFile
    {
        void SetFolderName(string path);
    }
}
