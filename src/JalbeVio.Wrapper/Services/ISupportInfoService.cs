/*
 * Exposes read-only support information grouped into device, Ambuweb and setting details.
 */
namespace JalbeVio.Wrapper.Services
{
    public interface ISupportInfoService
    {
        SupportDeviceInfo SupportDeviceInfo { get; }
        SupportAmbuwebInfo SupportAmbuwebInfo { get; }
        SupportSettingInfo SupportSettingInfo { get; }

    }
}
