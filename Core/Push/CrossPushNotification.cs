/*
 * Registers the OnPushOpened method of a new listener instance as the Urban Airship callback for
 * opened pushes, so T needs a parameterless constructor.
 */
namespace Core.Push
{
    using UrbanAirship;

    public interface IPushNotificationListener
    {
        void OnPushOpened(string tag);
    }

    public static class CrossPushNotification
    {
        public static void Initialize<T>(string key, string secret) where T : IPushNotificationListener, new() => UAirship.TakeOff(key, secret, new T().OnPushOpened);
    }
}
