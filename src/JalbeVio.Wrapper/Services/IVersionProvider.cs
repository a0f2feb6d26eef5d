/*
 * Contract that supplies the app's Version and a separate build-number string.
 */
using System;

namespace JalbeVio.Wrapper.Services
{
    public interface IVersionProvider
    {
        Version GetVersion();
        string GetBuildNumber();
    }
}
