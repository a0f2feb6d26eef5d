/*
 * Contract for showing an alert made of a title and a message.
 */
namespace JalbeVio.Wrapper.Services
{
    public interface IAlertService
    {
        void Alert(string title, string message);
    }
}
