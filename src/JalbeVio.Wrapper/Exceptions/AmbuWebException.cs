/*
 * Application exception whose code must be the name of a constant in Codes. The constant's text
 * becomes ShortDescription, and the message is passed separately to the base exception.
 */
using System;
using System.Linq;
using System.Reflection;

namespace JalbeVio.Wrapper.Exceptions
{
    public class AmbuWebException : ApplicationException
    {
        public class Codes
        {
            public const String AMBUWEB_0000_00_000 = "BusinessException that is still to be put in the knowledge database";
            public const String AMBUWEB_0900_01_0001 = "The selected defibrillator is not supported";
        }

        public static AmbuWebException AMBUWEB_0900_01_0001 = new AmbuWebException("AMBUWEB_0900_01_0001", Resources.MobileResources.AMBUWEB_0900_01_0001);

        public String Code { get; set; }
        public String ShortDescription { get; }

        public AmbuWebException(String code, String message) : this(code, message, null)
        {
        }

        public AmbuWebException(String code, String message, Exception inner)
            : base(message, inner)
        {
            var fields = typeof(Codes).GetFields();

            // With an unknown code, the constructor throws an ApplicationException carrying this
            // partly built instance as its inner exception.
            if (!fields.Select(p => p.Name).Contains(code))
            {
                throw new ApplicationException("Unknown", this);
            }

            Code = code;

            // For example, the code AMBUWEB_0900_01_0001 gives the ShortDescription "The selected
            // defibrillator is not supported".
            ShortDescription = fields.First(p => p.Name == Code).GetRawConstantValue().ToString();
        }
    }
}
