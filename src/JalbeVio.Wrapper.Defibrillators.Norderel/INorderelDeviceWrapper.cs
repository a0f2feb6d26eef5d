/*
 * Declares the asynchronous operations a caller uses against a defibrillator, including
 * connecting, reading device data and closing. Events, trend data and patient are fetched per
 * intervention id, and GetInterventionsAsync returns the interventions.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Norderel.SDK.Defigard.Touch7;

namespace JalbeVio.Wrapper.Defibrillators.Norderel
{
    public interface INorderelDeviceWrapper
    {
        Task ConnectAsync();
        Task CloseAsync();

        Task<ReadOnlyCollection<Event>> GetEventsAsync(string interventionId);
        Task<ReadOnlyCollection<TrendData>> GetTrendDataAsync(string interventionId);

        Task<Patient> GetPatientAsync(string interventionId);
        Task<ReadOnlyCollection<Intervention>> GetInterventionsAsync();
        Task<byte[]> GetLastRestingEcgAsync();
        Task<PatientType> ReadPatientTypeAsync();
        Task<DateTime> GetDateTimeAsync();
    }
}
