using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// The logged-in session: the user, the licence (dongle) information, and the management
    /// buttons that licence version allows.
    /// </summary>
    public static class UserLoginManager
    {
        public static string UserId { get; set; }

        public static string UserName { get; set; }

        public static DogInfo CurrentDogInfo { get; set; }

        public static List<string> ManageButtonString { get; set; }
    }
}
