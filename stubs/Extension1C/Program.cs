// Stand-in for the factory database client (Extension1C.dll, type ConsoleApp1.Program), which can't be had here.
// Its database is empty: it knows no operator and no board, so every login is refused and nothing is written.
using System.Collections.Generic;

namespace ConsoleApp1
{
    public class Program
    {
        /// <summary>Операторы по группам (база пуста)</summary>
        private static readonly Dictionary<string, List<string>> mUsers = new Dictionary<string, List<string>>();

        /// <summary>Платы по номерам (база пуста)</summary>
        private static readonly Dictionary<string, string> mBoards = new Dictionary<string, string>();

        public static void ClientInit()
        {
            mUsers.Clear();
            mBoards.Clear();
        }

        public static List<string> GetTBUserNameList(string groupList)
        {
            return mUsers.TryGetValue(groupList, out var users) ? new List<string>(users) : new List<string>();
        }

        public static bool AuthorizationInDB(string login, string password)
        {
            // Пароли операторов в пустой базе не хранятся: вход не подтверждается ни для кого
            return false;
        }

        /// <summary>0/1 - плата есть, 2 - используется, 3 - не существует</summary>
        public static int CheckBoard(string boardNumber)
        {
            return mBoards.ContainsKey(boardNumber) ? 0 : 3;
        }

        public static bool UpdateBoard(string boardNumber, bool haveError, string userName)
        {
            return mBoards.ContainsKey(boardNumber) && userName != null;
        }

        public static bool UpdateMBMiddlewareVersion(string boardNumber, string version)
        {
            return mBoards.ContainsKey(boardNumber);
        }

        public static object GetAnalogBoardType(string boardNumber)
        {
            return null;
        }

        public static string GetMotherBoardType(string boardNumber)
        {
            return mBoards.TryGetValue(boardNumber, out string type) ? type : null;
        }
    }
}
