/*
 * Groups nested exception types for step errors. PoolNotFoundException carries caller-supplied
 * text in CustomMessage, or an empty string by default. These constructors leave the base
 * Exception message at its default.
 */
using System;

namespace SYRANO.Objects
{
    public class CustomExceptions
    {
        public CustomExceptions() { }

        public class BaseStepException : ApplicationException
        {
            private string _customMessage;

            public string CustomMessage
            {
                get { return _customMessage; }
                set { _customMessage = value; }
            }

            public BaseStepException()
            {

            }
        }

        public class PoolNotFoundException : BaseStepException
        {

            public PoolNotFoundException()
            {
                CustomMessage = string.Empty;
            }


            public PoolNotFoundException(string strCustomMessage)
            {
                CustomMessage = strCustomMessage;
            }
        }
    }
}
