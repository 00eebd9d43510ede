using System;
using System.Threading.Tasks;
using Melteria.Shared.Permissions;
using Melteria.Shared.SMS;
using Melteria.Shared.Sms;
using Melteria.Shared.UrlShorten;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.Sms;
using Xunit;

namespace Melteria.Shared.Tests;

public class TestSmsConfiguration : SmsProviderConfiguration
{
}

public class TestSmsSender : IConfigurableSmsSender
{
    public SmsProviderConfiguration Configuration { get; set; }

    public void Configure(SmsProviderConfiguration configuration)
    {
        Configuration = configuration;
    }

    public Task SendAsync(SmsMessage smsMessage)
    {
        return Task.CompletedTask;
    }
}

[DependsOn(typeof(sharedApplicationContractsModule))]
public class TestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpSmsOptions>(o => o.Providers.Configure<TestSmsConfiguration>("test", c => c.ProviderType = typeof(TestSmsSender)));
    }
}

public class SharedTests
{
    [Fact]
    public void GetAll_lists_the_group_name()
    {
        Assert.Equal(new[] { "shared" }, sharedPermissions.GetAll());
    }

    [Fact]
    public void Providers_keep_the_later_entry_and_fail_on_unknown_names()
    {
        var providers = new AbpSmsOptions().Providers;
        providers.Configure<TestSmsConfiguration>("a", c => c.TestNumber = "1");
        providers.Configure<TestSmsConfiguration>("a", c => c.TestNumber = "2");
        Assert.Throws<InvalidOperationException>(() =>
            providers.Configure<TestSmsConfiguration>("a", c => throw new InvalidOperationException()));
        Assert.Equal("2", providers.GetConfiguration("a").TestNumber);

        var error = Assert.Throws<Exception>(() => providers.GetConfiguration("A"));
        Assert.Equal("SMS provider configuration not found: A", error.Message);
    }

    [Fact]
    public async Task Hosted_module_builds_configured_senders_and_shortens_links()
    {
        using var server = new UrlShortenServer("http://localhost:5081/", "token");
        Environment.SetEnvironmentVariable("UrlShorten__BaseUrl", "http://localhost:5081/");
        Environment.SetEnvironmentVariable("UrlShorten__Token", "token");
        using var application = await AbpApplicationFactory.CreateAsync<TestModule>();
        await application.InitializeAsync();
        var services = application.ServiceProvider;

        var sender = services.GetRequiredService<ISmsProviderFactory>().Create("test");
        Assert.IsType<TestSmsConfiguration>(Assert.IsType<TestSmsSender>(sender).Configuration);

        var shorten = services.GetRequiredService<IUrlShorten>();
        var first = await shorten.Shorten("https://example.com/a");
        Assert.StartsWith("http://localhost:5081/", first);
        Assert.NotEqual(first, await shorten.Shorten("https://example.org/b"));
    }
}
