// Stand-in of the ZsEidLib SDK (Java package be.bridavan.zseidlib) behind the Melledor eID reader: the
// reader it finds when scanning is the CCID card-reader stand-in ($JALBEVIO_EID_CARD; unset: none in
// range), and it reads and parses the card's identity and address files itself.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Stubs.Android.Devices;

namespace Stubs.Android.Vendors
{
    [JavaClass("be/bridavan/zseidlib/ZsEidLib")]
    internal class ZsEidLib
    {
        private readonly List<IJavaObject> _listeners = new List<IJavaObject>();
        private CcidCardReader _reader;

        [JavaMember("<init>.(Landroid/content/Context;)V")]
        public ZsEidLib(global::Android.Content.Context context)
        {
        }

        [JavaMember("initSDK.()Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public ReturnCode InitSdk() => ReturnCode.OK;

        [JavaMember("closeSDK.()Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public ReturnCode CloseSdk() => CloseReader();

        [JavaMember("registerCardEventListener.(Lbe/bridavan/zseidlib/ZsEidLib$OnCardEventListener;)V")]
        public void RegisterCardEventListener(IJavaObject listener) => _listeners.Add(listener);

        [JavaMember("unregisterCardEventListener.(Lbe/bridavan/zseidlib/ZsEidLib$OnCardEventListener;)V")]
        public void UnregisterCardEventListener(IJavaObject listener) => _listeners.Remove(listener);

        /// <summary>
        /// Connects to the reader in range, if any; a card in it is announced to the listeners.
        /// </summary>
        [JavaMember("startScanning.()V")]
        public void StartScanning()
        {
            _reader = CcidCardReader.FromSetting();
            if (_reader?.CardInserted == true)
                _listeners.ToList().ForEach(listener => JavaClasses.Call(listener, "onCardInserted", "()V"));
        }

        [JavaMember("isValidReader.()Z")]
        public bool IsValidReader() => _reader != null;

        [JavaMember("getCardStatus.()Lbe/bridavan/zseidlib/reader/CardStatus;")]
        public CardStatus GetCardStatus() => _reader?.CardInserted == true ? CardStatus.CardPresent : CardStatus.CardAbsent;

        [JavaMember("powerOnCard.()Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public ReturnCode PowerOnCard() => _reader == null ? ReturnCode.NoReader : _reader.PowerOn() == null ? ReturnCode.CardNotPresent : ReturnCode.OK;

        [JavaMember("powerOffCard.()Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public ReturnCode PowerOffCard()
        {
            _reader?.PowerOff();
            return _reader == null ? ReturnCode.NoReader : ReturnCode.OK;
        }

        [JavaMember("closeReader.()Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public ReturnCode CloseReader()
        {
            _reader = null;
            return ReturnCode.OK;
        }

        [JavaMember("getIdentity.()Lbe/bridavan/zseidlib/beid/Identity;")]
        public Identity GetIdentity() => ReadFile(0x4031) is byte[] file ? new Identity(file) : null;

        [JavaMember("getAddress.()Lbe/bridavan/zseidlib/beid/Address;")]
        public Address GetAddress() => ReadFile(0x4033) is byte[] file ? new Address(file) : null;

        /// <summary>
        /// SELECT FILE 3F00/DF01/id, then READ BINARY until the card ends the file; null when a select fails.
        /// </summary>
        private byte[] ReadFile(int id)
        {
            foreach (var folder in new[] { 0x3F00, 0xDF01, id })
            {
                if (!Ok(_reader?.Transmit(new byte[] { 0x00, 0xA4, 0x02, 0x0C, 0x02, (byte)(folder >> 8), (byte)folder })))
                    return null;
            }
            var file = new List<byte>();
            byte[] response;
            while (Ok(response = _reader.TransmitT0(new byte[] { 0x00, 0xB0, (byte)(file.Count >> 8), (byte)file.Count, 0x00 })))
                file.AddRange(response.Take(response.Length - 2));
            return file.ToArray();
        }

        private static bool Ok(byte[] response) => response?.Length >= 2 && response[response.Length - 2] == 0x90 && response[response.Length - 1] == 0x00;
    }

    /// <summary>
    /// An eID file as the SDK parses it: its tag-length-value records, values as text.
    /// </summary>
    internal abstract class EidFile
    {
        private readonly Dictionary<int, string> _records = new Dictionary<int, string>();

        protected EidFile(byte[] file)
        {
            for (var i = 0; i + 1 < file.Length; i += 2 + file[i + 1])
                _records[file[i]] = Encoding.UTF8.GetString(file, i + 2, System.Math.Min(file[i + 1], file.Length - i - 2));
        }

        protected string Record(int tag) => _records.TryGetValue(tag, out var value) ? value : null;
    }

    [JavaClass("be/bridavan/zseidlib/beid/Identity")]
    internal class Identity : EidFile
    {
        public Identity(byte[] file) : base(file)
        {
        }

        [JavaMember("getNationalNumber.()Ljava/lang/String;")]
        public string GetNationalNumber() => Record(6);

        [JavaMember("getName.()Ljava/lang/String;")]
        public string GetName() => Record(7);

        [JavaMember("getFirstName.()Ljava/lang/String;")]
        public string GetFirstName() => Record(8);

        [JavaMember("getOtherName.()Ljava/lang/String;")]
        public string GetOtherName() => Record(9);

        [JavaMember("getBirthLocation.()Ljava/lang/String;")]
        public string GetBirthLocation() => Record(11);

        [JavaMember("getBirthDate.()Ljava/lang/String;")]
        public string GetBirthDate() => Record(12);

        [JavaMember("getSex.()Ljava/lang/String;")]
        public string GetSex() => Record(13);
    }

    [JavaClass("be/bridavan/zseidlib/beid/Address")]
    internal class Address : EidFile
    {
        public Address(byte[] file) : base(file)
        {
        }

        [JavaMember("getStreetAndNumber.()Ljava/lang/String;")]
        public string GetStreetAndNumber() => Record(1);

        [JavaMember("getZip.()Ljava/lang/String;")]
        public string GetZip() => Record(2);

        [JavaMember("getMunicipality.()Ljava/lang/String;")]
        public string GetMunicipality() => Record(3);
    }

    /// <summary>
    /// A Java enum constant: it shows as its name.
    /// </summary>
    internal class JavaEnum
    {
        protected JavaEnum(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    [JavaClass("be/bridavan/zseidlib/domain/ReturnCode")]
    internal sealed class ReturnCode : JavaEnum
    {
        [JavaMember("OK.Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public static readonly ReturnCode OK = new ReturnCode("OK");

        [JavaMember("CardError.Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public static readonly ReturnCode CardError = new ReturnCode("CardError");

        [JavaMember("CardNotPresent.Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public static readonly ReturnCode CardNotPresent = new ReturnCode("CardNotPresent");

        [JavaMember("NoReader.Lbe/bridavan/zseidlib/domain/ReturnCode;")]
        public static readonly ReturnCode NoReader = new ReturnCode("NoReader");

        private ReturnCode(string name) : base(name)
        {
        }
    }

    [JavaClass("be/bridavan/zseidlib/reader/CardStatus")]
    internal sealed class CardStatus : JavaEnum
    {
        [JavaMember("CardPresent.Lbe/bridavan/zseidlib/reader/CardStatus;")]
        public static readonly CardStatus CardPresent = new CardStatus("CardPresent");

        [JavaMember("CardAbsent.Lbe/bridavan/zseidlib/reader/CardStatus;")]
        public static readonly CardStatus CardAbsent = new CardStatus("CardAbsent");

        private CardStatus(string name) : base(name)
        {
        }
    }
}
