using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class UserFavoriteTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    [Fact]
    public async Task PageAsksToSignInWhenNobodyIs() =>
        Assert.Contains("Please sign in", await factory.CreateClient().GetStringAsync("/my-favorite"));
}
