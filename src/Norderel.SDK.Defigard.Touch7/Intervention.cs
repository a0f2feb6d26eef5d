/*
 * Identifies one intervention by id, index and start time, all fixed once constructed; ToString
 * gives a short label.
 */
using System;

namespace Norderel.SDK.Defigard.Touch7
{
    public class Intervention
    {
        public Intervention(string id, int index, DateTime startTime)
        {
            this.Id = id;
            this.Index = index;
            this.StartTime = startTime;
        }

        public string Id { get; private set; }
        public int Index { get; private set; }
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Index is left out; the time uses the current culture's default DateTime format.
        /// </summary>
        public override string ToString()
        {
            return $"{this.Id} - {this.StartTime}";
        }
    }
}
