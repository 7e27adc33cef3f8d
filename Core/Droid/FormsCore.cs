namespace Core.Droid
{
    public static class FormsCore
    {
        public static void Init()
        {
            // Core has nothing to set up on Android.
        }
    }
}
