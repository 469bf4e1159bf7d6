using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using GALREVAN.Framework.MvcModules;
using GALREVAN.Framework.MvcModules.Controllers;
using System.Threading.Tasks;

namespace GALREVAN.MvcModules.UserFavorite.Controllers
{
    public class BaseComponent
    {
        public BaseComponent()
        {
        }
    }

    public class UserFavoriteController : BaseMvcController
    {
        private readonly ILogger<UserFavoriteController> _logger;
        public UserFavoriteController(
            TenantSettings tenantSettings,
            ILogger<UserFavoriteController> logger
            ) : base(tenantSettings)
        {
            _logger = logger;
        }

        [Route("my-favorite")]
        [Route("van-ban-danh-dau")]
        public virtual Task<IActionResult> MyFavoritePage()
        {
            var appId = GetApplicationId();
            return Task.FromResult<IActionResult>(View("~/Views/Account/UserFavorite/MyFavoritePage.cshtml"));
        }

    }
}
