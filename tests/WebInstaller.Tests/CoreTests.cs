using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using A;
using Xunit;

namespace WebInstaller.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SwitchesGiveEditionVersionAndConfigurationAndShortVersionsArePadded()
        {
            IInstallationContext context = InstallationContext.FromCommandLine(new[] { "/ed=EntServer", "/ver=6", "/unknown", "/ed=" });
            Assert.Equal("Enterprise Server", context.EditionName);
            Assert.Equal(new Version(6, 0, 0, 0), context.VersionNumber);
            Assert.Equal("partner", context.InstallationConfiguration.Value);

            context = InstallationContext.FromCommandLine(new[] { "/ver=7.2.1.3", "/ref=acme", "/ed=Essential" });
            Assert.Equal(new Version(7, 2, 1, 3), context.VersionNumber);
            Assert.Equal("acme", context.Referrer);
            Assert.Equal("ko", context.Language);
            Assert.StartsWith("http://download.example/updates/", context.InstallerURL);

            Assert.Null(InstallationContext.FromCommandLine(new[] { "/webinstaller", "/ed=Pro" }));
        }

        [Fact]
        public void EditionAliasesMapBothWaysAndUnknownNamesStay()
        {
            Assert.Equal("Professional", InstallationContext.GetFullEditionName("Pro"));
            Assert.Equal("Other", InstallationContext.GetFullEditionName("Other"));
            Assert.Null(InstallationContext.GetFullEditionName(null));
            Assert.Equal("Ess", ((InstallationContext)InstallationContext.FromCommandLine(new[] { "/ed=Essential", "/ver=7" })).GetShortEditionName());
            Assert.Equal("Other", ((InstallationContext)InstallationContext.FromCommandLine(new[] { "/ed=Other", "/ver=7" })).GetShortEditionName());
        }

        [Fact]
        public void PoolsDecodeTheirTextAndRefuseWhatIsNotThere()
        {
            Assert.Equal('.', (char)ConstantPool.GetInt32(448));
            Assert.Equal(1, ConstantPool.GetInt32(7748));
            Assert.Equal("/ed=", StringPool.Get(1764));
            Assert.Throws<KeyNotFoundException>(() => StringPool.Get(3));

            byte[] pool = ConstantPoolDecoder.Decode(97L, new MemoryStream(Encoding.UTF8.GetBytes("# comment\n8 -2 # minus two\n\n0 7\n")));
            Assert.Equal(-2, BitConverter.ToInt32(pool, 8));
            Assert.Equal(7, BitConverter.ToInt32(pool, 0));
            Assert.ThrowsAny<Exception>(() => ConstantPoolDecoder.Decode(97L, new MemoryStream(Encoding.UTF8.GetBytes("8 x\n"))));
        }

        [Fact]
        public void ReadOnlyDictionaryReadsAndRefusesEveryWrite()
        {
            IDictionary<string, int> dictionary = new ReadOnlyDictionary<string, int>(new Dictionary<string, int> { { "a", 1 }, { "b", 2 } });
            Assert.Equal(2, dictionary["b"]);
            Assert.True(dictionary.ContainsKey("a") && dictionary.TryGetValue("a", out int a) && a == 1);
            Assert.True(dictionary.IsReadOnly);
            KeyValuePair<string, int>[] copy = new KeyValuePair<string, int>[3];
            dictionary.CopyTo(copy, 1);
            Assert.Equal(new[] { null, "a", "b" }, Array.ConvertAll(copy, p => p.Key));

            foreach (Action write in new Action[] { () => dictionary.Add("c", 3), () => dictionary["a"] = 5, () => dictionary.Remove("a"), () => dictionary.Clear(), () => dictionary.Add(new KeyValuePair<string, int>("c", 3)), () => dictionary.Remove(new KeyValuePair<string, int>("a", 1)) })
            {
                Assert.Equal("The dictionary is read-only.", Assert.Throws<NotSupportedException>(write).Message);
            }

            Assert.Equal(2, dictionary.Count);
        }
    }
}
