/*
 * Holds one protocol option, ipv4_diffserv, with a copy method, a default that turns it on, and a
 * version upgrade step.
 */
using System;

namespace Configuration
{
    [Serializable]
    public class ProtocolConfig
    {
        const int MAJOR_VERSION = 1;
        const int MINOR_VERSION = 0;

        private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

        public bool ipv4_diffserv = true;

        public ProtocolConfig Clone() 
        {
            ProtocolConfig cfg = new ProtocolConfig();

            cfg.version = this.version;
            cfg.ipv4_diffserv = this.ipv4_diffserv;

            return cfg;
        }

        public void SetToDefault() {
            ipv4_diffserv = true;
        }

        public void Compatibility_Process() {
            // Only rewrites the version to 1.0; no branch changes ipv4_diffserv.
            string ver_str = version.ToString();
            version = new Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver_str == "1.0")
            {
            }
            else if (ver_str == "2.0")
            {
            }
            else if (ver_str == "3.0")
            {
            }
        }
    }
}
