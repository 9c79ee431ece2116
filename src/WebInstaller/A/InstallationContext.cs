using imBuilder;
using ixbeVel.WebInstaller;
using Microsoft.WindowsAPICodePack.Shell.Taskbar;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using WebInstaller;
using WebInstaller.Localization;

using WebInstaller.Theme;

/// <summary>
///     Class for the common installer files
/// </summary>
namespace A {
    /// <summary>
    ///     Any installation configurations that we want to determine at run time.
    /// </summary>
    public sealed class InstallationContext : IInstallationContext, IDisposable {
        private static Dictionary<ContextStringKey, string> strings;
        private InstallationConfiguration installationConfiguration;
        private Version versionNumber;
        private string editionName;
        private string language;
        private string installerUrl;
        private string baseUrl;
        private Settings settings;

        public InstallationContext(Version version, string edition) {
            this.VersionNumber = version;
            this.EditionName = InstallationContext.GetFullEditionName(edition);
            this.InstallationConfiguration = new InstallationConfiguration();
            Initialize();
        }

        public InstallationContext(Version version, string edition, InstallationConfiguration configuration) {
            this.VersionNumber = version;
            this.EditionName = InstallationContext.GetFullEditionName(edition);
            this.InstallationConfiguration = configuration;
            Initialize();
        }

        public InstallationContext(Version version, string edition, InstallationConfiguration configuration, string language) {
            this.VersionNumber = version;
            this.EditionName = InstallationContext.GetFullEditionName(edition);
            this.InstallationConfiguration = configuration;
            this.Language = language;
            Initialize();
        }

        public static IInstallationContext FromCommandLine(string[] args) {
            string edition = string.Empty;
            Version version = null;
            string language = L10n.GetString(StringPool.Get(1661));
            InstallationConfiguration configuration = new InstallationConfiguration();
            bool requireArguments = ConstantPool.GetInt32(400) != 0;

            if (string.IsNullOrEmpty(language)) {
                language = InstallationContext.ReadDefaultLanguage();
            }

            string[] arguments = args;
            int index = ConstantPool.GetInt32(404);
            while (index < arguments.Length) {
                string argument = arguments[index];

                if (argument.StartsWith(StringPool.Get(1764)) && argument.Length > ConstantPool.GetInt32(408)) {
                    edition = argument.Substring(ConstantPool.GetInt32(412));
                } else if (argument.StartsWith(StringPool.Get(1773)) && argument.Length > ConstantPool.GetInt32(416)) {
                    version = InstallationContext.ParseVersion(argument.Substring(ConstantPool.GetInt32(420)));
                } else if (argument.StartsWith(StringPool.Get(1784)) && argument.Length > ConstantPool.GetInt32(424)) {
                    configuration.SetValue(argument.Substring(ConstantPool.GetInt32(428)));
                } else if (string.Equals(argument, StringPool.Get(1795))) {
                    requireArguments = ConstantPool.GetInt32(432) != 0;
                }

                index += ConstantPool.GetInt32(436);
            }

            if (string.IsNullOrEmpty(edition) || version == null) {
                if (File.Exists(string.Concat(Application.StartupPath, StringPool.Get(1822)))) {
                    WiParameters parameters = Utils.LoadParameters(string.Concat(Application.StartupPath, StringPool.Get(1822)));
                    edition = parameters.Edition;
                    version = ParseVersion(parameters.Version);

                    if (!string.IsNullOrEmpty(parameters.Referrer)) {
                        configuration.SetValue(parameters.Referrer);
                    }

                    requireArguments = parameters.WebInstallerMode;
                }
            }

            if (requireArguments) {
                if (string.IsNullOrEmpty(edition) || version == null) {
                    return null;
                }
            }

            if (string.IsNullOrEmpty(edition)) {
                edition = ReadEditionFromFile();
                if (string.IsNullOrEmpty(edition)) {
                    return null;
                }
            }

            if (version == null) {
                version = ReadVersionFromFile();
            }

            if (string.IsNullOrEmpty(configuration.Value)) {
                configuration.SetValue(InstallationContext.DefaultConfigurationFor(edition));
            }

            return new InstallationContext(version, edition, configuration, language);
        }

        private static Version ParseVersion(string text) {
            char[] separators = new char[ConstantPool.GetInt32(440)];
            separators[ConstantPool.GetInt32(444)] = (char)ConstantPool.GetInt32(448);
            int parts = text.Split(separators).Length;

            while (parts < ConstantPool.GetInt32(456)) {
                text = string.Concat(text, StringPool.Get(1837));
                parts += ConstantPool.GetInt32(452);
            }

            return new Version(text);
        }

        public InstallationConfiguration InstallationConfiguration {
            get {
                return installationConfiguration;
            }
            private set {
                installationConfiguration = value;
            }
        }

        public Version VersionNumber {
            get {
                return versionNumber;
            }
            private set {
                versionNumber = value;
            }
        }

        public string EditionName {
            get {
                return editionName;
            }
            private set {
                editionName = value;
            }
        }

        public string Edition {
            get {
                return this.InstallationConfiguration.Value;
            }
        }

        public string Language {
            get {
                return language;
            }
            private set {
                language = value;
            }
        }

        public string InstallerURL {
            get {
                return installerUrl;
            }
            private set {
                installerUrl = value;
            }
        }

        public string BaseUrl {
            get {
                return baseUrl;
            }
            private set {
                baseUrl = value;
            }
        }

        public string Referrer {
            get {
                return Edition;
            }
        }

        public string LicenceFile {
            get {
                return System.IO.Path.Combine(Utils.PreviousInstallFolder, "licence.json");
            }
        }

        public string LicenceKey {
            get {
                return Settings.ProductKey;
            }
        }

        public string HelpUrl {
            get {
                return "https://support.example/help/nointernet.htm";
            }
        }

        public Settings Settings {
            get {
                if (settings == null) {
                    settings = new Settings(System.IO.Path.Combine(InstallLocation, "settings.json"));
                }

                return settings;
            }
        }

        public string InstallLocation {
            get {
                try {
                    if (this.VersionNumber.Major > ConstantPool.GetInt32(460)) {
                        string prefixPart = string.Empty;
                        if (!string.IsNullOrEmpty(this.InstallationConfiguration.Prefix)) {
                            prefixPart = string.Concat(StringPool.Get(1842), this.InstallationConfiguration.Prefix);
                        }

                        string suffixPart = string.Empty;
                        if (!string.IsNullOrEmpty(this.InstallationConfiguration.Suffix)) {
                            suffixPart = string.Concat(StringPool.Get(826), this.InstallationConfiguration.Suffix);
                        }

                        string localAppData = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ConstantPool.GetInt32(464), (Environment.SpecialFolderOption)ConstantPool.GetInt32(468)), StringPool.Get(1847), string.Concat(new[] { StringPool.Get(1866), prefixPart, StringPool.Get(1887), this.EditionName, suffixPart }));

                        if (!Directory.Exists(localAppData)) {
                            localAppData = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ConstantPool.GetInt32(496), (Environment.SpecialFolderOption)ConstantPool.GetInt32(500)), StringPool.Get(1847), string.Concat(new[] { StringPool.Get(1866), prefixPart, StringPool.Get(1887), this.GetShortEditionName(), suffixPart }));
                        }

                        return localAppData;
                    }

                    int major = this.VersionNumber.Major;
                    return Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ConstantPool.GetInt32(528), (Environment.SpecialFolderOption)ConstantPool.GetInt32(532)), StringPool.Get(1847), string.Concat(StringPool.Get(1894), major.ToString(), StringPool.Get(1887), this.EditionName));
                } catch (Exception ex) {
                    Utils.Log(string.Concat(StringPool.Get(1919), ex.Message, Environment.NewLine));
                    return String.Empty;
                }
            }
        }

        public static string GetFullEditionName(string editionCode) {
            if (editionCode == null) {
                return null;
            }

            if (editionCode == StringPool.Get(1998)) {
                return StringPool.Get(2101);
            }

            if (editionCode == StringPool.Get(2005)) {
                return StringPool.Get(2233);
            }

            if (editionCode == StringPool.Get(2012)) {
                return StringPool.Get(2126);
            }

            if (editionCode == StringPool.Get(2029)) {
                return StringPool.Get(2198);
            }

            if (editionCode == StringPool.Get(2046)) {
                return StringPool.Get(2252);
            }

            if (editionCode == StringPool.Get(2063)) {
                return StringPool.Get(2161);
            }

            if (editionCode == StringPool.Get(2082)) {
                return StringPool.Get(2281);
            }

            return editionCode;
        }

        public string GetShortEditionName() {
            string edition = this.EditionName;

            if (edition != null) {
                if (edition == StringPool.Get(2198)) {
                    return StringPool.Get(2029);
                }

                if (edition == StringPool.Get(2126)) {
                    return StringPool.Get(2012);
                }

                if (edition == StringPool.Get(2101)) {
                    return StringPool.Get(1998);
                }

                if (edition == StringPool.Get(2161)) {
                    return StringPool.Get(2063);
                }

                if (edition == StringPool.Get(2233)) {
                    return StringPool.Get(2005);
                }

                if (edition == StringPool.Get(2252)) {
                    return StringPool.Get(2046);
                }

                if (edition == StringPool.Get(2281)) {
                    return StringPool.Get(2082);
                }
            }

            return this.EditionName;
        }

        private void Initialize() {
            if (this.VersionNumber != null) {
                string prefix;
                string suffix;
                string edition;

                if (this.VersionNumber.Major >= ConstantPool.GetInt32(600)) {
                    prefix = StringPool.Get(2312);
                    edition = this.EditionName;

                    if (edition == StringPool.Get(2387)) {
                        suffix = StringPool.Get(2405);
                    } else if (edition == StringPool.Get(2101)) {
                        suffix = StringPool.Get(2466);
                    } else if (edition == StringPool.Get(2161)) {
                        suffix = StringPool.Get(2515);
                    } else if (edition == StringPool.Get(2233)) {
                        suffix = StringPool.Get(2578);
                    } else if (edition == StringPool.Get(2281)) {
                        suffix = StringPool.Get(2625);
                    } else if (edition == StringPool.Get(2400)) {
                        suffix = StringPool.Get(2686);
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else if (this.VersionNumber.Major > ConstantPool.GetInt32(604) || (this.VersionNumber.Major == ConstantPool.GetInt32(608) && this.VersionNumber.Minor > ConstantPool.GetInt32(612))) {
                    prefix = StringPool.Get(2312);
                    string architecture = Environment.Is64BitOperatingSystem ? string.Empty : StringPool.Get(2731);
                    edition = this.EditionName;

                    if (edition == StringPool.Get(2101)) {
                        suffix = string.Concat(StringPool.Get(2738), architecture, StringPool.Get(2761));
                    } else if (edition == StringPool.Get(2161)) {
                        suffix = string.Concat(StringPool.Get(2788), architecture, StringPool.Get(2813));
                    } else if (edition == StringPool.Get(2233)) {
                        suffix = string.Concat(StringPool.Get(2852), architecture, StringPool.Get(2875));
                    } else if (edition == StringPool.Get(2281)) {
                        suffix = string.Concat(StringPool.Get(2900), architecture, StringPool.Get(2925));
                    } else if (edition == StringPool.Get(2400)) {
                        suffix = string.Concat(StringPool.Get(2962), architecture, StringPool.Get(2983));
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else if (this.VersionNumber.Major > ConstantPool.GetInt32(616) || (this.VersionNumber.Major == ConstantPool.GetInt32(620) && this.VersionNumber.Minor > ConstantPool.GetInt32(624))) {
                    prefix = StringPool.Get(2312);
                    edition = this.EditionName;

                    if (edition == StringPool.Get(2101)) {
                        suffix = StringPool.Get(2466);
                    } else if (edition == StringPool.Get(2161)) {
                        suffix = StringPool.Get(2515);
                    } else if (edition == StringPool.Get(2233)) {
                        suffix = StringPool.Get(2578);
                    } else if (edition == StringPool.Get(2281)) {
                        suffix = StringPool.Get(2625);
                    } else if (edition == StringPool.Get(2400)) {
                        suffix = StringPool.Get(2686);
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else if (this.VersionNumber.Major > ConstantPool.GetInt32(628)) {
                    prefix = StringPool.Get(2312);
                    edition = this.EditionName;

                    if (edition == StringPool.Get(2101)) {
                        suffix = StringPool.Get(2466);
                    } else if (edition == StringPool.Get(2126)) {
                        suffix = StringPool.Get(3028);
                    } else if (edition == StringPool.Get(2233)) {
                        suffix = StringPool.Get(2578);
                    } else if (edition == StringPool.Get(2252)) {
                        suffix = StringPool.Get(3089);
                    } else if (edition == StringPool.Get(2400)) {
                        suffix = StringPool.Get(2686);
                    } else if (edition == StringPool.Get(3008)) {
                        suffix = StringPool.Get(3148);
                    } else if (edition == StringPool.Get(3019)) {
                        suffix = StringPool.Get(3205);
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else {
                    switch (this.VersionNumber.Major - ConstantPool.GetInt32(656)) {
                        case 0:
                            prefix = StringPool.Get(3258);
                            edition = this.EditionName;

                            if (edition == StringPool.Get(2101)) {
                                suffix = StringPool.Get(3373);
                            } else if (edition == StringPool.Get(2126)) {
                                suffix = StringPool.Get(3398);
                            } else if (edition == StringPool.Get(2233)) {
                                suffix = StringPool.Get(3433);
                            } else if (edition == StringPool.Get(2252)) {
                                suffix = StringPool.Get(3456);
                            } else if (edition == StringPool.Get(3349)) {
                                suffix = StringPool.Get(3489);
                            } else if (edition == StringPool.Get(3364)) {
                                suffix = StringPool.Get(3512);
                            } else if (edition == StringPool.Get(3019)) {
                                suffix = StringPool.Get(3539);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        case 1:
                            prefix = StringPool.Get(3566);
                            edition = this.EditionName;

                            if (edition == StringPool.Get(2101)) {
                                suffix = StringPool.Get(2466);
                            } else if (edition == StringPool.Get(2126)) {
                                suffix = StringPool.Get(3028);
                            } else if (edition == StringPool.Get(2233)) {
                                suffix = StringPool.Get(2578);
                            } else if (edition == StringPool.Get(2252)) {
                                suffix = StringPool.Get(3089);
                            } else if (edition == StringPool.Get(3349)) {
                                suffix = StringPool.Get(3635);
                            } else if (edition == StringPool.Get(3364)) {
                                suffix = StringPool.Get(3690);
                            } else if (edition == StringPool.Get(3019)) {
                                suffix = StringPool.Get(3205);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        case 2:
                            prefix = StringPool.Get(3743);
                            edition = this.EditionName;

                            if (edition == StringPool.Get(2101)) {
                                suffix = StringPool.Get(2466);
                            } else if (edition == StringPool.Get(2126)) {
                                suffix = StringPool.Get(3028);
                            } else if (edition == StringPool.Get(2233)) {
                                suffix = StringPool.Get(2578);
                            } else if (edition == StringPool.Get(2252)) {
                                suffix = StringPool.Get(3089);
                            } else if (edition == StringPool.Get(3349)) {
                                suffix = StringPool.Get(3635);
                            } else if (edition == StringPool.Get(3008)) {
                                suffix = StringPool.Get(3148);
                            } else if (edition == StringPool.Get(3019)) {
                                suffix = StringPool.Get(3205);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        case 3:
                            prefix = StringPool.Get(3812);
                            edition = this.EditionName;

                            if (edition == StringPool.Get(2101)) {
                                suffix = StringPool.Get(2466);
                            } else if (edition == StringPool.Get(2126)) {
                                suffix = StringPool.Get(3028);
                            } else if (edition == StringPool.Get(2233)) {
                                suffix = StringPool.Get(2578);
                            } else if (edition == StringPool.Get(2252)) {
                                suffix = StringPool.Get(3089);
                            } else if (edition == StringPool.Get(3008)) {
                                suffix = StringPool.Get(3148);
                            } else if (edition == StringPool.Get(3019)) {
                                suffix = StringPool.Get(3205);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        default:
                            this.InstallerURL = "";
                            break;
                    }
                }
            }

            this.BaseUrl = SelectEnvironmentValue();

            Dictionary<ContextStringKey, string> table = new Dictionary<ContextStringKey, string>();
            table.Add((ContextStringKey)ConstantPool.GetInt32(748), StringPool.Get(3881));
            table.Add((ContextStringKey)ConstantPool.GetInt32(752), StringPool.Get(3896));
            table.Add((ContextStringKey)ConstantPool.GetInt32(756), StringPool.Get(3931));
            table.Add((ContextStringKey)ConstantPool.GetInt32(760), StringPool.Get(3966));
            table.Add((ContextStringKey)ConstantPool.GetInt32(764), StringPool.Get(4021));
            table.Add((ContextStringKey)ConstantPool.GetInt32(768), StringPool.Get(4060));
            table.Add((ContextStringKey)ConstantPool.GetInt32(772), StringPool.Get(4107));
            table.Add((ContextStringKey)ConstantPool.GetInt32(776), StringPool.Get(4148));
            table.Add((ContextStringKey)ConstantPool.GetInt32(780), StringPool.Get(4181));
            strings = table;
        }

        public string GetString(ContextStringKey key) {
            return strings[key];
        }

        public void Dispose() {
            this.VersionNumber = null;
            this.InstallerURL = null;
            this.Language = null;
            this.EditionName = null;
            strings = null;
        }

        private static string ReadEditionFromFile() {
            try {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, StringPool.Get(4260)));

                if (!string.IsNullOrEmpty(info.ProductName.Replace(StringPool.Get(4287), "").Trim())) {
                    return info.ProductName.Replace(StringPool.Get(4287), "").Trim();
                }

                return StringPool.Get(2233);
            } catch (Exception e) {
                Utils.Log(string.Concat(StringPool.Get(4328), e.Message));
                return string.Empty;
            }
        }

        private static Version ReadVersionFromFile() {
            try {
                return new Version(FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, StringPool.Get(4260))).FileVersion);
            } catch (Exception e) {
                Utils.Log(string.Concat(StringPool.Get(4328), e.Message));
                return null;
            }
        }

        private static string ReadDefaultLanguage() {
            try {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, StringPool.Get(4385)));
                Utils.Log(string.Concat(StringPool.Get(4438), info.FileDescription, StringPool.Get(4565)));
                return info.FileDescription.Replace(StringPool.Get(4568), "").Trim().ToLowerInvariant();
            } catch (Exception e) {
                Utils.Log(string.Concat(StringPool.Get(4593), e.Message));
                return StringPool.Get(4733);
            }
        }

        private static string DefaultConfigurationFor(string editionCode) {
            string edition = InstallationContext.GetFullEditionName(editionCode);

            if (edition == StringPool.Get(2126) || edition == StringPool.Get(2161)) {
                return StringPool.Get(4738);
            }

            if (edition == StringPool.Get(2252) || edition == StringPool.Get(2281)) {
                return StringPool.Get(4753);
            }

            return string.Empty;
        }

        private static string SelectEnvironmentValue() {
            string environment = ReadDebugEnvironment();

            if (environment == StringPool.Get(4768)) {
                return StringPool.Get(4806);
            }

            if (environment == StringPool.Get(4783)) {
                return StringPool.Get(4867);
            }

            return StringPool.Get(4908);
        }

        private static string ReadDebugEnvironment() {
            string path = Path.Combine(Application.StartupPath, StringPool.Get(4959), StringPool.Get(4968));

            if (File.Exists(path)) {
                try {
                    string json = File.ReadAllText(path);
                    return new JavaScriptSerializer().Deserialize<JsonDebugConfig>(json).Environment.ToLower();
                } catch (Exception e) {
                    Trace.WriteLine(string.Concat(StringPool.Get(4989), e.Message));
                }
            }

            return StringPool.Get(5042);
        }

        #region Json Tester
        public class JsonDebugConfig {
            public string Environment;

            public JsonDebugConfig() {
                this.Environment = StringPool.Get(5042);
            }
        }
        #endregion
    }
}
