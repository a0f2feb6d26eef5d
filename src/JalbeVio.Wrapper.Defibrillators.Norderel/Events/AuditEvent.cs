/*
 * Marks an SDK event with a tag that each instance copies from the shared static number when it is
 * constructed.
 */
using Norderel.SDK.Defigard.Touch7;

namespace JalbeVio.Wrapper.Defibrillators.Norderel.Events
{
    public class AuditEvent : Event
    {
        #region - Declarations -

        /// <summary>
        /// Non-readonly and static, so a change here affects only instances created afterwards.
        /// </summary>
        public static int TagNumber = 20494;

        public int Tag { get; private set; } = AuditEvent.TagNumber;

        #endregion
    }
}
