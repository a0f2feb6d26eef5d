/*
 * Reads the installed package's version name and splits it at '#' into a Version and an optional
 * build number.
 */
using JalbeVio.Wrapper.Services;
using Android.App;
using System;

namespace JalbeVio.Wrapper.Droid
{
    public class AndroidVersionProvider : IVersionProvider
    {
        private string GetVersionName() => Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;      

        public Version GetVersion()
        {
            // For example, a version name of "1.4.2#317" gives the Version 1.4.2 and the build
            // number "317". A name without '#' is parsed whole, and the build number is an empty
            // string.
            var version = GetVersionName().Split('#')[0];
            return new Version(version);
        }

        public string GetBuildNumber()
        {
            var versionInformation = GetVersionName().Split('#');
            if (versionInformation.Length > 1)
            {
                return versionInformation[1];
            }

            return string.Empty;
        }
    }
}
