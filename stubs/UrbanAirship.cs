// Stand-in for the Urban Airship SDK: Open plays a push that the user opens.
namespace UrbanAirship
{
    using System;

    public static class UAirship
    {
        private static Action<string> _pushOpened;

        public static void TakeOff(string key, string secret, Action<string> pushOpened) => _pushOpened = pushOpened;
        public static void Open(string tag) => _pushOpened(tag);
    }
}
