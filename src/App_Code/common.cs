using System.Configuration;

namespace sucess_payment
{
    public class common
    {
        // the site's database, from web.config's connectionStrings
        public static string connect()
        {
            return ConfigurationManager.ConnectionStrings["constr"].ConnectionString;
        }
    }
}
