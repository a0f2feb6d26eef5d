/*
 * Ties one resting ECG recording's time and info text to an intervention id, all fixed once
 * constructed.
 */
using System;

namespace Norderel.SDK.Defigard.Touch7
{
    public class RestingEcgInfo
    {
        public RestingEcgInfo(string interventionId, DateTime recordingTime, string info)
        {
            this.InterventionId = interventionId;
            this.RecordingTime = recordingTime;
            this.Info = info;
        }

        public string InterventionId { get; private set; }
        public DateTime RecordingTime { get; private set; }
        public string Info { get; private set; }

        /// <summary>
        /// Example: id "I1" and info "ok" give "I1 / &lt;time&gt; - ok", the time in the current
        /// culture's default format.
        /// </summary>
        public override string ToString()
        {
            return $"{this.InterventionId} / {this.RecordingTime} - {this.Info}";
        }
    }
}
