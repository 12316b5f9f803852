// Replacement of the web service's client access: hands out the one ERPWeb of the process.
using System.Configuration;

namespace QuadeTra.CommonWeb
{
    public static class WebUtility
    {
        public static ERPWeb erpweb;

        /// <summary>Creates the service client once, from the App.config connection string "ERP".</summary>
        public static void initWebService()
        {
            if (erpweb == null)
            {
                erpweb = new ERPWeb(ConfigurationManager.ConnectionStrings["ERP"].ConnectionString);
            }
        }
    }
}
