/*
 * Registration payload whose ExternalId is AppConfig.DeviceId, with non-alphanumeric characters
 * already replaced.
 */
namespace JalbeVio.Wrapper.Models
{
    public class DeviceRegistrationModel
    {
        public string ExternalId { get; set; }

        public static DeviceRegistrationModel From(AppConfig appConfig)
        {
            return new DeviceRegistrationModel
            {
                ExternalId = appConfig.DeviceId
            };
        }
    }
}
