/*
 * Records the tag of an opened push in a static property, where it stays until the next opened
 * push replaces it.
 */
namespace Core.Droid
{
    using Core.Push;

    public static class PendingPushResult
    {
        public static string Tag { get; set; }
    }

    public class CrossPushNotificationListener : IPushNotificationListener
    {
        public void OnPushOpened(string tag) => PendingPushResult.Tag = tag;
    }
}
