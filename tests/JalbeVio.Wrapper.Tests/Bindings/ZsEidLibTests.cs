using Android.Content;
using BE.Bridavan.Zseidlib;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Bindings
{
    /// <summary>
    /// The vendor's eID SDK is not on this host: creating its bound object fails as a missing Java class does,
    /// with a Java exception that MainActivity's InitZsEidLib catches (leaving the handle null).
    /// </summary>
    public class ZsEidLibTests
    {
        [Fact]
        public void CreatingTheEidLibraryFailsAsAMissingJavaClass()
        {
            System.Exception thrown = Record.Exception(() => new ZsEidLib(new Context()));

            var missing = Assert.IsType<Java.Lang.ClassNotFoundException>(thrown);
            Assert.Equal("be.bridavan.zseidlib.ZsEidLib", missing.Message);
        }
    }
}
