/*
 * Contract for producing an ABP SMS sender from a provider name.
 */
using Volo.Abp.Sms;

namespace Melteria.Shared.SMS
{
    public interface ISmsProviderFactory
    {
        ISmsSender Create(string providerName);
    }
}
