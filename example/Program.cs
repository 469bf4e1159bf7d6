// Stand-in for the GALREVAN portal that loads the module; GET /sign-in?userId=<guid> stands in for its sign-in.
using System.Security.Claims;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PersonalizationService.Business.MyFavorite;
using Microsoft.AspNetCore.Authentication;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddRazorPages();
builder.Services.AddAuthentication("Cookies").AddCookie();
builder.Services.AddSingleton(builder.Configuration.GetSection("TenantSettings").Get<TenantSettings>());
// Registered as a singleton so the in-memory favorites list lasts for the whole app; a per-request
// lifetime would give each request an empty list.
builder.Services.AddSingleton<IMyFavoriteService, MyFavoriteService>();

var app = builder.Build();
app.MapControllers();
app.MapRazorPages();
app.MapGet("/sign-in", async (HttpContext context, Guid userId) =>
{
    // The GUID goes in as the NameIdentifier claim, which GetUserId parses back, and the cookie
    // issued here keeps the client signed in on later requests.
    await context.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.NameIdentifier, userId.ToString())], "Cookies")));
    return Results.Redirect("/");
});
app.Run();
