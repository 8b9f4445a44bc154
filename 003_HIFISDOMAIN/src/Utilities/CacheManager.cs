/*
 * Keeps one dictionary of named regions per key in the process-wide MemoryCache.Default, so a
 * single cache entry per key can hold several values side by side, such as vitals, rights and a
 * security ID. Every public method lower-cases both the key and the region name first, so lookups
 * ignore case. A null key or region makes reads return false or null and makes writes do nothing.
 * Entries use a sliding expiration read from the CacheTimeout_Minutes app setting, so an entry
 * lives as long as it keeps being touched.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using System.Configuration;

namespace HIFIS.DOMAIN.Utilities
{
    class CacheManager
    {
        /// <summary>
        /// This is the shared default MemoryCache, so every CacheManager instance sees the same
        /// entries and creating a new instance per call loses nothing.
        /// </summary>
        private ObjectCache cache = MemoryCache.Default;

        public static class CacheRegions
        {
            public const String USER_VITALS = "UserVitals";
            public const String USER_RIGHTS = "UserRights";
            public const String USER_RIGHTS_GLOBAL = "UserRightsGlobal";

            public const String SECURITY_ID = "SecurityID";
        }

        public bool ContainsRegion(String regionName, String key)
        {
            if (key != null && regionName != null)
            {
                regionName = regionName.ToLower();
                key = key.ToLower();

                object o = cache.Get(key);
                if (o != null)
                {
                    Dictionary<String, object> regions = o as Dictionary<String, object>;
                    return regions.ContainsKey(regionName);
                }
            }

            return false;
        }

        public bool Contains(String key)
        {
            if (key != null)
            {
                key = key.ToLower();
                return cache.Get(key) != null;
            }

            return false;
        }

        public void AddOrUpdate(String regionName, String key, object value)
        {
            if (key != null && regionName != null)
            {
                regionName = regionName.ToLower();
                key = key.ToLower();

                Dictionary<String, object> regions;
                // When the key already exists, the cached dictionary itself is modified, so the
                // new region value is visible at once without replacing the entry.
                if (Contains(key))
                {
                    regions = cache.Get(key) as Dictionary<String, object>;
                    regions[regionName] = value;
                }
                else
                {
                    regions = new Dictionary<String, object>();
                    regions.Add(regionName, value);
                }

                CacheItemPolicy policy = new CacheItemPolicy();
                // int.Parse throws if the setting is missing or not an integer; a value of 20, for
                // example, gives a 20-minute sliding window.
                policy.SlidingExpiration = TimeSpan.FromMinutes(
                    int.Parse(ConfigurationManager.AppSettings["CacheTimeout_Minutes"])
                );

                // MemoryCache.Add inserts only when the key is absent; for an existing key it
                // leaves the entry and its first policy as they are, which is why the in-place
                // update above is what carries the change.
                cache.Add(key, regions, policy);
            }
        }

        public void Remove(String key)
        {
            if (key != null)
            {
                key = key.ToLower();
                if (Contains(key))
                {
                    cache.Remove(key);
                }
            }
        }

        public Object GetValue(String regionName, String key)
        {
            if (key != null && regionName != null)
            {
                regionName = regionName.ToLower();
                key = key.ToLower();

                if (Contains(key))
                {
                    object o = cache.Get(key);
                    if (o != null)
                    {
                        if ((o as Dictionary<String, object>).ContainsKey(regionName))
                        {
                            return (o as Dictionary<String, object>)[regionName];
                        }
                    }
                }
            }

            return null;
        }
    }
}
