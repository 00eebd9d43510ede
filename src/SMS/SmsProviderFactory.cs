/*
 * Builds an SMS sender by name: the name's configuration is read from AbpSmsOptions, an instance
 * of its ProviderType is created and configured, then returned.
 */
using System;
using Melteria.Shared.Sms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Sms;

namespace Melteria.Shared.SMS
{
    public class SmsProviderFactory : ISmsProviderFactory, ITransientDependency
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly AbpSmsOptions _options;

        public SmsProviderFactory(IServiceProvider serviceProvider, IOptions<AbpSmsOptions> options)
        {
            _serviceProvider = serviceProvider;
            _options = options.Value;
        }

        public ISmsSender Create(string providerName)
        {
            var configuration = _options.Providers.GetConfiguration(providerName);
            // ActivatorUtilities fills constructor parameters from the container, so ProviderType
            // needn't be registered itself; a type that is not an IConfigurableSmsSender fails the
            // cast.
            var sender = (IConfigurableSmsSender)ActivatorUtilities.CreateInstance(_serviceProvider, configuration.ProviderType);
            sender.Configure(configuration);
            return sender;
        }
    }
}
