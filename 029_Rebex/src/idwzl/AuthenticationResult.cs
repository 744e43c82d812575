/*
 * Holds an authentication outcome: a success flag, plus an optional message and numeric code. The
 * one-argument constructor leaves Message null and Code zero. All setters are private, so only the
 * constructors set values.
 */
namespace idwzl
{
    internal class AuthenticationResult
    {
        private bool isSuccess;
        private string message;
        private int code;

        public bool IsSuccess
        {
            get { return isSuccess; }
            private set { isSuccess = value; }
        }

        public string Message
        {
            get { return message; }
            private set { message = value; }
        }

        public int Code
        {
            get { return code; }
            private set { code = value; }
        }

        public AuthenticationResult(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public AuthenticationResult(bool isSuccess, string message, int code)
        {
            IsSuccess = isSuccess;
            Message = message;
            Code = code;
        }
    }
}
