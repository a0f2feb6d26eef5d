/*
 * Wraps an operation's outcome: Succeed sets Data and leaves Success at its default of true, while
 * Fail sets Success false with a reason and leaves Data at default(T).
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public class DefibrillatorResult<T>
    {
        public bool Success { get; set; } = true;
        public T Data { get; set; }
        public string FailureReason { get; set; }

        public static DefibrillatorResult<T> Fail(string reason)
        {
            return new DefibrillatorResult<T> {Success = false, FailureReason = reason};
        }
        
        public static DefibrillatorResult<T> Succeed(T data)
        {
            return new DefibrillatorResult<T>
            {
                Data = data
            };
        }
    }
}
