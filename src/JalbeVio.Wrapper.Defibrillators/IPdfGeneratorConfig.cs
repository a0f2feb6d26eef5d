/*
 * Read-only device id and two URLs for configuring a PDF generator.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public interface IPdfGeneratorConfig
    {
        string DeviceId { get; }
        string ApiUrl { get; }
        string IdentityUrl { get; }
    }
}
