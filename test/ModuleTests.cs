using System.Threading.Tasks;
using Melteria.Shared.SMS;
using Melteria.Shared.Sms;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.Sms;
using Xunit;

namespace Melteria.Shared.Tests;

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
        Configure<AbpSmsOptions>(o => o.Providers.Configure<TestSmsConfiguration>("test", c =>
        {
            c.ProviderType = typeof(TestSmsSender);
            c.TestNumber = "1";
        }));
    }
}

public class ModuleTests
{
    [Fact]
    public async Task Hosted_module_builds_configured_senders()
    {
        using var application = await AbpApplicationFactory.CreateAsync<TestModule>();
        await application.InitializeAsync();
        var services = application.ServiceProvider;

        var sender = services.GetRequiredService<ISmsProviderFactory>().Create("test");
        Assert.Equal("1", Assert.IsType<TestSmsSender>(sender).Configuration.TestNumber);
    }
}
