// Stand-in of Java.Util.UUID.
namespace Java.Util
{
    public class UUID : Java.Lang.Object
    {
        private readonly System.Guid _value;

        private UUID(System.Guid value)
        {
            _value = value;
        }

        /// <summary>
        /// Bad text throws FormatException, not Java's IllegalArgumentException.
        /// </summary>
        public static UUID FromString(string name) => new UUID(System.Guid.Parse(name));

        public override string ToString() => _value.ToString();
    }
}
