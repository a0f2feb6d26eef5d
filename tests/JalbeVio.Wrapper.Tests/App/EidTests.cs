/*
 * Checks BelgianEid.FromBytes on identity and address files built here as tag-length-value
 * records. It covers field mapping, splitting street from house number with a toast when one part
 * is missing, rejection of a truncated record, and DateOfBirthParser across month names. File
 * encodes the records, and the assertions compare whole arrays or tuples so that one failure shows
 * every field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalbeVio.Wrapper.eIDReader;
using JalbeVio.Wrapper.Resources;
using Xunit;

namespace JalbeVio.Wrapper.Tests.App
{
    [Collection("Forms")]
    public class EidTests
    {
        /// <summary>
        /// Tag-length-value records as on the card; a length of 128 or more takes two bytes.
        /// </summary>
        private static byte[] File(params (byte Tag, string Value)[] records)
        {
            var bytes = new List<byte>();
            foreach (var (tag, value) in records)
            {
                var data = Encoding.UTF8.GetBytes(value);
                bytes.Add(tag);
                // Lengths of 128 or more take two bytes. For 130: 130 >> 7 = 1 gives 0x81 as the
                // first byte, then 130 & 0x7F = 2 gives 0x02.
                if (data.Length >= 128)
                    bytes.Add((byte)(0x80 | (data.Length >> 7)));
                // Below 128 this single byte is the whole length.
                bytes.Add((byte)(data.Length & 0x7F));
                bytes.AddRange(data);
            }
            return bytes.ToArray();
        }

        [Fact]
        public void FromBytes_ReadsIdentityAndAddress()
        {
            // The tag 0 record of 130 characters exercises the two-byte length. Only some of the
            // tags are asserted below.
            var identity = File((1, "card number"), (0, new string('x', 130)), (6, "80050112345"), (7, "Peeters"), (8, "Jan"), (9, "Karel Maria"),
                (11, "Leuven"), (12, "01 MEI 1980"), (13, "M"));
            var address = File((1, "Kerkstraat 12"), (2, "3000"), (3, "Leuven"));

            var eid = BelgianEid.FromBytes(identity, address);

            // "Kerkstraat 12" is expected to split into street "Kerkstraat" and number "12". The
            // date of birth is compared as an ISO-style string.
            Assert.Equal(
                new[] { "80050112345", "Peeters", "Jan", "Karel Maria", "Leuven", "1980-05-01T00:00:00", "Kerkstraat", "12", "3000", "Leuven" },
                new[] { eid.NationalNumber, eid.Name, eid.Firstname, eid.Middlenames, eid.PlaceOfBirth, eid.DateOfBirth, eid.Street, eid.HouseNumber, eid.ZipCode, eid.Municipality });
            // Tag 13 "M" gives not female. The test below uses "V" for female.
            Assert.False(eid.IsFemale);
        }

        [Theory]
        [InlineData("1ste Straat 5 bus 2", "1ste Straat", "5 bus 2", false)]
        [InlineData("Kerkstraat", "Kerkstraat", "", true)]
        public void FromBytes_SplitsStreetAndNumberAndAlertsWhenOneIsMissing(string streetAndNumber, string street, string number, bool alerted)
        {
            var toasts = new List<string>();
            Android.Widget.Toast.Shown = toasts.Add;

            var eid = BelgianEid.FromBytes(File((13, "V")), File((1, streetAndNumber)));
            Android.Widget.Toast.Shown = null;

            Assert.Equal((street, number), (eid.Street, eid.HouseNumber));
            Assert.True(eid.IsFemale);
            // Exactly one alert is expected when the number is missing, and none otherwise.
            Assert.Equal(alerted ? new[] { MobileResources.message_invalid_street_or_number } : new string[0], toasts);
        }

        [Fact]
        public void FromBytes_RecordLongerThanFileThrows()
        {
            var identity = File((7, "Peeters"));

            // Dropping the last two bytes leaves the length byte claiming 7 bytes when only 5
            // remain, which must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => BelgianEid.FromBytes(identity.Take(identity.Length - 2).ToArray(), new byte[0]));
        }

        /// <summary>
        /// Cases: a Dutch month, a German month with a non-ASCII letter, a bare year (January 1),
        /// and an unknown month and an empty value, which both give null.
        /// </summary>
        [Theory]
        [InlineData("01 MEI 1980", "1980-05-01")]
        [InlineData("07 MÄR 1965", "1965-03-07")]
        [InlineData("1980", "1980-01-01")]
        [InlineData("12 XYZ 1980", null)]
        [InlineData("", null)]
        public void DateOfBirthParser_ReadsDutchFrenchAndGermanDates(string value, string expected)
        {
            // The parser takes raw UTF-8 bytes. A null result stays null through ?. and is
            // compared with the null expectation.
            Assert.Equal(expected, DateOfBirthParser.Parse(Encoding.UTF8.GetBytes(value))?.ToString("yyyy-MM-dd"));
        }
    }
}
