// Replacement of the shared WinForms library's signed-in user: who is signed in and what the user may open.
using System.Collections.Generic;

namespace QuadeTra.SharedWinForm
{
    public static class LoginInfo
    {
        /// <summary>The user's unit; lists show this unit and every unit below it.</summary>
        public static int FdaID;

        /// <summary>The user's administrative district; lists show it and every district below it.</summary>
        public static int DistrictID;

        /// <summary>Rights by menu item (path + "/" + id): 1 grants the item.</summary>
        public static Dictionary<string, int> dcRoleRight = new Dictionary<string, int>();
    }
}
