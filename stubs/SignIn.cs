// Stand-in for the sign-in service: no one signs in here; the signed-in customer is the one that the
// program's config names in its User.* settings.
using System.Configuration;

namespace EVLATEC
{
    static class SignIn
    {
        public static void FillUser()
        {
            User.CustomerID = ConfigurationManager.AppSettings["User.CustomerID"];
            User.CompanyName = ConfigurationManager.AppSettings["User.CompanyName"];
            User.CompanyPhoneNumber = ConfigurationManager.AppSettings["User.CompanyPhoneNumber"];
            User.CompanyBossName = ConfigurationManager.AppSettings["User.CompanyBossName"];
            User.NORVITO_CustomerID = ConfigurationManager.AppSettings["User.NORVITO_CustomerID"];
            User.NORVITO_SalesMan = ConfigurationManager.AppSettings["User.NORVITO_SalesMan"];
            User.Name = ConfigurationManager.AppSettings["User.Name"];
        }
    }
}
