/*
 * Reports a verification response that has no token type, with a message naming "mac" as the
 * supported type.
 */
namespace WebInstaller
{
    public sealed class MissingTokenTypeException : VerificationException
    {
        public override string Message
        {
            get
            {
                return string.Format("Missing token type in verification response. Supported type is \"{0}\"", "mac");
            }
        }
    }
}
