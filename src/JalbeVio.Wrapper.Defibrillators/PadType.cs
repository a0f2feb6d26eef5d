/*
 * Pad size categories; Unknown is zero and therefore the default value.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public enum PadType
    {
        Unknown = 0,
        Adult = 10,
        Child = 20,
        Neonate = 30
    }
}
