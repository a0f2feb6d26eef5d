/*
 * Enumerates the modes the device can run in, from production to development.
 */
namespace JalbeVio.Wrapper.Models
{
    public enum DeviceMode
    {
        Production, Test, Preview, AbiTest, Development
    }
}
