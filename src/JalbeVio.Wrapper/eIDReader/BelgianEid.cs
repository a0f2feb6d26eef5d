/*
 * Builds a person record from two byte blocks of tag-length-value records. FromBytes runs
 * ReadIdentity and then ReadAddress; each walks its block with ReadBytes and copies known tags
 * into properties as UTF-8 text, ignoring other tags and letting a repeated tag overwrite the
 * earlier value. The street field is split into Street and HouseNumber. When either part is empty,
 * the text's letter-digit shape goes to analytics with the device id and the user is alerted.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AppCenter.Analytics;
using JalbeVio.Wrapper.Events;
using JalbeVio.Wrapper.Services;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.eIDReader
{
    public class BelgianEid
    {
        public String NationalNumber { get; set; }
        public String Name { get; set; }
        public string Firstname { get; set; }
        public string Middlenames { get; set; }
        public String PlaceOfBirth { get; set; }
        public string DateOfBirth { get; set; }
        public bool IsFemale { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string ZipCode { get; set; }
        public string Municipality { get; set; }
        public string StreetAndNumber
        {
            set { SetStreetAndNumber(value); }
        }

        /// <summary>
        /// Only an exact "M" gives male; any other code, including an empty one, sets IsFemale.
        /// </summary>
        public void SetGender(String eIdGenderCode)
        {
            IsFemale = eIdGenderCode != "M";
        }

        void SetStreetAndNumber(String eidStreetAndNumber)
        {
            if (eidStreetAndNumber == null)
                return;

            // Splits at the first digit, e.g. "Kerkstraat 12 bus 3" gives Street "Kerkstraat" and
            // HouseNumber "12 bus 3".
            var indexOfNumber = eidStreetAndNumber.IndexOfAny("0123456789".ToCharArray());

            // A leading digit belongs to the street name, so the search restarts at the first
            // space: "11 Novemberlaan 7" gives "11 Novemberlaan" and "7". Without a space it finds
            // index 0 again and Street stays empty.
            if (indexOfNumber == 0)
            {
                var indexOfSpace = eidStreetAndNumber.IndexOf(' ');
                indexOfNumber = eidStreetAndNumber.IndexOfAny("0123456789".ToCharArray(), indexOfSpace == -1 ? 0 : indexOfSpace);
            }

            // Text without digits becomes the whole street with an empty HouseNumber, which
            // triggers the report below.
            if (indexOfNumber < 0)
                indexOfNumber = eidStreetAndNumber.Length;

            Street = eidStreetAndNumber.Substring(0, indexOfNumber).Trim();
            HouseNumber = eidStreetAndNumber.Substring(indexOfNumber).Trim();

            if (string.IsNullOrEmpty(Street) || string.IsNullOrEmpty(HouseNumber))
            {
                var stringPattern = SyntaxifyStreetAndNumber(eidStreetAndNumber);
                Analytics.TrackEvent("InvalidStreetAndHouseNumber", new InvalidStreetAndHouseNumberEvent(stringPattern, App.Config.DeviceId));
                var alertService = DependencyService.Resolve<IAlertService>();
                alertService?.Alert(Resources.MobileResources.title_invalid_street_or_number, Resources.MobileResources.message_invalid_street_or_number);
            }
        }

        /// <summary>
        /// Keeps only the shape of the text: uppercase becomes A, lowercase a, digits D, and other
        /// characters are unchanged, e.g. "Rue 5" becomes "Aaa D". Digits are replaced last so that
        /// the inserted D is not turned into A.
        /// </summary>
        string SyntaxifyStreetAndNumber(string eidStreetAndNumber)
        {
            return 
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(
                            eidStreetAndNumber, 
                                "[A-Z]", 
                                    "A"
                            ),
                            "[a-z]",
                            "a"
                    ),
                    "[0-9]",
                    "D"
                );
        }

        /// <summary>
        /// Any ArgumentException from a malformed block reaches the caller.
        /// </summary>
        public static BelgianEid FromBytes(byte[] identityBytes, byte[] addressBytes)
        {
            var belgianEid = new BelgianEid();

            belgianEid.ReadIdentity(identityBytes);
            belgianEid.ReadAddress(addressBytes);

            return belgianEid;
        }

        void ReadIdentity(byte[] identityBytes)
        {
            ReadBytes(identityBytes, (tag, value) =>
            {
                switch (tag)
                {
                    case 6:
                        NationalNumber = GetUtf8EncodedString(value);
                        break;
                    case 7:
                        Name = GetUtf8EncodedString(value);
                        break;
                    case 8:
                        Firstname = GetUtf8EncodedString(value);
                        break;
                    case 9:
                        Middlenames = GetUtf8EncodedString(value);
                        break;
                    case 11:
                        PlaceOfBirth = GetUtf8EncodedString(value);
                        break;
                    case 12:
                        // Stored with the sortable "s" pattern, or as empty text when the parser
                        // returns null.
                        DateOfBirth = DateOfBirthParser.Parse(value)?.ToString("s") ?? "";
                        break;
                    case 13:
                        SetGender(GetUtf8EncodedString(value));
                        break;
                }
            });
        }

        private static string GetUtf8EncodedString(byte[] value)
        {
            return Encoding.UTF8.GetString(value, 0, value != null ? value.Length : 0);
        }


        void ReadAddress(byte[] addressBytes)
        {
            ReadBytes(addressBytes, (tag, value) =>
            {
                switch (tag)
                {
                    case 1:
                        StreetAndNumber = GetUtf8EncodedString(value);
                        break;
                    case 2:
                        ZipCode = GetUtf8EncodedString(value);
                        break;
                    case 3:
                        Municipality = GetUtf8EncodedString(value);
                        break;
                }
            });
        }

        /// <summary>
        /// Each record is a tag byte, a length and that many value bytes. The length uses the low
        /// seven bits, and while the high bit is set each next byte adds seven more: 0x05 means 5,
        /// and 0x81 0x05 means 1*128+5=133. The loop stops once fewer than two bytes remain.
        /// </summary>
        private void ReadBytes(byte[] bytes, Action<byte, byte[]> process)
        {
            int position = 0;

            while (position < bytes.Length - 1)
            {
                byte tag = bytes[position];

                position++;

                byte lengthByte = bytes[position];

                int length = lengthByte & 0x7F;

                while ((lengthByte & 0x80) == 0x80)
                {
                    position++;

                    if (position >= bytes.Length)
                        throw new ArgumentException("Length field exceeds the available data.", nameof(bytes));

                    lengthByte = bytes[position];

                    length = (length << 7) + (lengthByte & 0x7F);

                    // Checked on each continuation byte, so a long run of them cannot grow the
                    // length far past the data.
                    if (length > bytes.Length)
                        throw new ArgumentException("Length exceeds the available data.", nameof(bytes));
                }
                position++;

                // Tag 0 records are skipped by moving past their length; if that lands past the
                // end, the loop just ends.
                if (tag == 0x00)
                {
                    position = position + length;
                }
                else
                {
                    // Rejects a value that would run past the end of the data instead of copying
                    // part of it.
                    if (length > bytes.Length - position)
                        throw new ArgumentException("Length exceeds the available data.", nameof(bytes));

                    byte[] value = new byte[length];

                    Array.Copy(bytes, position, value, 0, length);

                    process(tag, value);

                    position = position + length;
                }
            }
        }
    }
}
