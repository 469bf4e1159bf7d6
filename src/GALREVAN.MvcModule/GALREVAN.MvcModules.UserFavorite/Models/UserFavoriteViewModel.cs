/*
 * Model for the favorites view: one page of the user's favorites, plus the inherited ErrorMessage
 * and ReturnUrl the component fills from the query string.
 */
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PersonalizationService.Models.MyFavorite;

namespace GALREVAN.MvcModules.UserFavorite.Models
{
    public class UserFavoriteViewModel : ModuleViewModel
    {
        public Pagination<MyFavoriteResponseModel> MyFavoritePagination { get; set; }
    }
}
