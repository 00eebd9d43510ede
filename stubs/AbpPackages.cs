// Stand-in for the ABP packages that the registry here does not serve: only what this module uses.
using System;
using System.Threading.Tasks;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionContext
    {
    }

    public abstract class PermissionDefinitionProvider
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }
}

namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        public Type ResourceType { get; private set; }
        public string Name { get; private set; }

        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString { ResourceType = typeof(TResource), Name = name };
        }
    }
}

namespace Volo.Abp.Sms
{
    public interface ISmsSender
    {
        Task SendAsync(SmsMessage smsMessage);
    }

    public class SmsMessage
    {
        public string PhoneNumber { get; }
        public string Text { get; }

        /// <summary>
        /// Null or blank values are stored as given here, whereas ABP's SmsMessage rejects them
        /// with an exception.
        /// </summary>
        public SmsMessage(string phoneNumber, string text)
        {
            PhoneNumber = phoneNumber;
            Text = text;
        }
    }
}
