/*
 * Holds a user's settings as a key-to-object dictionary and reads typed values from it. Each named
 * accessor passes a fixed key to GetBoolean or GetInteger, and both of these call GetValue. A
 * missing key reads as false or 0, so a caller cannot tell an absent setting from one set off or
 * set to zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// The application and cluster settings of a signed-in user, by setting key (HIFIS_Settings.SettingKey and the cluster setting keys).
    /// </summary>
    [DataContract]
    public class ApplicationSettings
    {
        public ApplicationSettings(Dictionary<string, object> viewKeyValues)
        {
            // A null dictionary becomes an empty one. The property setter can still assign null
            // later, and GetValue checks for that.
            ViewKeyValues = viewKeyValues ?? new Dictionary<string, object>();
        }

        [DataMember]
        public Dictionary<string, object> ViewKeyValues { get; set; }

        public bool IsTwoFactorAuth()
        {
            return GetBoolean("TwoFactorAuth_key");
        }

        public bool IsDefaultFileNumberEnabled()
        {
            return GetBoolean("DefaultFileNumber_Key");
        }

        public bool EnableSharing()
        {
            return GetBoolean("EnableShare_Key");
        }

        public bool EnforceConsent()
        {
            return GetBoolean("EnforceConsent_Key");
        }

        public bool IsAttestationEnabled()
        {
            return GetBoolean("EnableAttestation_Key");
        }

        public int GetMinTriggerConsentAge()
        {
            return GetInteger("MinTriggerConsentAge_Key");
        }

        public int GetHousingInactivityThreshold()
        {
            return GetInteger("HousingInactivityThreshold_Key");
        }

        public int GetDiversionFollowDays()
        {
            return GetInteger("DiversionFollowUpDays_Key");
        }

        private object GetValue(string key)
        {
            if (ViewKeyValues == null)
                return null;
            object value;
            // The exact-case lookup comes first. The loop runs only when it misses, so a stored
            // "twofactorauth_KEY" still matches "TwoFactorAuth_key". If two keys differ only in
            // case, the first one in enumeration order wins.
            if (ViewKeyValues.TryGetValue(key, out value))
                return value;
            foreach (KeyValuePair<string, object> pair in ViewKeyValues)
            {
                if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
                    return pair.Value;
            }
            return null;
        }

        private bool GetBoolean(string key)
        {
            object value = GetValue(key);
            if (value == null)
                return false;
            if (value is bool)
                return (bool)value;
            // Any non-bool value is turned into invariant text and trimmed before parsing, so "
            // True " parses as true.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            bool result;
            if (bool.TryParse(text, out result))
                return result;
            // Text that bool.TryParse rejects counts as true only when it is "Y" (any case) or
            // exactly "1": "y" gives true, while "yes" or "2" gives false.
            return text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text == "1";
        }

        private int GetInteger(string key)
        {
            object value = GetValue(key);
            int result;
            // Parses trimmed invariant text, so " 30 " gives 30. "30.5", "abc" or a number beyond
            // int range gives 0.
            if (value != null && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return result;
            return 0;
        }
    }
}
