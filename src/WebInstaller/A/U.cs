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

using WebInstaller.Theme;

/// <summary>
///     Class for the common installer files
/// </summary>
namespace A {
    /// <summary>
    ///     Any installation configurations that we want to determine at run time.
    /// </summary>
    public sealed class U : CT, IDisposable {
        private static Dictionary<E, string> strings;
        private PT installationConfiguration;
        private Version versionNumber;
        private string editionName;
        private string language;
        private string installerUrl;
        private string baseUrl;
        private Settings settings;

        public U(Version e, string @as) {
            this.VersionNumber = e;
            this.EditionName = U.amg(@as);
            this.InstallationConfiguration = new PT();
            Initialize();
        }

        public U(Version e, string @as, PT by) {
            this.VersionNumber = e;
            this.EditionName = U.amg(@as);
            this.InstallationConfiguration = by;
            Initialize();
        }

        public U(Version e, string @as, PT by, string @do) {
            this.VersionNumber = e;
            this.EditionName = U.amg(@as);
            this.InstallationConfiguration = by;
            this.Language = @do;
            Initialize();
        }

        public static CT E(string[] e) {
            string edition = string.Empty;
            Version version = null;
            string language = WebInstaller.Localization.L10n.GetString(TS.G(1661));
            PT configuration = new PT();
            bool requireArguments = VS.G(400) != 0;

            if (string.IsNullOrEmpty(language)) {
                language = U.ReadDefaultLanguage();
            }

            string[] arguments = e;
            int index = VS.G(404);
            while (index < arguments.Length) {
                string argument = arguments[index];

                if (argument.StartsWith(TS.G(1764)) && argument.Length > VS.G(408)) {
                    edition = argument.Substring(VS.G(412));
                } else if (argument.StartsWith(TS.G(1773)) && argument.Length > VS.G(416)) {
                    version = U.ParseVersion(argument.Substring(VS.G(420)));
                } else if (argument.StartsWith(TS.G(1784)) && argument.Length > VS.G(424)) {
                    configuration.T(argument.Substring(VS.G(428)));
                } else if (string.Equals(argument, TS.G(1795))) {
                    requireArguments = VS.G(432) != 0;
                }

                index += VS.G(436);
            }

            if (string.IsNullOrEmpty(edition) || version == null) {
                if (File.Exists(string.Concat(Application.StartupPath, TS.G(1822)))) {
                    WiParameters parameters = Utils.LoadParameters(string.Concat(Application.StartupPath, TS.G(1822)));
                    edition = parameters.Edition;
                    version = ParseVersion(parameters.Version);

                    if (!string.IsNullOrEmpty(parameters.Referrer)) {
                        configuration.T(parameters.Referrer);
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
                configuration.T(U.DefaultConfigurationFor(edition));
            }

            return new U(version, edition, configuration, language);
        }

        private static Version ParseVersion(string e) {
            string original = e;
            char[] separators = new char[VS.G(440)];
            separators[VS.G(444)] = (char)VS.G(448);
            int parts = original.Split(separators).Length;

            while (parts < VS.G(456)) {
                e = string.Concat(e, TS.G(1837));
                parts += VS.G(452);
            }

            return new Version(e);
        }

        public PT InstallationConfiguration {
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

        public string G {
            get {
                return Edition;
            }
        }

        public string LicenceFile {
            get {
                return System.IO.Path.Combine(Utils.T, "licence.json");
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
                    if (this.VersionNumber.Major > VS.G(460)) {
                        string prefixPart = string.Empty;
                        if (!string.IsNullOrEmpty(this.InstallationConfiguration.Prefix)) {
                            prefixPart = string.Concat(TS.G(1842), this.InstallationConfiguration.Prefix);
                        }

                        string suffixPart = string.Empty;
                        if (!string.IsNullOrEmpty(this.InstallationConfiguration.Suffix)) {
                            suffixPart = string.Concat(TS.G(826), this.InstallationConfiguration.Suffix);
                        }

                        String localAppData = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)VS.G(464), (Environment.SpecialFolderOption)VS.G(468)), TS.G(1847), string.Concat(new[] { TS.G(1866), prefixPart, TS.G(1887), this.EditionName, suffixPart }));

                        if (!Directory.Exists(localAppData)) {
                            localAppData = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)VS.G(496), (Environment.SpecialFolderOption)VS.G(500)), TS.G(1847), string.Concat(new[] { TS.G(1866), prefixPart, TS.G(1887), this.V(), suffixPart }));
                        }

                        return localAppData;
                    }

                    int major = this.VersionNumber.Major;
                    return Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)VS.G(528), (Environment.SpecialFolderOption)VS.G(532)), TS.G(1847), string.Concat(TS.G(1894), major.ToString(), TS.G(1887), this.EditionName));
                } catch (Exception ex) {
                    Utils.Log(string.Concat(TS.G(1919), ex.Message, Environment.NewLine));
                    return String.Empty;
                }
            }
        }

        public static string amg(string e) {
            if (e == null) {
                return null;
            }

            if (e == TS.G(1998)) {
                return TS.G(2101);
            }

            if (e == TS.G(2005)) {
                return TS.G(2233);
            }

            if (e == TS.G(2012)) {
                return TS.G(2126);
            }

            if (e == TS.G(2029)) {
                return TS.G(2198);
            }

            if (e == TS.G(2046)) {
                return TS.G(2252);
            }

            if (e == TS.G(2063)) {
                return TS.G(2161);
            }

            if (e == TS.G(2082)) {
                return TS.G(2281);
            }

            return e;
        }

        public string V() {
            string str = this.EditionName;

            if (str != null) {
                if (str == TS.G(2198)) {
                    return TS.G(2029);
                }

                if (str == TS.G(2126)) {
                    return TS.G(2012);
                }

                if (str == TS.G(2101)) {
                    return TS.G(1998);
                }

                if (str == TS.G(2161)) {
                    return TS.G(2063);
                }

                if (str == TS.G(2233)) {
                    return TS.G(2005);
                }

                if (str == TS.G(2252)) {
                    return TS.G(2046);
                }

                if (str == TS.G(2281)) {
                    return TS.G(2082);
                }
            }

            return this.EditionName;
        }

        private void Initialize() {
            if (this.VersionNumber != null) {
                string prefix;
                string suffix;
                string edition;

                if (this.VersionNumber.Major >= VS.G(600)) {
                    prefix = TS.G(2312);
                    edition = this.EditionName;

                    if (edition == TS.G(2387)) {
                        suffix = TS.G(2405);
                    } else if (edition == TS.G(2101)) {
                        suffix = TS.G(2466);
                    } else if (edition == TS.G(2161)) {
                        suffix = TS.G(2515);
                    } else if (edition == TS.G(2233)) {
                        suffix = TS.G(2578);
                    } else if (edition == TS.G(2281)) {
                        suffix = TS.G(2625);
                    } else if (edition == TS.G(2400)) {
                        suffix = TS.G(2686);
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else if (this.VersionNumber.Major > VS.G(604) || (this.VersionNumber.Major == VS.G(608) && this.VersionNumber.Minor > VS.G(612))) {
                    prefix = TS.G(2312);
                    string architecture = Environment.Is64BitOperatingSystem ? string.Empty : TS.G(2731);
                    edition = this.EditionName;

                    if (edition == TS.G(2101)) {
                        suffix = string.Concat(TS.G(2738), architecture, TS.G(2761));
                    } else if (edition == TS.G(2161)) {
                        suffix = string.Concat(TS.G(2788), architecture, TS.G(2813));
                    } else if (edition == TS.G(2233)) {
                        suffix = string.Concat(TS.G(2852), architecture, TS.G(2875));
                    } else if (edition == TS.G(2281)) {
                        suffix = string.Concat(TS.G(2900), architecture, TS.G(2925));
                    } else if (edition == TS.G(2400)) {
                        suffix = string.Concat(TS.G(2962), architecture, TS.G(2983));
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else if (this.VersionNumber.Major > VS.G(616) || (this.VersionNumber.Major == VS.G(620) && this.VersionNumber.Minor > VS.G(624))) {
                    prefix = TS.G(2312);
                    edition = this.EditionName;

                    if (edition == TS.G(2101)) {
                        suffix = TS.G(2466);
                    } else if (edition == TS.G(2161)) {
                        suffix = TS.G(2515);
                    } else if (edition == TS.G(2233)) {
                        suffix = TS.G(2578);
                    } else if (edition == TS.G(2281)) {
                        suffix = TS.G(2625);
                    } else if (edition == TS.G(2400)) {
                        suffix = TS.G(2686);
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else if (this.VersionNumber.Major > VS.G(628)) {
                    prefix = TS.G(2312);
                    edition = this.EditionName;

                    if (edition == TS.G(2101)) {
                        suffix = TS.G(2466);
                    } else if (edition == TS.G(2126)) {
                        suffix = TS.G(3028);
                    } else if (edition == TS.G(2233)) {
                        suffix = TS.G(2578);
                    } else if (edition == TS.G(2252)) {
                        suffix = TS.G(3089);
                    } else if (edition == TS.G(2400)) {
                        suffix = TS.G(2686);
                    } else if (edition == TS.G(3008)) {
                        suffix = TS.G(3148);
                    } else if (edition == TS.G(3019)) {
                        suffix = TS.G(3205);
                    } else {
                        suffix = "";
                    }

                    this.InstallerURL = string.Concat(prefix, suffix);
                }
                else {
                    switch (this.VersionNumber.Major - VS.G(656)) {
                        case 0:
                            prefix = TS.G(3258);
                            edition = this.EditionName;

                            if (edition == TS.G(2101)) {
                                suffix = TS.G(3373);
                            } else if (edition == TS.G(2126)) {
                                suffix = TS.G(3398);
                            } else if (edition == TS.G(2233)) {
                                suffix = TS.G(3433);
                            } else if (edition == TS.G(2252)) {
                                suffix = TS.G(3456);
                            } else if (edition == TS.G(3349)) {
                                suffix = TS.G(3489);
                            } else if (edition == TS.G(3364)) {
                                suffix = TS.G(3512);
                            } else if (edition == TS.G(3019)) {
                                suffix = TS.G(3539);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        case 1:
                            prefix = TS.G(3566);
                            edition = this.EditionName;

                            if (edition == TS.G(2101)) {
                                suffix = TS.G(2466);
                            } else if (edition == TS.G(2126)) {
                                suffix = TS.G(3028);
                            } else if (edition == TS.G(2233)) {
                                suffix = TS.G(2578);
                            } else if (edition == TS.G(2252)) {
                                suffix = TS.G(3089);
                            } else if (edition == TS.G(3349)) {
                                suffix = TS.G(3635);
                            } else if (edition == TS.G(3364)) {
                                suffix = TS.G(3690);
                            } else if (edition == TS.G(3019)) {
                                suffix = TS.G(3205);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        case 2:
                            prefix = TS.G(3743);
                            edition = this.EditionName;

                            if (edition == TS.G(2101)) {
                                suffix = TS.G(2466);
                            } else if (edition == TS.G(2126)) {
                                suffix = TS.G(3028);
                            } else if (edition == TS.G(2233)) {
                                suffix = TS.G(2578);
                            } else if (edition == TS.G(2252)) {
                                suffix = TS.G(3089);
                            } else if (edition == TS.G(3349)) {
                                suffix = TS.G(3635);
                            } else if (edition == TS.G(3008)) {
                                suffix = TS.G(3148);
                            } else if (edition == TS.G(3019)) {
                                suffix = TS.G(3205);
                            } else {
                                suffix = "";
                            }

                            this.InstallerURL = string.Concat(prefix, suffix);
                            break;

                        case 3:
                            prefix = TS.G(3812);
                            edition = this.EditionName;

                            if (edition == TS.G(2101)) {
                                suffix = TS.G(2466);
                            } else if (edition == TS.G(2126)) {
                                suffix = TS.G(3028);
                            } else if (edition == TS.G(2233)) {
                                suffix = TS.G(2578);
                            } else if (edition == TS.G(2252)) {
                                suffix = TS.G(3089);
                            } else if (edition == TS.G(3008)) {
                                suffix = TS.G(3148);
                            } else if (edition == TS.G(3019)) {
                                suffix = TS.G(3205);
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

            Dictionary<E, string> table = new Dictionary<E, string>();
            table.Add((E)VS.G(748), TS.G(3881));
            table.Add((E)VS.G(752), TS.G(3896));
            table.Add((E)VS.G(756), TS.G(3931));
            table.Add((E)VS.G(760), TS.G(3966));
            table.Add((E)VS.G(764), TS.G(4021));
            table.Add((E)VS.G(768), TS.G(4060));
            table.Add((E)VS.G(772), TS.G(4107));
            table.Add((E)VS.G(776), TS.G(4148));
            table.Add((E)VS.G(780), TS.G(4181));
            strings = table;
        }

        public string S(E e) {
            return strings[e];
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
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, TS.G(4260)));

                if (!string.IsNullOrEmpty(info.ProductName.Replace(TS.G(4287), "").Trim())) {
                    return info.ProductName.Replace(TS.G(4287), "").Trim();
                }

                return TS.G(2233);
            } catch (Exception e) {
                Utils.Log(string.Concat(TS.G(4328), e.Message));
                return string.Empty;
            }
        }

        private static Version ReadVersionFromFile() {
            try {
                return new Version(FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, TS.G(4260))).FileVersion);
            } catch (Exception e) {
                Utils.Log(string.Concat(TS.G(4328), e.Message));
                return null;
            }
        }

        private static string ReadDefaultLanguage() {
            try {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, TS.G(4385)));
                Utils.Log(string.Concat(TS.G(4438), info.FileDescription, TS.G(4565)));
                return info.FileDescription.Replace(TS.G(4568), "").Trim().ToLowerInvariant();
            } catch (Exception e) {
                Utils.Log(string.Concat(TS.G(4593), e.Message));
                return TS.G(4733);
            }
        }

        private static string DefaultConfigurationFor(string e) {
            string edition = U.amg(e);

            if (edition == TS.G(2126) || edition == TS.G(2161)) {
                return TS.G(4738);
            }

            if (edition == TS.G(2252) || edition == TS.G(2281)) {
                return TS.G(4753);
            }

            return string.Empty;
        }

        private static string SelectEnvironmentValue() {
            string environment = ReadDebugEnvironment();

            if (environment == TS.G(4768)) {
                return TS.G(4806);
            }

            if (environment == TS.G(4783)) {
                return TS.G(4867);
            }

            return TS.G(4908);
        }

        private static string ReadDebugEnvironment() {
            string path = Path.Combine(Application.StartupPath, TS.G(4959), TS.G(4968));

            if (File.Exists(path)) {
                try {
                    string json = File.ReadAllText(path);
                    return new JavaScriptSerializer().Deserialize<JsonDebugConfig>(json).Environment.ToLower();
                } catch (Exception e) {
                    Trace.WriteLine(string.Concat(TS.G(4989), e.Message));
                }
            }

            return TS.G(5042);
        }

        #region Json Tester
        public class JsonDebugConfig {
            public string Environment;

            public JsonDebugConfig() {
                this.Environment = TS.G(5042);
            }
        }
        #endregion
    }
}
