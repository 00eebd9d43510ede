// Hosts the shared module in an ABP application: sends an SMS, then shortens each further url.
using System;
using System.Threading.Tasks;
using Melteria.Shared;
using Melteria.Shared.SMS;
using Melteria.Shared.Sms;
using Melteria.Shared.UrlShorten;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.Sms;

// The stub shortener listens on the same base url and token that the environment variables below
// hand to the application, so the bearer header matches; usings dispose in reverse, so it outlives
// the application.
using var server = new UrlShortenServer("http://localhost:5080/", "example");
// These process-wide variables are set before the application is created; the double underscore is
// the .NET environment spelling of the UrlShorten:BaseUrl key.
Environment.SetEnvironmentVariable("UrlShorten__BaseUrl", "http://localhost:5080/");
Environment.SetEnvironmentVariable("UrlShorten__Token", "example");
using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>();
await application.InitializeAsync();
var services = application.ServiceProvider;

// args[0] names the provider, args[1] the phone number, args[2] the text; fewer than three
// arguments throw IndexOutOfRangeException.
await services.GetRequiredService<ISmsProviderFactory>().Create(args[0]).SendAsync(new SmsMessage(args[1], args[2]));
// With exactly three arguments the range is empty and nothing is shortened.
foreach (var url in args[3..])
{
    Console.WriteLine(await services.GetRequiredService<IUrlShorten>().Shorten(url));
}

[DependsOn(typeof(sharedApplicationContractsModule))]
public class ExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Maps the name "console" to ConsoleSmsSender, the name the factory looks up.
        Configure<AbpSmsOptions>(o => o.Providers.Configure<ConsoleSmsConfiguration>("console", c => c.ProviderType = typeof(ConsoleSmsSender)));
    }
}

public class ConsoleSmsConfiguration : SmsProviderConfiguration
{
}

public class ConsoleSmsSender : IConfigurableSmsSender
{
    /// <summary>
    /// Null until the factory calls Configure right after creating the sender.
    /// </summary>
    public SmsProviderConfiguration Configuration { get; private set; }

    public void Configure(SmsProviderConfiguration configuration)
    {
        Configuration = configuration;
    }

    public Task SendAsync(SmsMessage smsMessage)
    {
        Console.WriteLine($"SMS to {smsMessage.PhoneNumber}: {smsMessage.Text}");
        return Task.CompletedTask;
    }
}
