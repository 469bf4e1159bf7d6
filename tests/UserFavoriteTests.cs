/*
 * Runs the whole app in memory through WebApplicationFactory and checks the favorites pages by the
 * HTML they return. Each SignIn call makes a new client and signs in a fresh random user. That
 * client keeps the cookie and follows the redirect to the home page, so two SignIn calls act as
 * two different owners. Add posts the form fields Name and LinkUrl and returns the response body
 * for the test to inspect.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class UserFavoriteTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    private async Task<HttpClient> SignIn()
    {
        var client = factory.CreateClient();
        Assert.Contains("action=\"/my-favorite/add\"", await client.GetStringAsync($"/sign-in?userId={Guid.NewGuid()}"));
        return client;
    }

    private static async Task<string> Add(HttpClient client, string name, string link) => await (await client.PostAsync(
        "/my-favorite/add", new FormUrlEncodedContent([new("Name", name), new("LinkUrl", link)]))).Content.ReadAsStringAsync();

    [Fact]
    public async Task AddedItemsAreListedForTheirOwnerOnly()
    {
        var client = await SignIn();
        await Add(client, "Law 1", "/doc/1");
        Assert.Contains("<a href=\"/doc/2\">Back</a>", await Add(client, "Law 2", "/doc/2"));
        var page = await client.GetStringAsync("/van-ban-danh-dau");
        Assert.Contains("<a href=\"/doc/1\">Law 1</a>", page);
        Assert.Contains("<a href=\"/doc/2\">Law 2</a>", page);
        // A second, freshly signed-in user must see none of the first user's items, because the
        // service filters favorites by owner.
        Assert.DoesNotContain("Law", await (await SignIn()).GetStringAsync("/my-favorite"));
    }

    [Fact]
    public async Task TooLongNameComesBackAsErrorAndIsNotStored()
    {
        var page = await Add(await SignIn(), new string('x', 256), "/doc/3");
        Assert.Contains("maximum length of 255", page);
        Assert.DoesNotContain("/doc/3", page);
    }

    [Fact]
    public async Task PageAsksToSignInWhenNobodyIs() =>
        Assert.Contains("Please sign in", await factory.CreateClient().GetStringAsync("/my-favorite"));
}
