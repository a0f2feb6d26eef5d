// Stand-in of Xam.Plugin.DeviceInfo: the device id is this machine's id (/etc/machine-id).
using System;
using System.IO;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public interface IDeviceInfo
    {
        string Id { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        private static readonly Lazy<IDeviceInfo> Implementation = new Lazy<IDeviceInfo>(() => new MachineDeviceInfo());

        public static IDeviceInfo Current => Implementation.Value;
    }

    /// <summary>
    /// Reads the machine id once; falls back to the machine name where no id file exists.
    /// </summary>
    public class MachineDeviceInfo : IDeviceInfo
    {
        private static readonly string[] MachineIdFiles = { "/etc/machine-id", "/var/lib/dbus/machine-id" };

        public string Id { get; }

        public MachineDeviceInfo()
        {
            foreach (var file in MachineIdFiles)
            {
                if (File.Exists(file))
                {
                    var id = File.ReadAllText(file).Trim();
                    if (id.Length > 0)
                    {
                        Id = id;
                        return;
                    }
                }
            }
            Id = Environment.MachineName;
        }
    }
}
