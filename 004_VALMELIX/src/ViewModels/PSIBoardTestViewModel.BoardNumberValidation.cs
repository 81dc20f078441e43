using System.Linq;

namespace VALMELIX.ViewModels
{
    public partial class PSIBoardTestViewModel
    {
        /// <summary>
        /// Проверка формата номера платы (только цифры); null - ошибок нет. Наличие платы в базе проверяется перед испытанием
        /// </summary>
        private string ValidateAnalogBoardNumbers(string boardNumber)
        {
            if (string.IsNullOrWhiteSpace(boardNumber))
            {
                return null;
            }
            return boardNumber.Trim().All(char.IsDigit) ? null : "Номер платы должен состоять только из цифр";
        }
    }
}
