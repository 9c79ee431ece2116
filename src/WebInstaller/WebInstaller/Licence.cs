using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using A;

namespace WebInstaller;

/// <summary>
/// The licence of the installed product, as the licence server activated it.
/// </summary>
public sealed class Licence : IDisposable
{
    // Public half of the licence server's signing key; the service key is its signature of the product key and the customer id.
    private const string ServerKey = "<RSAKeyValue><Modulus>pHFKc5P4xeI5/j13FfXWzhbMbIElcvNT2ILuNhqFBHEh2ppZswz/GFfSD+DIYr7x7UpnuyF/6KnpWHB8R9tqSB2Ew5a6FeFvlCfCbIBxVDtJaQNU6eDALDQpP8sbQbk3Zl7C9kCFu8OYddPi+pchFAseecbrw6UkMQBaGiyp95YgTRr87hZs5PSIaqsnx0Czm4Kct1pSCVyRUcyP6hQhZyEJViAyvwtAAlCnnLG0q0MOd5XNSAi7VUC1Byvl9W6gkXJay0PKDOcxoif7mTUt7yKjhdjHMS/Vh0nL7q+JtzeZmNBO2LnN0gsWcFTmVwyD2li3MMQeWHQNVQPClZzoqw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

    private const string FormatVersion = "1.0";

    public string Language { get; set; }

    public string Version { get; set; }

    public string ServiceKey { get; set; }

    public string ProductKey { get; set; }

    public string CustomerId { get; set; }

    public string ServiceId { get; set; }

    public string Edition { get; set; }

    /// <summary>
    /// The licence format version this installer writes and accepts.
    /// </summary>
    public string GetFormatVersion() => FormatVersion;

    /// <summary>
    /// The version shown in the window title, closing its parenthesis.
    /// </summary>
    public string GetTitleVersion() => Version + ")";

    /// <summary>
    /// Whether the licence is for the edition of this installation.
    /// </summary>
    public bool MatchesEdition(IInstallationContext context) => context != null && !string.IsNullOrEmpty(Edition) && string.Equals(Edition, context.EditionName, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Whether the licence is valid: a well-formed product key and customer id, and a service key signed by the licence server.
    /// </summary>
    public bool IsValid()
    {
        if (string.IsNullOrEmpty(CustomerId) || string.IsNullOrEmpty(ServiceKey) || ProductKey == null || !Regex.IsMatch(ProductKey, "^[A-Za-z0-9]{4}(-[A-Za-z0-9]{4}){3}$"))
        {
            return false;
        }

        try
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(ServerKey);
                return rsa.VerifyData(Encoding.UTF8.GetBytes(ProductKey + "|" + CustomerId), new SHA256CryptoServiceProvider(), Convert.FromBase64String(ServiceKey));
            }
        }
        catch (FormatException)
        {
            return false;
        }
    }

    /// <summary>
    /// Saves the licence to a file.
    /// </summary>
    public bool Save(string path)
    {
        try
        {
            File.WriteAllText(path, new JavaScriptSerializer().Serialize(this));
            return true;
        }
        catch (Exception ex)
        {
            A.Utils.Log("Licence not saved: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Loads a licence from a file, or null.
    /// </summary>
    public static Licence Load(string path)
    {
        try
        {
            return File.Exists(path) ? new JavaScriptSerializer().Deserialize<Licence>(File.ReadAllText(path)) : null;
        }
        catch (Exception ex)
        {
            A.Utils.Log("Licence not loaded: " + ex.Message);
            return null;
        }
    }

    public void Dispose()
    {
        ServiceKey = null;
        ServiceId = null;
    }
}
