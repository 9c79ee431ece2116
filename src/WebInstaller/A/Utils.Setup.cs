using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using WebInstaller;

namespace A
{
    public sealed partial class Utils
    {
        // Every start reports here; it is the installer log, not a dialog.
        public static void ShowMessage(string message)
        {
            Log(message);
        }

        public static bool IsReady(WiParameters parameters)
        {
            return parameters != null && !string.IsNullOrEmpty(parameters.Edition) && !string.IsNullOrEmpty(parameters.Version);
        }

        public static string PreviousInstallFolder
        {
            get { return DataFolder; }
        }

        public static string DownloadFolder
        {
            get
            {
                string folder = Path.Combine(DataFolder, "Download");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string ComputeFileSha256(string path)
        {
            try
            {
                using (SHA256 sha = SHA256.Create())
                using (FileStream inputStream = File.OpenRead(path))
                {
                    StringBuilder hex = new StringBuilder();
                    foreach (byte num in sha.ComputeHash(inputStream))
                        hex.Append(num.ToString("x2"));
                    return hex.ToString();
                }
            }
            catch (Exception ex)
            {
                Log(ixbeVel.localization.UtilityTexts.Error + ex);
                return string.Empty;
            }
        }

        public static void SetSecurityProtocol()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }

        // Returns the licence saved by an earlier install when it belongs to the saved product key, or a new Licence
        public static Licence ReadLicenseFile(string file, string key)
        {
            Licence licence = Licence.Load(file);
            if (licence == null || (!string.IsNullOrEmpty(key) && licence.ProductKey != key))
            {
                Log("No licence of product key " + key + " in " + file);
                return new Licence();
            }
            return licence;
        }

        /// <summary>
        /// Reads the JSON of the parameters file.
        /// </summary>
        public sealed class ParametersReader
        {
            public static ParametersReader Create()
            {
                return new ParametersReader();
            }

            public object DeserializeFromStream(Stream stream)
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    return new JavaScriptSerializer().Deserialize<WiParameters>(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// The cipher of the parameters file.
        /// </summary>
        public static class ParametersCipher
        {
            public static SymmetricAlgorithm CreateAlgorithm()
            {
                Aes aes = Aes.Create();
                using (SHA256 sha = SHA256.Create())
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes("ixbeVel.wiParameters"));
                aes.IV = new byte[16];
                return aes;
            }
        }
    }
}

namespace NetCode
{
    internal static class IO
    {
        // Where the data folder goes when the user's folders cannot be read.
        internal static string FallbackFolder
        {
            get { return System.IO.Path.GetTempPath(); }
        }
    }
}
