/*
 * Handles the Index action by returning its same-named view without a model.
 */
using System.Web.Mvc;

namespace Asp.Net_MVC_Madular_Pluggable.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
