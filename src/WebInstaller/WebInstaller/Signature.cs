/*
 * Computes HMAC-SHA1 signatures of a UTF-8 string under a UTF-8 secret, as hex or Base64 text.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace WebInstaller
{
    
    public sealed class Signature
    {
        
        public static string Sign(string input, string secret)
        {
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secret)))
            {
                using (var contentStream = new MemoryStream(Encoding.UTF8.GetBytes(input)))
                {
                    // Each digest byte becomes two lowercase hex digits, so the 20-byte SHA-1
                    // digest gives 40 characters.
                    return hmac.ComputeHash(contentStream).Aggregate(string.Empty, (hex, b) => hex + string.Format("{0:x2}", b), hex => hex);
                }
            }
        }

        
        public static string Base64Sign(string input, string secret)
        {
            // Base64-encodes the hex text's bytes rather than the raw digest, giving Base64 of 40
            // ASCII characters.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Sign(input, secret)));
        }
    }
}
