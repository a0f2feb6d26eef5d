/*
 * Gets a Bluetooth device stream by name prefix and UUID, and disposes the client.
 */
using System.IO;

namespace JalbeVio.Wrapper.Defibrillators
{
    public interface IBluetoothHelper
    {
        void DisposeBluetoothClient();
        Stream TryGetStream(string deviceNamePrefix, string deviceUuid);
    }
}
