/*
 * Serves the album management page by rendering the default Index view without a model.
 */
using System.Web;
using System.Web.Mvc;

namespace RalteVex.Plugin.Album.Controllers
{
    public class ManageAlbumController : Controller
    {
        // GET: /ManageAlbum/

        public ActionResult Index()
        {
            return View();
        }

    }
}
