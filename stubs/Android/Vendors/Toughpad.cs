// Stand-in of the Toughpad API (Java package com.panasonic.toughpad.android) behind the tablet's built-in
// smart-card reader: that reader is the CCID card-reader stand-in ($JALBEVIO_EID_CARD; unset: the tablet
// lists no reader).
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Stubs.Android.Devices;

namespace Stubs.Android.Vendors
{
    [JavaClass("com/panasonic/toughpad/android/api/ToughpadApi")]
    internal static class ToughpadApi
    {
        private static bool _initialized;

        [JavaMember("isAlreadyInitialized.()Z")]
        public static bool IsAlreadyInitialized() => _initialized;

        /// <summary>
        /// Binds to the tablet's service, which tells the listener at once (API version 1).
        /// </summary>
        [JavaMember("initialize.(Landroid/content/Context;Lcom/panasonic/toughpad/android/api/ToughpadApiListener;)V")]
        public static void Initialize(global::Android.Content.Context context, IJavaObject listener)
        {
            _initialized = true;
            JavaClasses.Call(listener, "onApiConnected", "(I)V", 1);
        }

        [JavaMember("destroy.()V")]
        public static void Destroy() => _initialized = false;
    }

    [JavaClass("com/panasonic/toughpad/android/api/smartcard/SmartCardReaderManager")]
    internal static class SmartCardReaderManager
    {
        [JavaMember("getSmartCardReaders.()Ljava/util/List;")]
        public static List<object> GetSmartCardReaders()
        {
            var reader = CcidCardReader.FromSetting();
            return reader == null ? new List<object>() : new List<object> { new SmartCardReaderApiToContract(reader) };
        }
    }

    /// <summary>
    /// The API's reader, the SDK's adapter over the service's reader; a T=0 reader, so it repeats a command
    /// the card answers with the length it wants.
    /// </summary>
    [JavaClass("com/panasonic/toughpad/android/apitocontract/SmartCardReaderApiToContract")]
    internal class SmartCardReaderApiToContract
    {
        private readonly CcidCardReader _reader;
        private bool _enabled;

        public SmartCardReaderApiToContract(CcidCardReader reader)
        {
            _reader = reader;
        }

        [JavaMember("isEnabled.()Z")]
        public bool IsEnabled() => _enabled;

        [JavaMember("enable.()V")]
        public void Enable() => _enabled = true;

        [JavaMember("disable.()V")]
        public void Disable() => _enabled = false;

        [JavaMember("isCardPresent.()Z")]
        public bool IsCardPresent() => _enabled && _reader.CardInserted;

        [JavaMember("beginExclusive.()V")]
        public void BeginExclusive()
        {
        }

        [JavaMember("endExclusive.()V")]
        public void EndExclusive()
        {
        }

        /// <summary>
        /// Powers the card; its ATR.
        /// </summary>
        [JavaMember("connect.(Ljava/lang/String;)[B")]
        public byte[] Connect(string protocol) => _reader.PowerOn();

        [JavaMember("transmit.([B)[B")]
        public byte[] Transmit(byte[] apdu) => _reader.TransmitT0(apdu);

        [JavaMember("disconnect.(Z)V")]
        public void Disconnect(bool reset) => _reader.PowerOff();
    }
}
