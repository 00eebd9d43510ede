/*
 * Base settings for one SMS provider: its sender type, a testing flag and an optional test number.
 */
using System;

namespace Melteria.Shared.Sms
{
    public abstract class SmsProviderConfiguration
    {
        public Type ProviderType { get; set; }
        public bool TestingMode { get; set; }
        public string? TestNumber { get; set; }
    }
}
