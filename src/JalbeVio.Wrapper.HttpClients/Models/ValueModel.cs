/*
 * Wraps a single value and marks it required for data-annotation validation.
 */
using System.ComponentModel.DataAnnotations;

namespace JalbeVio.Wrapper.HttpClients.Models
{
    public class ValueModel<T>
    {
        [Required]
        public T Value { get; set; }
    }
}
