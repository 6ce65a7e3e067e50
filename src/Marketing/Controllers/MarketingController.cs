/*
 * Handles the marketing index request by rendering the view named after the action, with no model.
 */
using System.Web.Mvc;

namespace Marketing.Controllers
{
    public class MarketingController : Controller
    {
        // GET: /Marketing
        public ActionResult Index()
        {
            return View();
        }
    }
}
