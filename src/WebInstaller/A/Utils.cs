using Microsoft.Win32;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Text;
using System.Security.Cryptography;
using WebInstaller;
using ixbeVel.localization;
using NetCode;

namespace A
{
    public sealed partial class Utils
    {
        public static void Log(string message)
        {
            string folder = Utils.DataFolder;
            if (!Directory.Exists(folder))
                System.IO.Directory.CreateDirectory(folder);
            string path = folder + "\\" + "log.txt";
            new Logger(path).Add(message);
        }

        public static string Reverse(string text)
        {
            char[] arr = text.ToCharArray();
            Array.Reverse(arr);
            return new string(arr);
        }

        public static string GetMd5Hash(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            byte[] hash = MD5.Create().ComputeHash(bytes);
            text = string.Empty;
            foreach (byte num in hash)
                text += num.ToString("x2");
            return text.ToLower();
        }

        public static string GetFileMd5Hash(string path)
        {
            try
            {
                using (MD5 md5 = MD5.Create())
                {
                    using (FileStream inputStream = File.OpenRead(path))
                    {
                        byte[] hash = md5.ComputeHash(inputStream);
                        string hex = string.Empty;
                        foreach (byte num in hash)
                            hex += num.ToString("x2");
                        return hex.ToLower();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Log(UtilityTexts.Error + ex);
                return string.Empty;
            }
        }

        public static string ToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string FromBase64(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        public static string GenerateKey()
        {
            string hex = Utils.GetMd5Hash(Utils.GenerateRandomString(32)).ToLower();
            int startIndex = Convert.ToInt32(hex.Substring(4, 2), 16);
            if (startIndex >= 19)
                startIndex -= 10;
            if (startIndex >= 27)
                startIndex -= 27;
            int key = startIndex + 7777;

            string[] parts = new string[10]
            {
                hex.Substring(0, 8), UtilityTexts.Hyphen, hex.Substring(8, 8), UtilityTexts.Hyphen,
                hex.Substring(16, 8), UtilityTexts.Hyphen, key.ToString(UtilityTexts.HardwareKey), hex.Substring(24, 8),
                UtilityTexts.Hyphen, hex.Substring(32)
            };
            return string.Concat(parts);
        }

        public static string GenerateRandomString(int length)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            Random random = new Random();
            string part;
            string chars = "abcdefghijklmnopqrstuvwxyz";
            for (int index = 0; index < length; ++index)
            {
                if (random.Next(0, 2) < 1)
                {
                    part = chars.Substring(random.Next(0, chars.Length), 1);
                }
                else
                {
                    int num = random.Next(0, 10);
                    part = num.ToString();
                }
                builder.Append(part);
            }
            return builder.ToString();
        }

        public static string ToSnakeCase(string text)
        {
            return string.Concat(text.Select((c, i) => i <= 0 || !char.IsUpper(c) ? c.ToString() : "_" + c.ToString())).ToLower();
        }

        // Returns WiParameters from file, or New WiParameters if fails
        public static WebInstaller.WiParameters LoadParameters(string path)
        {
            FileStream stream = null;
            try
            {
                stream = System.IO.File.Open(path, FileMode.Open, FileAccess.Read);
                WebInstaller.WiParameters param = (Utils.ParametersReader.Create().DeserializeFromStream(
                    Program.DecompressStream(
                        Utils.ParametersCipher.CreateAlgorithm().CreateDecryptor(), stream)) as WiParameters);
                stream.Close();
                return param;
            }
            catch (Exception ex)
            {
                Log(UtilityTexts.Error + ex);
                if (stream != null)
                    stream.Close();
                return new WiParameters();
            }
        }

        public static string DataFolder
        {
            get
            {
                try
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.None), UtilityTexts.SolroTo, UtilityTexts.ctp);
                }
                catch
                {
                    return IO.FallbackFolder;
                }
            }
        }
    }
}
