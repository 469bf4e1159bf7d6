/*
 * Serves the my-favorites page and handles the form post that adds a favorite. AddToFavorite
 * validates the posted model and stores a favorite owned by the current user under the current
 * application id. It then redirects to MyFavoritePage, putting the first validation message in
 * error or the saved link in returnUrl.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using GALREVAN.Framework.MvcModules;
using GALREVAN.Framework.MvcModules.Controllers;
using GALREVAN.MvcModules.UserFavorite.Models;
using GALREVAN.PersonalizationService.Business.MyFavorite;
using GALREVAN.PersonalizationService.Entities;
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
        private readonly IMyFavoriteService _favoriteService;
        public UserFavoriteController(
            TenantSettings tenantSettings,
            ILogger<UserFavoriteController> logger,
            IMyFavoriteService favoriteService
            ) : base(tenantSettings)
        {
            _logger = logger;
            _favoriteService = favoriteService;
        }

        /// <summary>
        /// Both routes return the same fixed view path; the action reads no input.
        /// </summary>
        [Route("my-favorite")]
        [Route("van-ban-danh-dau")]
        public virtual Task<IActionResult> MyFavoritePage()
        {
            return Task.FromResult<IActionResult>(View("~/Views/Account/UserFavorite/MyFavoritePage.cshtml"));
        }

        [HttpPost("my-favorite/add")]
        public virtual async Task<IActionResult> AddToFavorite(AddToFavoriteViewModel addToFavoriteViewModel)
        {
            // Only one message is sent back, for example the length error for a Name over 255
            // characters. Nothing is saved in that case.
            if (!ModelState.IsValid)
                return RedirectToAction(nameof(MyFavoritePage), new { error = ModelState.Values.SelectMany(v => v.Errors).First().ErrorMessage });

            await _favoriteService.CreateAsync(GetApplicationId(), new MyFavoriteEntity
            {
                OwnerId = GetUserId().ToString(),
                Name = addToFavoriteViewModel.Name,
                LinkUrl = addToFavoriteViewModel.LinkUrl,
            });

            // Passing LinkUrl as returnUrl lets the favorites view offer a way back to the saved
            // page.
            return RedirectToAction(nameof(MyFavoritePage), new { returnUrl = addToFavoriteViewModel.LinkUrl });
        }

    }
}
