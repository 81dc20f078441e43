/*
 * Builds an output Word document from its template and fills in a designation string built from
 * fixed codes, flags in FileData and the document's own info. WriteDocument copies the template to
 * the target file, passes the result of GenerateSpecifications to the document, and then writes
 * it. The designation depends on the concrete document type and on the first matching FileData
 * flag. Errors are reported through NotifyDocGenError.
 */
using System;
using System.IO;
using VALMELIX.Configuration;

namespace VALMELIX.Helpers.WordCreation
{
    public class WordGen
    {

        private const string mAPDLString = "АБВГ";
        private const string mESCDClassifierString = "656121";
        private const string mDataSheetDocTypeString = "ПС";
        private readonly VALMELIX.CommonViewModels.ApplicationTextViewModel mAppText;
        private readonly FileData mFileData;

        public EventHandler NotifyDocGenError;
        public WordGen(VALMELIX.CommonViewModels.ApplicationTextViewModel appText, FileData fileData)
        {
            this.mAppText = appText;
            this.mFileData = fileData;
        }
        /// <summary>
        /// The copy overwrites any existing target. The flag is checked after each step, so
        /// returning false can leave a partly built file in place. Any exception raises
        /// NotifyDocGenError with its message, calls Stop and returns false.
        /// </summary>
        public bool WriteDocument(WordDocument wordDocument, string fileName, bool cancellationTokenSource)
        {
            try
            {
                File.Copy(wordDocument.TemplateFileName, fileName, true);
                if (cancellationTokenSource) return false;
                wordDocument.SetSpecifications(GenerateSpecifications(wordDocument));
                if (cancellationTokenSource) return false;
                wordDocument.Write(fileName);
                if (cancellationTokenSource) return false;
            }
            catch (Exception ex)
            {
                NotifyDocGenError?.Invoke(this, new DocGenErrorArgs(ex.Message));
                wordDocument.Stop();
                return false;
            }

            return true;
        }

        public string GenerateSpecifications(WordDocument wordDocument)
        {
            string acceptanceTestText = null;
            // Removes every occurrence of MirText followed by a space from the type entry, leaving
            // only the bare type.
            string officialMirNameType = wordDocument.Info["[TYPE]"].Replace(mAppText.MirText + " ", "");
            string uoId = null;

            // Any other document type leaves the suffix null, and string concatenation renders
            // null as empty.
            if (wordDocument is PSIDocument)
                acceptanceTestText = mAppText.AcceptanceTestText;
            else if (wordDocument is PassportDocument)
                acceptanceTestText = mDataSheetDocTypeString;

            // Flags are tested in this order and the first true one wins. If none is set, uoId
            // stays null and no digits follow the classifier.
            if (mFileData.IsRpa1)
            {
                uoId = "001";
            }
            else if (mFileData.IsFabt1)
            {
                uoId = "002";
            }
            else if (mFileData.IsFabt2)
            {
                uoId = "003";
            }
            else if (mFileData.IsFabt3)
            {
                uoId = "004";
            }

            else if (mFileData.IsRpa2)
            {
                uoId = "005";
            }
            else if (mFileData.IsRpa3)
            {
                uoId = "006";
            }
            else if (mFileData.IsRpa4)
            {
                uoId = "007";
            }
            else if (mFileData.IsRpa5)
            {
                uoId = "008";
            }

            // With IsFabt2 and type "X", the result is prefix + ".656121003-X " + suffix.
            return mAPDLString + "." + mESCDClassifierString + uoId + "-" + officialMirNameType + " " + acceptanceTestText;
        }

    }
}
