/*
 * Each property builds a new Uri on every access from a fixed help-page address; the two addresses
 * differ in host and in their wiki parameter.
 */
using System;

namespace JalbeVio.Wrapper.Constants
{
    public static class BookstackUrls
    {
        public static Uri EidConfigurationNl =>
            new Uri("https://docs-nl.example/help?wiki=c2VydmljZT0mdXNlcm5hbWU9YW1idSZuYW1lPWFtYnUmZW1haWw9YW1idUBhYml3YXJlLmJlJmxnPW5sJnR5cGU9YW1idSZ2ZXJzaW9uPWFtYnV3ZWImY2F0ZWc9Zm8mc29mdD1pbnMmcGFnZT1laWQ=");

        public static Uri EidConfigurationFr =>
            new Uri("https://docs-fr.example/help?wiki=c2VydmljZT0mdXNlcm5hbWU9YW1idSZuYW1lPWFtYnUmZW1haWw9YW1idUBhYml3YXJlLmJlJmxnPWZyJnR5cGU9YW1idSZ2ZXJzaW9uPWFtYnV3ZWImY2F0ZWc9Zm8mc29mdD1pbnMmcGFnZT1laWQ=");
    }
}
