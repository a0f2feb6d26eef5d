/*
 * Passes the device id and the API and identity URLs from App.Config to the PDF generator as
 * read-only values.
 */
using JalbeVio.Wrapper.Defibrillators;

namespace JalbeVio.Wrapper
{
  public class PdfGeneratorConfig : IPdfGeneratorConfig
  {
    public string DeviceId => App.Config.DeviceId;

    public string ApiUrl => App.Config.ApiUrl;

    public string IdentityUrl => App.Config.IdentityUrl;
  }
}
