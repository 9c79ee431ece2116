/*
 * Serializable set of installer settings: edition, version, language, referrer and a web-installer
 * mode flag.
 */
using System;

namespace WebInstaller;

[Serializable]
public class WiParameters
{
    public string Edition { get; set; }
    public string Version { get; set; }
    public string Language { get; set; }
    public string Referrer { get; set; }
    public bool WebInstallerMode { get; set; }
}
