// Stand-in for the GALREVAN framework: only the members that the UserFavorite module calls.
using System.Security.Claims;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;

namespace GALREVAN.Framework.MvcModules
{
    public class TenantSettings
    {
        public Guid ApplicationId { get; set; }
    }

    public class ModuleViewModel
    {
        public string ModulePath { get; set; }
        public string ErrorMessage { get; set; }
        public string ReturnUrl { get; set; }
    }

    public abstract class BaseMvcComponent(TenantSettings tenantSettings) : ViewComponent
    {
        public abstract string ModuleName { get; }
        public abstract string DefaultView { get; }
        protected Guid GetApplicationId() => tenantSettings.ApplicationId;
        protected Guid? GetUserId() => Guid.TryParse(UserClaimsPrincipal.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;
        protected string GetViewPath(ModuleViewModel model, string moduleName, string defaultView) =>
            string.IsNullOrEmpty(model.ModulePath) ? $"~/Views/PortalModules/{moduleName}/{defaultView}" : model.ModulePath;
    }
}

namespace GALREVAN.Framework.MvcModules.Controllers
{
    public abstract class BaseMvcController(TenantSettings tenantSettings) : Controller
    {
        protected Guid GetApplicationId() => tenantSettings.ApplicationId;
        protected Guid? GetUserId() => Guid.TryParse(User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;
    }
}

namespace GALREVAN.Framework.Common
{
    public class Pagination<T>
    {
        public List<T> Items { get; set; }
    }

    public static class PaginationExtensions
    {
        public static Pagination<TDestination> AutoMap<TSource, TDestination>(this Pagination<TSource> source) =>
            JsonSerializer.Deserialize<Pagination<TDestination>>(JsonSerializer.Serialize(source));
    }
}

namespace GALREVAN.Framework.Entities
{
    public class RelatedObj
    {
    }
}
