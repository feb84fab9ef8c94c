using System;

namespace Sysato.Refit
{
    /// <summary>
    /// Names the base address of the service that a Refit interface talks to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class RefitClientAttribute : Attribute
    {
        public RefitClientAttribute(string baseAddress)
        {
            BaseAddress = baseAddress;
        }

        public string BaseAddress { get; }
    }
}
