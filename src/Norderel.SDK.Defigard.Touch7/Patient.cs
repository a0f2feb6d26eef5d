/*
 * Plain settable record of a patient's identity and demographics; nothing here checks or converts
 * the values.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    public class Patient
    {
        public string Id { get; set; }
        public PatientGender Gender { get; set; }
        public int Age { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public PatientType Type { get; set; }
    }
}
