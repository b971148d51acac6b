/*
 * Wraps the ASP.NET forms-authentication hasher in one static call that takes a plain string.
 */
using System.Web.Security;

namespace Utility
{
    public class StrManage
    {
        //MD5加密，返回大写的十六进制串
        public static string md5(string str)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5");
        }
    }
}
