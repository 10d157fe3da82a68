/*
 * Renders the home view with a page title set through ViewBag, and has a Swagger action that
 * redirects the browser to the /swagger/ path.
 */
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Mvc;

namespace EltaLin.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "Home Page";

            return View();
        }

        [System.Web.Mvc.HttpGet]
        [System.Web.Http.Route("")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ActionResult Swagger()
        {
            return Redirect("/swagger/");
        }
    }
}
