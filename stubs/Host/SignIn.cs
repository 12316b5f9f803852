// Stand-in for the workbench host's sign-in: takes the signed-in user's unit, district and menu rights from App.config.
using System;
using System.Configuration;
using QuadeTra.SharedWinForm;

namespace QuadeTra.Workbench
{
    public static class SignIn
    {
        /// <summary>
        /// Fills LoginInfo from the appSettings FdaID, DistrictID and GrantedMenuItems (comma-separated
        /// rights keys, each the menu path + "/" + the item's id; every listed key is granted).
        /// </summary>
        public static void Run()
        {
            LoginInfo.FdaID = Convert.ToInt32(ConfigurationManager.AppSettings["FdaID"]);
            LoginInfo.DistrictID = Convert.ToInt32(ConfigurationManager.AppSettings["DistrictID"]);
            LoginInfo.dcRoleRight.Clear();
            string granted = ConfigurationManager.AppSettings["GrantedMenuItems"] ?? "";
            foreach (string key in granted.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                LoginInfo.dcRoleRight[key.Trim()] = 1;
            }
        }
    }
}
