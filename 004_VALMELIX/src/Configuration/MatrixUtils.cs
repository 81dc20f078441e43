using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Матрицы сигналов: порядок записей и цвета ячеек.
    /// </summary>
    public partial class MatrixUtils
    {
        private readonly FileData mFileData;

        public MatrixUtils(FileData fileData)
        {
            mFileData = fileData;
        }

        /// <summary>
        /// Упорядочивает записи матрицы: сообщения по номеру, остальные по порядку сигналов (TIS защит, функции, входы).
        /// </summary>
        public List<T> SortMatrix<T>(List<T> matrix) where T : MatrixItem
        {
            return matrix.OrderBy(g => g is MatrixMsgItem msg ? msg.Index : mFileData.SyntaxAnalyzer.GetElementOrder(g.ElementName)).ToList();
        }

        /// <summary>
        /// Цвет ячейки матрицы по коду.
        /// </summary>
        public static SKColor GetSKColor(SolidColorUseEnum code)
        {
            switch (code)
            {
                case SolidColorUseEnum.NoUse: return ToSKColor(Constants.ColorNoUse);
                case SolidColorUseEnum.UseDefault: return ToSKColor(Constants.ColorUseDefault);
                default: return ToSKColor(Constants.ColorUse);
            }
        }

        private static SKColor ToSKColor(System.Windows.Media.Color color)
        {
            return new SKColor(color.R, color.G, color.B, color.A);
        }
    }
}
