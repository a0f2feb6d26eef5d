/*
 * Lists eID reader connection kinds: USB, Bluetooth variants, Toughpad and Melledor.
 */
namespace JalbeVio.Wrapper.Enums
{
    public enum EidReaderPreference
    {
        Usb,
        Bluetooth,
        BluetoothLe,
        Toughpad,
        Melledor
    }
}
