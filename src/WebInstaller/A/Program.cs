namespace A
{
  using System;
  using System.IO;
  using System.IO.Compression;
  using System.Security.Cryptography;
  using System.Windows.Forms;

  /// <summary>
  /// The main class.
  /// </summary>
  internal static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    /// <param name="args">
    /// Any command line arguments.
    /// </param>
    [STAThread]
    private static void Main(string[] args)
    {
      Pools.Initialize();
      Utils.SetSecurityProtocol();
      Application.EnableVisualStyles();

      Application.SetCompatibleTextRenderingDefault(ConstantPool.GetInt32(8108) != 0);

      IInstallationContext timings = InstallationContext.FromCommandLine(args);
      if (timings != null)
      {
        Application.Run(new MainForm(args, timings));
      }
    }

    /// <summary>
    /// Decrypts a stream, then decompresses it.
    /// </summary>
    /// <param name="decryptor">
    /// The decryptor of the stream.
    /// </param>
    /// <param name="input">
    /// The encrypted, compressed stream.
    /// </param>
    /// <returns>
    /// The plain stream.
    /// </returns>
    internal static Stream DecompressStream(ICryptoTransform decryptor, Stream input)
    {
      return new GZipStream(new CryptoStream(input, decryptor, CryptoStreamMode.Read), CompressionMode.Decompress);
    }
  }
}
