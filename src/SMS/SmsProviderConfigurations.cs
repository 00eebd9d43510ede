/*
 * Name-keyed registry of SMS provider settings: Configure creates a fresh instance of the
 * requested subtype, lets the caller fill it, then stores it; GetConfiguration returns that
 * instance later.
 */
using System;
using System.Collections.Generic;

namespace Melteria.Shared.Sms
{
    public class SmsProviderConfigurations
    {
        private readonly Dictionary<string, SmsProviderConfiguration> _configurations;

        public SmsProviderConfigurations()
        {
            _configurations = new Dictionary<string, SmsProviderConfiguration>();
        }

        public void Configure<TConfiguration>(string name, Action<TConfiguration> configureAction)
            where TConfiguration : SmsProviderConfiguration, new()
        {
            var configuration = new TConfiguration();
            configureAction(configuration);
            // Indexer assignment, so configuring a name twice replaces the earlier entry instead
            // of throwing.
            _configurations[name] = configuration;
        }

        public SmsProviderConfiguration GetConfiguration(string name)
        {
            if (_configurations.TryGetValue(name, out var configuration))
            {
                return configuration;
            }

            // Unknown names throw rather than returning null.
            throw new Exception("SMS provider configuration not found: " + name);
        }
    }
}
