/*
 * Renders the add-to-favorite form as a view component. InvokeAsync hands the incoming model
 * straight to ProcessInvokeAsync, which picks a view path and passes the same model to that view
 * unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.MvcModules;
using GALREVAN.MvcModules.UserFavorite.Models;
using System;
using System.Threading.Tasks;

namespace GALREVAN.MvcModules.UserFavorite.Components
{
    public class AddToFavoriteComponent : BaseMvcComponent
    {
        public AddToFavoriteComponent(TenantSettings tenantSettings) : base(tenantSettings)
        {

        }
        public override string ModuleName => "AddToFavorite";
        public override string DefaultView => "~/Views/PortalModules/UserFavorite/AddToFavorite.cshtml";

        public async Task<IViewComponentResult> InvokeAsync(AddToFavoriteViewModel addToFavoriteViewModel)
        {
            return await ProcessInvokeAsync(addToFavoriteViewModel);
        }

        public async Task<IViewComponentResult> ProcessInvokeAsync(AddToFavoriteViewModel addToFavoriteViewModel)
        {
            var viewPath = DefaultView;

            // A null or empty ModulePath keeps DefaultView. Any other value is used as the view
            // path exactly as given. The model itself must not be null, since ModulePath is read
            // without a check.
            if (!string.IsNullOrEmpty(addToFavoriteViewModel.ModulePath))
            {
                viewPath = addToFavoriteViewModel.ModulePath;
            }


            return View(viewPath, addToFavoriteViewModel);
        }
    }
}
