using System;
using Melteria.Shared.Permissions;
using Melteria.Shared.Sms;
using Xunit;

namespace Melteria.Shared.Tests;

public class TestSmsConfiguration : SmsProviderConfiguration
{
}

public class ContractsTests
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
}
