/*
 * Holds mail-sending settings as five strings plus a layout version, with copy, reset and
 * version-upgrade steps.
 */
using System;

namespace Configuration
{
    [System.Serializable()]
    public class SendMessageConfig
    {
        #region Private Member
        private const int MAJOR_VERSION = 1;
        private const int MINOR_VERSION = 0;

        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        #endregion

        public string Outgoing_Mail_Server;
        public string User_Name;
        public string Password;
        public string Sender_Address;
        public string Recipient_Address;

        /// <summary>
        /// Copies the version and all five strings. Strings are immutable, so sharing the
        /// references with the copy is enough.
        /// </summary>
        public SendMessageConfig Clone()
        {
            SendMessageConfig new_config = new SendMessageConfig();
            new_config.version = this.version;

            new_config.Outgoing_Mail_Server = this.Outgoing_Mail_Server;
            new_config.User_Name = this.User_Name;
            new_config.Password = this.Password;
            new_config.Sender_Address = this.Sender_Address;
            new_config.Recipient_Address = this.Recipient_Address;

            return new_config;
        }

        /// <summary>
        /// Sets every field to an empty string rather than null and leaves version untouched.
        /// </summary>
        public void SetToDefault()
        {
            this.Outgoing_Mail_Server = string.Empty;
            this.User_Name = string.Empty;
            this.Password = string.Empty;
            this.Sender_Address = string.Empty;
            this.Recipient_Address = string.Empty;
        }

        /// <summary>
        /// For Refactory use
        /// Must be sure that all parameters has been initialized
        /// </summary>
        public void Compatibility_Process()
        {
            // The saved version is read before it is reset to 1.0. No version case changes any
            // field.
            string version_str = version.ToString();
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            switch (version_str)
            {
                case "1.0":
                    break;

                case "2.0":
                    break;

                case "3.0":
                    break;
            }
        }
    }
}
