/*
 * Checks the permission list from sharedPermissions.GetAll, how the SMS provider registry treats
 * repeated, failing and differently cased names, and that ExampleModule, run against a local
 * UrlShortenServer, builds a configured console sender and returns distinct short links.
 */
using System;
using System.Threading.Tasks;
using Melteria.Shared.Permissions;
using Melteria.Shared.SMS;
using Melteria.Shared.Sms;
using Melteria.Shared.UrlShorten;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace Melteria.Shared.Tests;

public class SharedTests
{
    [Fact]
    public void GetAll_lists_the_group_name()
    {
        Assert.Equal(new[] { "shared" }, sharedPermissions.GetAll());
    }

    [Fact]
    public void Providers_keep_the_later_entry()
    {
        var providers = new AbpSmsOptions().Providers;
        // Configuring one name twice is expected to keep the later settings; the third call's
        // action runs inside Configure, so its exception escapes to the caller.
        providers.Configure<ConsoleSmsConfiguration>("a", c => c.TestNumber = "1");
        providers.Configure<ConsoleSmsConfiguration>("a", c => c.TestNumber = "2");
        Assert.Throws<InvalidOperationException>(() => providers.Configure<ConsoleSmsConfiguration>("a", c => throw new InvalidOperationException()));
        // The failed third call must leave the entry alone, so the "2" from the second call
        // remains.
        Assert.Equal("2", providers.GetConfiguration("a").TestNumber);
        // Lookup is expected to be case-sensitive: "A" misses "a" and raises a plain Exception
        // naming the provider.
        Assert.Equal("SMS provider configuration not found: A", Assert.Throws<Exception>(() => providers.GetConfiguration("A")).Message);
    }

    [Fact]
    public async Task Example_module_builds_senders_and_shortens_links()
    {
        // Port 5081 differs from the example program's 5080, so the two servers don't share a
        // prefix.
        using var server = new UrlShortenServer("http://localhost:5081/", "token");
        Environment.SetEnvironmentVariable("UrlShorten__BaseUrl", "http://localhost:5081/");
        Environment.SetEnvironmentVariable("UrlShorten__Token", "token");
        using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>();
        await application.InitializeAsync();
        var services = application.ServiceProvider;

        var sender = Assert.IsType<ConsoleSmsSender>(services.GetRequiredService<ISmsProviderFactory>().Create("console"));
        Assert.IsType<ConsoleSmsConfiguration>(sender.Configuration);

        var shorten = services.GetRequiredService<IUrlShorten>();
        var first = await shorten.Shorten("https://example.com/a");
        Assert.StartsWith("http://localhost:5081/", first);
        Assert.NotEqual(first, await shorten.Shorten("https://example.org/b"));
    }
}
