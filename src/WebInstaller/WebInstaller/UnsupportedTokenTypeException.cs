/*
 * Signals a verification token whose type is anything other than "mac".
 */
namespace WebInstaller
{
    public sealed class UnsupportedTokenTypeException : VerificationException
    {
        
        public UnsupportedTokenTypeException()
          : base("Unsupported token type. Only \"mac\" type is supported.")
        {
        }
    }
}
