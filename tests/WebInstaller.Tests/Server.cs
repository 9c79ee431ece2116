using System;
using System.IO;
using LicenceServer;
using Xunit;

namespace WebInstaller.Tests
{
    /// <summary>
    /// The licence/account server stand-in on this machine, at the port of the string pool's development URL
    /// (http://localhost:8765/), with its own data and update folders. Tests use fresh e-mail addresses.
    /// </summary>
    public sealed class Server : IDisposable
    {
        public const int Port = 8765;

        public Server()
        {
            string root = Path.Combine(Path.GetTempPath(), "wi-server-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            this.Updates = Directory.CreateDirectory(Path.Combine(root, "updates")).FullName;
            this.Stand = new StandInServer(Port, Path.Combine(root, "data"), this.Updates, "test-client-secret", TextWriter.Null);
            this.Stand.Start();
        }

        public StandInServer Stand { get; }

        public string Updates { get; }

        public static string NewEmail()
        {
            return "user" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.example";
        }

        public void Dispose()
        {
            this.Stand.Stop();
        }
    }

    [CollectionDefinition("server")]
    public sealed class ServerCollection : ICollectionFixture<Server>
    {
    }
}
