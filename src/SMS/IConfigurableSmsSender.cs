/*
 * ABP SMS sender that can also take a provider configuration through Configure.
 */
using Volo.Abp.Sms;

namespace Melteria.Shared.Sms
{
    public interface IConfigurableSmsSender : ISmsSender
    {
        void Configure(SmsProviderConfiguration configuration);
    }
}
