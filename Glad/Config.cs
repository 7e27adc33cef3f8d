/*
 * Supplies this app's fixed settings through IConfig: service keys, API address, theme name and
 * overrides, an Explore flag and a URI scheme.
 */
using System.Collections.Generic;
using Core;
using Xamarin.Forms;

namespace Glad
{
    public class Config : IConfig
    {
        public string BranchKey { get { return "YOUR_BRANCH_KEY"; } }
        public string AppIconName { get { return "OBNERIA Resort"; } }
        public string BaseApiUrl { get { return "https://api2.app-backend.example"; } }
        public string ApiKey { get { return "YOUR_API_KEY"; } }

        public string UrbanAirshipDevKey { get { return "YOUR_URBAN_AIRSHIP_DEV_KEY"; } }
        public string UrbanAirshipDevSecret { get { return "YOUR_URBAN_AIRSHIP_DEV_SECRET"; } }

        public string UrbanAirshipProdKey { get { return "YOUR_URBAN_AIRSHIP_PROD_KEY"; } }
        public string UrbanAirshipProdSecret { get { return "YOUR_URBAN_AIRSHIP_PROD_SECRET"; } }

        public string Theme { get { return "blue"; } }

        public bool HideExplore { get { return false; } }

        /// <summary>
        /// Each read builds a new dictionary, so changes a caller makes to it never reach later
        /// reads.
        /// </summary>
        public IDictionary<string, object> ThemeOverrides { get { return new Dictionary<string, object>()
        {
            {"SplashTextColor", Color.Black}
        }; } }

        /// <summary>
        /// Being a const, not an IConfig member, it is read as Config.UriScheme and compiled into
        /// code that uses it.
        /// </summary>
        public const string UriScheme = "comgarvovanhhsresort";
    }
}
