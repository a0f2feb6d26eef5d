/*
 * Outcome of an uploaded file with its name, size, status and error list; the constructor starts
 * the list empty so callers can add without a null check.
 */
using System.Collections.Generic;

namespace JalbeVio.Wrapper.HttpClients.Models
{
    public class FlowResult
    {
        public FlowResult()
        {
            ErrorMessages = new List<string>();
        }

        public string FileName { get; set; }
        public long Size { get; set; }
        public FlowFileStatus Status { get; set; }
        public List<string> ErrorMessages { get; set; }
    }

    public enum FlowFileStatus
    {
        Error,
        Done,
        PartlyDone
    }
}
