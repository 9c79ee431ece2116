using imBuilder;
using ixbeVel.WebInstaller;
using Microsoft.WindowsAPICodePack.Shell.Taskbar;
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
            PQ.G(this, e);
            XQ.G(this, U.amg(@as));
            DQ.G(this, new PT());
            Initialize();
        }

        public U(Version e, string @as, PT by) {
            PQ.G(this, e);
            XQ.G(this, U.amg(@as));
            DQ.G(this, by);
            Initialize();
        }

        public U(Version e, string @as, PT by, string @do) {
            PQ.G(this, e);
            XQ.G(this, U.amg(@as));
            DQ.G(this, by);
            BQ.G(this, @do);
            Initialize();
        }

        public static CT E(string[] e) {
            string edition = string.Empty;
            Version version = CVT.G;
            string language = HQ.G(TS.G(1661));
            PT configuration = new PT();
            bool requireArguments = VS.G(400) != 0;

            if (SQ.G(language)) {
                language = U.ReadDefaultLanguage();
            }

            string[] arguments = e;
            int index = VS.G(404);
            while (index < FVT.G(arguments)) {
                string argument = arguments[index];

                if (QR.G(argument, TS.G(1764)) && YE.G(argument) > VS.G(408)) {
                    edition = KR.G(argument, VS.G(412));
                } else if (QR.G(argument, TS.G(1773)) && YE.G(argument) > VS.G(416)) {
                    version = U.ParseVersion(KR.G(argument, VS.G(420)));
                } else if (QR.G(argument, TS.G(1784)) && YE.G(argument) > VS.G(424)) {
                    configuration.T(KR.G(argument, VS.G(428)));
                } else if (YR.G(argument, TS.G(1795))) {
                    requireArguments = VS.G(432) != 0;
                }

                index += VS.G(436);
            }

            if (SQ.G(edition) || FQ.G(version, CVT.G)) {
                if (UK.G(LS.G(ER.G(), TS.G(1822)))) {
                    WiParameters parameters = Utils.LoadParameters(LS.G(ER.G(), TS.G(1822)));
                    edition = SR.G(parameters);
                    version = ParseVersion(VR.G(parameters));

                    if (!SQ.G(TR.G(parameters))) {
                        configuration.T(TR.G(parameters));
                    }

                    requireArguments = GR.G(parameters);
                }
            }

            if (requireArguments) {
                if (SQ.G(edition) || FQ.G(version, CVT.G)) {
                    return null;
                }
            }

            if (SQ.G(edition)) {
                edition = ReadEditionFromFile();
                if (SQ.G(edition)) {
                    return null;
                }
            }

            if (FQ.G(version, CVT.G)) {
                version = ReadVersionFromFile();
            }

            if (SQ.G(ZQ.G(configuration))) {
                configuration.T(U.DefaultConfigurationFor(edition));
            }

            return new U(version, edition, configuration, language);
        }

        private static Version ParseVersion(string e) {
            string original = e;
            char[] separators = ZVT.G(VS.G(440));
            separators[VS.G(444)] = (char)VS.G(448);
            int parts = FVT.G(IR.G(original, separators));

            while (parts < VS.G(456)) {
                e = LS.G(e, TS.G(1837));
                parts += VS.G(452);
            }

            return RR.G(e);
        }

        public PT InstallationConfiguration {
            get {
                return installationConfiguration;
            }
            internal set {
                installationConfiguration = value;
            }
        }

        public Version VersionNumber {
            get {
                return versionNumber;
            }
            internal set {
                versionNumber = value;
            }
        }

        public string EditionName {
            get {
                return editionName;
            }
            internal set {
                editionName = value;
            }
        }

        public string Edition {
            get {
                return ZQ.G(AR.G(this));
            }
        }

        public string Language {
            get {
                return language;
            }
            internal set {
                language = value;
            }
        }

        public string InstallerURL {
            get {
                return installerUrl;
            }
            internal set {
                installerUrl = value;
            }
        }

        public string BaseUrl {
            get {
                return baseUrl;
            }
            internal set {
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
                    if (HR.G(WR.G(this)) > VS.G(460)) {
                        string prefixPart = string.Empty;
                        if (!SQ.G(JR.G(AR.G(this)))) {
                            prefixPart = LS.G(TS.G(1842), JR.G(AR.G(this)));
                        }

                        string suffixPart = string.Empty;
                        if (!SQ.G(OR.G(AR.G(this)))) {
                            suffixPart = LS.G(TS.G(826), OR.G(AR.G(this)));
                        }

                        String localAppData = MR.G(CR.G((Environment.SpecialFolder)VS.G(464), (Environment.SpecialFolderOption)VS.G(468)), TS.G(1847), NE.G(new[] { TS.G(1866), prefixPart, TS.G(1887), UR.G(this), suffixPart }));

                        if (!NR.G(localAppData)) {
                            localAppData = MR.G(CR.G((Environment.SpecialFolder)VS.G(496), (Environment.SpecialFolderOption)VS.G(500)), TS.G(1847), NE.G(new[] { TS.G(1866), prefixPart, TS.G(1887), this.V(), suffixPart }));
                        }

                        return localAppData;
                    }

                    int major = HR.G(WR.G(this));
                    return MR.G(CR.G((Environment.SpecialFolder)VS.G(528), (Environment.SpecialFolderOption)VS.G(532)), TS.G(1847), QE.G(TS.G(1894), CS.G(ref major), TS.G(1887), UR.G(this)));
                } catch (Exception ex) {
                    Utils.Log(WS.G(TS.G(1919), EE.G(ex), MK.G()));
                    return String.Empty;
                }
            }
        }

        public static string amg(string e) {
            if (e == null) {
                return null;
            }

            if (LR.G(e, TS.G(1998))) {
                return TS.G(2101);
            }

            if (LR.G(e, TS.G(2005))) {
                return TS.G(2233);
            }

            if (LR.G(e, TS.G(2012))) {
                return TS.G(2126);
            }

            if (LR.G(e, TS.G(2029))) {
                return TS.G(2198);
            }

            if (LR.G(e, TS.G(2046))) {
                return TS.G(2252);
            }

            if (LR.G(e, TS.G(2063))) {
                return TS.G(2161);
            }

            if (LR.G(e, TS.G(2082))) {
                return TS.G(2281);
            }

            return e;
        }

        public string V() {
            string str = UR.G(this);

            if (str != null) {
                if (LR.G(str, TS.G(2198))) {
                    return TS.G(2029);
                }

                if (LR.G(str, TS.G(2126))) {
                    return TS.G(2012);
                }

                if (LR.G(str, TS.G(2101))) {
                    return TS.G(1998);
                }

                if (LR.G(str, TS.G(2161))) {
                    return TS.G(2063);
                }

                if (LR.G(str, TS.G(2233))) {
                    return TS.G(2005);
                }

                if (LR.G(str, TS.G(2252))) {
                    return TS.G(2046);
                }

                if (LR.G(str, TS.G(2281))) {
                    return TS.G(2082);
                }
            }

            return UR.G(this);
        }

        private void Initialize() {
            if (GK.G(WR.G(this), CVT.G)) {
                string prefix;
                string suffix;
                string edition;

                if (HR.G(WR.G(this)) >= VS.G(600)) {
                    prefix = TS.G(2312);
                    edition = UR.G(this);

                    if (LR.G(edition, TS.G(2387))) {
                        suffix = TS.G(2405);
                    } else if (LR.G(edition, TS.G(2101))) {
                        suffix = TS.G(2466);
                    } else if (LR.G(edition, TS.G(2161))) {
                        suffix = TS.G(2515);
                    } else if (LR.G(edition, TS.G(2233))) {
                        suffix = TS.G(2578);
                    } else if (LR.G(edition, TS.G(2281))) {
                        suffix = TS.G(2625);
                    } else if (LR.G(edition, TS.G(2400))) {
                        suffix = TS.G(2686);
                    } else {
                        suffix = "";
                    }

                    ZR.G(this, LS.G(prefix, suffix));
                }
                else if (HR.G(WR.G(this)) > VS.G(604) || (HR.G(WR.G(this)) == VS.G(608) && FR.G(WR.G(this)) > VS.G(612))) {
                    prefix = TS.G(2312);
                    string architecture = FS.G() ? string.Empty : TS.G(2731);
                    edition = UR.G(this);

                    if (LR.G(edition, TS.G(2101))) {
                        suffix = WS.G(TS.G(2738), architecture, TS.G(2761));
                    } else if (LR.G(edition, TS.G(2161))) {
                        suffix = WS.G(TS.G(2788), architecture, TS.G(2813));
                    } else if (LR.G(edition, TS.G(2233))) {
                        suffix = WS.G(TS.G(2852), architecture, TS.G(2875));
                    } else if (LR.G(edition, TS.G(2281))) {
                        suffix = WS.G(TS.G(2900), architecture, TS.G(2925));
                    } else if (LR.G(edition, TS.G(2400))) {
                        suffix = WS.G(TS.G(2962), architecture, TS.G(2983));
                    } else {
                        suffix = "";
                    }

                    ZR.G(this, LS.G(prefix, suffix));
                }
                else if (HR.G(WR.G(this)) > VS.G(616) || (HR.G(WR.G(this)) == VS.G(620) && FR.G(WR.G(this)) > VS.G(624))) {
                    prefix = TS.G(2312);
                    edition = UR.G(this);

                    if (LR.G(edition, TS.G(2101))) {
                        suffix = TS.G(2466);
                    } else if (LR.G(edition, TS.G(2161))) {
                        suffix = TS.G(2515);
                    } else if (LR.G(edition, TS.G(2233))) {
                        suffix = TS.G(2578);
                    } else if (LR.G(edition, TS.G(2281))) {
                        suffix = TS.G(2625);
                    } else if (LR.G(edition, TS.G(2400))) {
                        suffix = TS.G(2686);
                    } else {
                        suffix = "";
                    }

                    ZR.G(this, LS.G(prefix, suffix));
                }
                else if (HR.G(WR.G(this)) > VS.G(628)) {
                    prefix = TS.G(2312);
                    edition = UR.G(this);

                    if (LR.G(edition, TS.G(2101))) {
                        suffix = TS.G(2466);
                    } else if (LR.G(edition, TS.G(2126))) {
                        suffix = TS.G(3028);
                    } else if (LR.G(edition, TS.G(2233))) {
                        suffix = TS.G(2578);
                    } else if (LR.G(edition, TS.G(2252))) {
                        suffix = TS.G(3089);
                    } else if (LR.G(edition, TS.G(2400))) {
                        suffix = TS.G(2686);
                    } else if (LR.G(edition, TS.G(3008))) {
                        suffix = TS.G(3148);
                    } else if (LR.G(edition, TS.G(3019))) {
                        suffix = TS.G(3205);
                    } else {
                        suffix = "";
                    }

                    ZR.G(this, LS.G(prefix, suffix));
                }
                else {
                    switch (HR.G(WR.G(this)) - VS.G(656)) {
                        case 0:
                            prefix = TS.G(3258);
                            edition = UR.G(this);

                            if (LR.G(edition, TS.G(2101))) {
                                suffix = TS.G(3373);
                            } else if (LR.G(edition, TS.G(2126))) {
                                suffix = TS.G(3398);
                            } else if (LR.G(edition, TS.G(2233))) {
                                suffix = TS.G(3433);
                            } else if (LR.G(edition, TS.G(2252))) {
                                suffix = TS.G(3456);
                            } else if (LR.G(edition, TS.G(3349))) {
                                suffix = TS.G(3489);
                            } else if (LR.G(edition, TS.G(3364))) {
                                suffix = TS.G(3512);
                            } else if (LR.G(edition, TS.G(3019))) {
                                suffix = TS.G(3539);
                            } else {
                                suffix = "";
                            }

                            ZR.G(this, LS.G(prefix, suffix));
                            break;

                        case 1:
                            prefix = TS.G(3566);
                            edition = UR.G(this);

                            if (LR.G(edition, TS.G(2101))) {
                                suffix = TS.G(2466);
                            } else if (LR.G(edition, TS.G(2126))) {
                                suffix = TS.G(3028);
                            } else if (LR.G(edition, TS.G(2233))) {
                                suffix = TS.G(2578);
                            } else if (LR.G(edition, TS.G(2252))) {
                                suffix = TS.G(3089);
                            } else if (LR.G(edition, TS.G(3349))) {
                                suffix = TS.G(3635);
                            } else if (LR.G(edition, TS.G(3364))) {
                                suffix = TS.G(3690);
                            } else if (LR.G(edition, TS.G(3019))) {
                                suffix = TS.G(3205);
                            } else {
                                suffix = "";
                            }

                            ZR.G(this, LS.G(prefix, suffix));
                            break;

                        case 2:
                            prefix = TS.G(3743);
                            edition = UR.G(this);

                            if (LR.G(edition, TS.G(2101))) {
                                suffix = TS.G(2466);
                            } else if (LR.G(edition, TS.G(2126))) {
                                suffix = TS.G(3028);
                            } else if (LR.G(edition, TS.G(2233))) {
                                suffix = TS.G(2578);
                            } else if (LR.G(edition, TS.G(2252))) {
                                suffix = TS.G(3089);
                            } else if (LR.G(edition, TS.G(3349))) {
                                suffix = TS.G(3635);
                            } else if (LR.G(edition, TS.G(3008))) {
                                suffix = TS.G(3148);
                            } else if (LR.G(edition, TS.G(3019))) {
                                suffix = TS.G(3205);
                            } else {
                                suffix = "";
                            }

                            ZR.G(this, LS.G(prefix, suffix));
                            break;

                        case 3:
                            prefix = TS.G(3812);
                            edition = UR.G(this);

                            if (LR.G(edition, TS.G(2101))) {
                                suffix = TS.G(2466);
                            } else if (LR.G(edition, TS.G(2126))) {
                                suffix = TS.G(3028);
                            } else if (LR.G(edition, TS.G(2233))) {
                                suffix = TS.G(2578);
                            } else if (LR.G(edition, TS.G(2252))) {
                                suffix = TS.G(3089);
                            } else if (LR.G(edition, TS.G(3008))) {
                                suffix = TS.G(3148);
                            } else if (LR.G(edition, TS.G(3019))) {
                                suffix = TS.G(3205);
                            } else {
                                suffix = "";
                            }

                            ZR.G(this, LS.G(prefix, suffix));
                            break;

                        default:
                            ZR.G(this, "");
                            break;
                    }
                }
            }

            BR.G(this, SelectEnvironmentValue());

            Dictionary<E, string> table = PR.G();
            XR.G(table, (E)VS.G(748), TS.G(3881));
            XR.G(table, (E)VS.G(752), TS.G(3896));
            XR.G(table, (E)VS.G(756), TS.G(3931));
            XR.G(table, (E)VS.G(760), TS.G(3966));
            XR.G(table, (E)VS.G(764), TS.G(4021));
            XR.G(table, (E)VS.G(768), TS.G(4060));
            XR.G(table, (E)VS.G(772), TS.G(4107));
            XR.G(table, (E)VS.G(776), TS.G(4148));
            XR.G(table, (E)VS.G(780), TS.G(4181));
            strings = table;
        }

        public string S(E e) {
            return GI.G(strings, e);
        }

        public void Dispose() {
            PQ.G(this, CVT.G);
            ZR.G(this, null);
            BQ.G(this, null);
            XQ.G(this, null);
            strings = BVT.G;
        }

        private static string ReadEditionFromFile() {
            try {
                FileVersionInfo info = SI.G(EI.G(ER.G(), TS.G(4260)));

                if (!SQ.G(NY.G(TI.G(VI.G(info), TS.G(4287), "")))) {
                    return NY.G(TI.G(VI.G(info), TS.G(4287), ""));
                }

                return TS.G(2233);
            } catch (Exception e) {
                Utils.Log(LS.G(TS.G(4328), EE.G(e)));
                return string.Empty;
            }
        }

        private static Version ReadVersionFromFile() {
            try {
                return RR.G(YI.G(SI.G(EI.G(ER.G(), TS.G(4260)))));
            } catch (Exception e) {
                Utils.Log(LS.G(TS.G(4328), EE.G(e)));
                return CVT.G;
            }
        }

        private static string ReadDefaultLanguage() {
            try {
                FileVersionInfo info = SI.G(EI.G(ER.G(), TS.G(4385)));
                Utils.Log(WS.G(TS.G(4438), QI.G(info), TS.G(4565)));
                return KI.G(NY.G(TI.G(QI.G(info), TS.G(4568), "")));
            } catch (Exception e) {
                Utils.Log(LS.G(TS.G(4593), EE.G(e)));
                return TS.G(4733);
            }
        }

        private static string DefaultConfigurationFor(string e) {
            string edition = U.amg(e);

            if (LR.G(edition, TS.G(2126)) || LR.G(edition, TS.G(2161))) {
                return TS.G(4738);
            }

            if (LR.G(edition, TS.G(2252)) || LR.G(edition, TS.G(2281))) {
                return TS.G(4753);
            }

            return string.Empty;
        }

        private static string SelectEnvironmentValue() {
            string environment = ReadDebugEnvironment();

            if (LR.G(environment, TS.G(4768))) {
                return TS.G(4806);
            }

            if (LR.G(environment, TS.G(4783))) {
                return TS.G(4867);
            }

            return TS.G(4908);
        }

        private static string ReadDebugEnvironment() {
            string path = MR.G(ER.G(), TS.G(4959), TS.G(4968));

            if (UK.G(path)) {
                try {
                    string json = AI.G(path);
                    return RE.G(II.G().Deserialize<JsonDebugConfig>(json).Environment);
                } catch (Exception e) {
                    RI.G(LS.G(TS.G(4989), EE.G(e)));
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
