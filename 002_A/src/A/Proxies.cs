using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Licence = WebInstaller.Licence;
using WiParameters = WebInstaller.WiParameters;

// Obfuscation proxies: one static class per call target, as the obfuscator left them.
// Not here: TS, GS, IS (string/constant pools) and VS.
namespace A
{
    // ---- strings
    internal static class LS { internal static string G(string a, string b) => string.Concat(a, b); }
    internal static class WS { internal static string G(string a, string b, string c) => string.Concat(a, b, c); }
    internal static class QE { internal static string G(string a, string b, string c, string d) => string.Concat(a, b, c, d); }
    internal static class NE { internal static string G(string[] a) => string.Concat(a); }
    internal static class SQ { internal static bool G(string s) => string.IsNullOrEmpty(s); }
    internal static class YE { internal static int G(string s) => s.Length; }
    internal static class NY { internal static string G(string s) => s.Trim(); }
    internal static class RE { internal static string G(string s) => s.ToLower(); }
    internal static class KI { internal static string G(string s) => s.ToLowerInvariant(); }
    internal static class LR { internal static bool G(string a, string b) => a == b; }
    internal static class YR { internal static bool G(string a, string b) => string.Equals(a, b); }
    internal static class WU { internal static bool G(string a, string b) => a != b; }
    internal static class QR { internal static bool G(string s, string v) => s.StartsWith(v); }
    internal static class KR { internal static string G(string s, int i) => s.Substring(i); }
    internal static class TI { internal static string G(string s, string a, string b) => s.Replace(a, b); }
    internal static class IR { internal static string[] G(string s, char[] c) => s.Split(c); }
    internal static class FB { internal static string G(string s, char[] c) => s.TrimEnd(c); }
    internal static class TZ { internal static string G(string s, char[] c) => s.TrimStart(c); }
    internal static class CS { internal static string G(ref int i) => i.ToString(); }
    internal static class EM { internal static bool G(string s, string p) => Regex.IsMatch(s, p); }
    internal static class HQ { internal static string G(string key) => global::WebInstaller.Localization.L10n.GetString(key); }
    internal static class Z { internal static Encoding G() => Encoding.UTF8; }
    internal static class XG { internal static string G() => "abcdefghijklmnopqrstuvwxyz"; }

    // ---- IL-level: arrays, lengths, casts, typed nulls
    internal static class ZVT { internal static char[] G(int n) => new char[n]; }
    internal static class LVT { internal static string[] G(int n) => new string[n]; }
    internal static class FVT { internal static int G(string[] a) => a.Length; }
    internal static class CVT { internal static readonly Version G = null; }
    internal static class BVT { internal static readonly Dictionary<E, string> G = null; }
    internal static class FET { internal static readonly TV G = null; }
    internal static class GYT { internal static readonly VV G = null; }
    internal static class VYT { internal static readonly SV G = null; }
    internal static class SYT { internal static readonly global::WebInstaller.TokenRemoval G = null; }
    internal static class TYT { internal static readonly EV G = null; }
    internal static class EYT { internal static readonly UT G = null; }
    internal static class YYT { internal static readonly HT G = null; }

    // ---- System.Version
    internal static class HR { internal static int G(Version v) => v.Major; }
    internal static class FR { internal static int G(Version v) => v.Minor; }
    internal static class FQ { internal static bool G(Version a, Version b) => a == b; }
    internal static class GK { internal static bool G(Version a, Version b) => a != b; }
    internal static class RR { internal static Version G(string s) => new Version(s); }
    internal static class ZY { internal static string G(Version v) => v.ToString(); }

    // ---- exceptions
    internal static class CA { internal static Exception G(string m) => new Exception(m); }
    internal static class IK { internal static Exception G(string m) => new NotSupportedException(m); }
    internal static class EE { internal static string G(Exception e) => e.Message; }

    // ---- environment, files, diagnostics, JSON
    internal static class ER { internal static string G() => Application.StartupPath; }
    internal static class CR { internal static string G(Environment.SpecialFolder f, Environment.SpecialFolderOption o) => Environment.GetFolderPath(f, o); }
    internal static class EI { internal static string G(string a, string b) => Path.Combine(a, b); }
    internal static class MR { internal static string G(string a, string b, string c) => Path.Combine(a, b, c); }
    internal static class UK { internal static bool G(string p) => File.Exists(p); }
    internal static class NR { internal static bool G(string p) => Directory.Exists(p); }
    internal static class AI { internal static string G(string p) => File.ReadAllText(p); }
    internal static class FS { internal static bool G() => Environment.Is64BitOperatingSystem; }
    internal static class MK { internal static string G() => Environment.NewLine; }
    internal static class RI { internal static void G(string m) => Trace.WriteLine(m); }
    internal static class SI { internal static FileVersionInfo G(string p) => FileVersionInfo.GetVersionInfo(p); }
    internal static class VI { internal static string G(FileVersionInfo i) => i.ProductName; }
    internal static class QI { internal static string G(FileVersionInfo i) => i.FileDescription; }
    internal static class YI { internal static string G(FileVersionInfo i) => i.FileVersion; }
    internal static class II { internal static JavaScriptSerializer G() => new JavaScriptSerializer(); }

    // ---- collections
    internal static class PR { internal static Dictionary<E, string> G() => new Dictionary<E, string>(); }
    internal static class XR { internal static void G(Dictionary<E, string> d, E k, string v) => d.Add(k, v); }
    internal static class GI { internal static string G(Dictionary<E, string> d, E k) => d[k]; }
    internal static class VL { internal static List<Control> G() => new List<Control>(); }
    internal static class GL { internal static void G(List<Control> l, Control c) => l.Add(c); }
    internal static class FJ { internal static int G(List<Control> l) => l.Count; }
    internal static class XJ { internal static Control G(List<Control> l, int i) => l[i]; }

    // ---- WinForms
    internal static class SU { internal static string G(Control c) => c.Text; }
    internal static class UQ { internal static void G(Control c, string v) => c.Text = v; }
    internal static class SL { internal static object G(Control c) => c.Tag; }
    internal static class LJ { internal static void G(Control c, object v) => c.Tag = v; }
    internal static class GU { internal static bool G(Control c) => c.Focus(); }
    internal static class TL { internal static int G(ComboBox c) => c.SelectedIndex; }
    internal static class TM { internal static bool G(CheckBox c) => c.Checked; }
    internal static class MC { internal static void G(CheckBox c, bool v) => c.Checked = v; }
    internal static class IQ { internal static void G(Control c, bool v) => c.Enabled = v; }
    internal static class RQ { internal static void G(ErrorProvider e) => e.Clear(); }
    internal static class QQ { internal static void G(ErrorProvider e, ErrorBlinkStyle s) => e.BlinkStyle = s; }
    internal static class DJ { internal static void G(ErrorProvider e, Control c, string m) => e.SetError(c, m); }
    internal static class YM { internal static DialogResult G(string text, string caption, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(text, caption, b, i); }
    internal static class KM { internal static string G() => Application.ProductName; }
    internal static class SY { internal static void G() => Application.DoEvents(); }
    internal static class EL { internal static void G(Form f) => Application.Run(f); }
    internal static class YL { internal static void G(bool b) => Application.SetCompatibleTextRenderingDefault(b); }
    internal static class KL { internal static void G() => Application.EnableVisualStyles(); }
    internal static class FV { internal static void ana() => Utils.SetSecurityProtocol(); }

    // ---- HTTP (Y.cs, BIG1o.cs, BIG2o.cs)
    internal static class GZ { internal static HttpWebRequest G(string url) => (HttpWebRequest)WebRequest.Create(url); }
    internal static class ZET { internal static HttpWebResponse G(HttpWebRequest r) => (HttpWebResponse)r.GetResponse(); }
    internal static class YK { internal static Stream G(HttpWebResponse r) => r.GetResponseStream(); }
    internal static class KK { internal static WebHeaderCollection G(HttpWebResponse r) => r.Headers; }
    internal static class QK { internal static HttpStatusCode G(HttpWebResponse r) => r.StatusCode; }
    internal static class RK { internal static void G(HttpWebResponse r) => r.Close(); }
    internal static class KB { internal static uint T(global::WebInstaller.ApiResponse r) => (uint)r.StatusCode; }

    // ---- W
    internal static class HN { internal static void G(W w, WT f) => w.Form = f; }
    internal static class VQ { internal static WT G(W w) => w.Form; }
    internal static class TQ { internal static Licence G(W w) => w.Licence; }
    internal static class FK { internal static void G(W w, Licence l) => w.Licence = l; }
    internal static class EQ { internal static string G(W w) => w.Referrer; }
    internal static class BK { internal static void G(W w, string r) => w.Referrer = r; }
    internal static class GQ { internal static D G(W w) => w.UserManager; }
    internal static class ZK { internal static void G(W w, D d) => w.UserManager = d; }

    // ---- U and CT
    internal static class PQ { internal static void G(U u, Version v) => u.VersionNumber = v; }
    internal static class XQ { internal static void G(U u, string v) => u.EditionName = v; }
    internal static class DQ { internal static void G(U u, PT v) => u.InstallationConfiguration = v; }
    internal static class BQ { internal static void G(U u, string v) => u.Language = v; }
    internal static class ZR { internal static void G(U u, string v) => u.InstallerURL = v; }
    internal static class BR { internal static void G(U u, string v) => u.BaseUrl = v; }
    internal static class WR { internal static Version G(U u) => u.VersionNumber; }
    internal static class UR { internal static string G(U u) => u.EditionName; }
    internal static class AR { internal static PT G(U u) => u.InstallationConfiguration; }
    internal static class FY { internal static Version G(CT c) => c.VersionNumber; }
    internal static class VE { internal static PT G(CT c) => c.InstallationConfiguration; }
    internal static class BY { internal static string G(CT c) => c.EditionName; }

    // ---- PT
    internal static class ZQ { internal static string G(PT p) => p.Value; }
    internal static class JR { internal static string G(PT p) => p.Prefix; }
    internal static class OR { internal static string G(PT p) => p.Suffix; }

    // ---- WiParameters
    internal static class SR { internal static string G(WiParameters p) => p.Edition; }
    internal static class VR { internal static string G(WiParameters p) => p.Version; }
    internal static class GR { internal static bool G(WiParameters p) => p.WebInstallerMode; }
    internal static class TR { internal static string G(WiParameters p) => p.Referrer; }

    // ---- Licence
    internal static class KQ { internal static string G(Licence l) => l.Version; }
    internal static class YQ { internal static void G(Licence l, string v) => l.Version = v; }
    internal static class BA { internal static string G(Licence l) => l.ProductKey; }
    internal static class OO { internal static void T(Licence l, string v) => l.ProductKey = v; }
    internal static class ZA { internal static string G(Licence l) => l.CustomerId; }
    internal static class HO { internal static void T(Licence l, string v) => l.CustomerId = v; }
    internal static class PA { internal static string G(Licence l) => l.ServiceKey; }
    internal static class NO { internal static void T(Licence l, string v) => l.ServiceKey = v; }
    internal static class CO { internal static void T(Licence l, string v) => l.ServiceId = v; }
    internal static class WO { internal static void T(Licence l, string v) => l.Edition = v; }
    internal static class ON { internal static string T(Licence l) => l.Edition; }
}
