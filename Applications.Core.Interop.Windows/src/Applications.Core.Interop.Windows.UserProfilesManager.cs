using System.Collections.Generic;
using System.IO;

namespace Applications.Core.Interop.Windows
{
    /// <summary>
    /// Finds the user profiles in AccessController.UserProfilesDirectory.
    /// </summary>
    internal static class UserProfilesManager
    {
        /// <summary>
        /// One profile for each file in the directory; none when it is empty or missing.
        /// </summary>
        public static List<UserProfile> GetAvailableUserProfiles()
        {
            List<UserProfile> profiles = new List<UserProfile>();
            if (Directory.Exists(AccessController.UserProfilesDirectory))
            {
                foreach (string file in Directory.GetFiles(AccessController.UserProfilesDirectory))
                {
                    profiles.Add(new UserProfile());
                }
            }
            return profiles;
        }
    }
}
