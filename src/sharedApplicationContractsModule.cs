/*
 * ABP module for the shared application contracts, built on the shared domain-shared, DDD
 * application contracts and authorization modules.
 */
using Melteria.Shared;
using Melteria.Shared.Localization;
using Melteria.Shared.UrlShorten;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;

namespace Melteria.Shared;

[DependsOn(
    typeof(sharedDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
    )]
public class sharedApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Binds the UrlShorten section into options; if the section is absent, Token and BaseUrl
        // stay null.
        Configure<UrlShortenConfiguration>(context.Services.GetConfiguration().GetSection("UrlShorten"));
    }
}
