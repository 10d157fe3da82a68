using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace EltaLin.WebHost
{
    public class RouteConfig
    {
       
    }
}
