/*
 * Shows the signed-in user's favorites as a view component. InvokeAsync reads the error and
 * returnUrl query keys, which are the same keys UserFavoriteController's redirects set. It then
 * resolves the view path and, when a user id is present, calls GetMyFavorite for the first page of
 * 20 entries. GetMyFavorite queries IMyFavoriteService by owner and maps the entities to response
 * models.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.MvcModules.UserFavorite.Models;
using GALREVAN.PersonalizationService.Business.MyFavorite;
using GALREVAN.PersonalizationService.Entities;
using GALREVAN.PersonalizationService.Models.MyFavorite;
using System;
using System.Threading.Tasks;

namespace GALREVAN.MvcModules.UserFavorite.Components
{
    public class UserFavoriteViewComponent : BaseMvcComponent
    {
        private readonly IMyFavoriteService _favoriteService;
        public override string ModuleName => "UserFavorite";
        public override string DefaultView => "UserFavorite.cshtml";

        public UserFavoriteViewComponent(
            TenantSettings tenantSettings,
            IMyFavoriteService favoriteService
            ) : base(tenantSettings)
        {
            _favoriteService = favoriteService;
        }

        public async Task<IViewComponentResult> InvokeAsync(ModuleViewModel moduleViewModel)
        {
            // Both values are empty when the keys are absent. They only carry text after a
            // redirect from AddToFavorite.
            var errorMessage = HttpContext.Request.Query["error"];
            var returnUrl = HttpContext.Request.Query["returnUrl"];

            var viewPath = GetViewPath(moduleViewModel, ModuleName, DefaultView);
            var userId = GetUserId();
            var appId = GetApplicationId();
            
            // Without a user, the view gets the plain ModuleViewModel instead of a
            // UserFavoriteViewModel, so it receives no favorites, error text or return URL.
            if (userId == null || userId == Guid.Empty)
                return View(viewPath, moduleViewModel);

            // Get need data
            var myFavoritePagination = await GetMyFavorite(appId, userId.Value, 20, 1);

            var model = new UserFavoriteViewModel()
            {
                MyFavoritePagination = myFavoritePagination,
                ErrorMessage = errorMessage,
                ReturnUrl = returnUrl,
            };

             return View(viewPath, model);
        }

        /// <summary>
        /// Paging starts at 1, so the call above asks for entries 1 to 20. OwnerId uses the user
        /// id's string form, matching how the controller stores OwnerId.
        /// </summary>
        private async Task<Pagination<MyFavoriteResponseModel>> GetMyFavorite(Guid appId, Guid userId, int pageSize, int currentPage)
        {
            var queryModel = new MyFavoriteQueryModel
            {
                PageSize = pageSize,
                CurrentPage = currentPage,
                OwnerId = userId.ToString(),
            };

            var myFavoriteEntities = await _favoriteService.GetAllAsync(appId, queryModel);

            // Converts the paged entity result into a Pagination of response models, which is the
            // type the view model expects.
            return myFavoriteEntities.AutoMap<MyFavoriteEntity, MyFavoriteResponseModel>();
        }
    }
}
