using System;

namespace ixbeVel
{

    /// <summary>
    /// The installer file an update downloads: where it is published, its version and its language.
    /// </summary>
    public sealed class UpdatePackage
    {
        public string Url { get; set; }

        public Version Version { get; set; }

        public string Language { get; set; }
    }
}
