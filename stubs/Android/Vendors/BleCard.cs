// Stand-in of the MivoDex BleCard SDK class (Java com.mivoDex.reader.devicecontrol.BleCard) behind the
// CardEase Bluetooth LE reader: connected to the device of its address, it passes the card commands to the
// card-reader stand-in there and the card's answers back as they are (6C xx included).
using System.Linq;
using Android.Bluetooth;
using Java.Interop;
using Stubs.Android.Devices;

namespace Stubs.Android.Vendors
{
    [JavaClass("com/mivoDex/reader/devicecontrol/BleCard")]
    internal class BleCard
    {
        private CcidCardReader _reader;

        [JavaMember("<init>.(Ljava/lang/String;Landroid/content/Context;)V")]
        public BleCard(string address, global::Android.Content.Context context)
        {
            _reader = BluetoothAdapter.DefaultAdapter.GetRemoteDevice(address).Reader;
        }

        /// <summary>
        /// 1 when a card is in the reader.
        /// </summary>
        [JavaMember("getcardStatus.()I")]
        public int GetCardStatus() => _reader.CardInserted ? 1 : 0;

        /// <summary>
        /// 0 on success, as every call of the SDK.
        /// </summary>
        [JavaMember("PowerOn.()I")]
        public int PowerOn() => _reader.PowerOn() == null ? -1 : 0;

        [JavaMember("PowerOff.()I")]
        public int PowerOff()
        {
            _reader.PowerOff();
            return 0;
        }

        [JavaMember("transApdu.(I[B[I[B)I")]
        public int TransApdu(int sendLength, byte[] send, int[] receiveLength, byte[] receive)
        {
            var response = _reader.Transmit(send.Take(sendLength).ToArray());
            if (response == null)
                return -1;
            response.CopyTo(receive, 0);
            receiveLength[0] = response.Length;
            return 0;
        }

        [JavaMember("cardClose.()V")]
        public void CardClose()
        {
        }
    }
}
