/*
 * Options holding a name-keyed registry of SMS provider configurations, created empty.
 */
namespace Melteria.Shared.Sms
{
    public class AbpSmsOptions
    {
        public SmsProviderConfigurations Providers { get; }

        public AbpSmsOptions()
        {
            Providers = new SmsProviderConfigurations();
        }

    }
}
