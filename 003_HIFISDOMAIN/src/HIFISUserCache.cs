/*
 * Keeps each user's profile in the cache region "UserVitals". GetUserVitals returns the profile
 * cached for a session and, on a miss, loads it from UsersService and caches it.
 * AddOrUpdateUserVitalsCache writes named property changes into that profile and stores it again.
 */
using System;
using System.Collections.Generic;
using System.Web.Configuration;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.Utilities;

namespace HIFIS.DOMAIN
{
    class HIFISUserCache
    {
        /// <summary>
        /// Adds the user's vitals to the cache, or applies the given property updates to the cached copy
        /// </summary>
        public bool AddOrUpdateUserVitalsCache(Authentication authentication, Dictionary<string, object> updates = null)
        {
            var cacheManager = new CacheManager();

            var userObject = GetUserVitals(authentication);

            if (userObject == null)
            {
                userObject = new UsersService().GetByUserName(authentication.userName, authentication);

                cacheManager.AddOrUpdate("UserVitals", userObject.UserName, userObject);
            }
            else
            {
                // Without updates, a profile that is already cached is left as it is and nothing
                // is written.
                if (updates != null)
                {
                    foreach (KeyValuePair<string, object> update in updates)
                    {
                        try
                        {
                            // Each key must name a public property of the profile's runtime type,
                            // and the value must be assignable to it. For an unknown name
                            // GetProperty returns null, so the call throws and the exception is
                            // rethrown, with earlier updates already applied to userObject.
                            userObject
                                .GetType()
                                .GetProperty(update.Key)
                                .SetValue(userObject, update.Value, null);
                        }
                        catch(Exception ex)
                        {
                            throw ex;
                        }
                    }

                    // The updated profile is stored under its UserName key, whereas GetUserVitals
                    // reads and writes under authentication.userCache.
                    cacheManager.AddOrUpdate("UserVitals", userObject.UserName, userObject);
                }
            }

            // The result is always true; failures surface only as exceptions.
            return true;
        }

        public static UserProfile GetUserVitals(Authentication authentication)
        {
            UserProfile userObject = new UserProfile() ;
            var cacheManager = new CacheManager();

            try
            {
                // A null authentication is reported as an expired session.
                if (authentication == null)
                    throw new Exception("Your user session has expired. Please log in again.");

                //get from cache
                userObject = (UserProfile)cacheManager.GetValue("UserVitals", authentication.userCache);

                //set if empty 
                if (userObject == null)
                {
                    userObject = new UsersService().GetByUserName(authentication.userName, authentication);
                    //save new to cache
                    cacheManager.AddOrUpdate("UserVitals", authentication.userCache, userObject);
                }
                return userObject;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
