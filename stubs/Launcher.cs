// Stand-in for the device: starts the app, then opens each argument, a link or push:TAG.
namespace Android
{
    using System;
    using Android.Content;
    using Glad.Droid;
    using UrbanAirship;
    using Xamarin.Forms;

    public static class Launcher
    {
        public static void Main(string[] args)
        {
            MainActivity activity = new MainActivity();
            activity.Start(new Intent());
            Show(activity);
            foreach (string argument in args)
            {
                if (argument.StartsWith("push:"))
                {
                    UAirship.Open(argument.Substring(5));
                    activity = new MainActivity();
                    activity.Start(new Intent());
                }
                else
                {
                    activity.Deliver(new Intent { Data = new Uri(argument) });
                }

                Show(activity);
            }
        }

        private static void Show(MainActivity activity)
        {
            Core.App app = (Core.App)Application.Current;
            Label splash = (Label)((ContentPage)app.MainPage).Content;
            Console.WriteLine("{0} {1}, status bar {2}, push {3}", splash.Text, splash.TextColor.ToHex(), activity.StatusBarColor.ToHex(), app.PushTag);
            foreach (var entry in app.LinkData)
            {
                Console.WriteLine(entry.Key + " = " + entry.Value);
            }
        }
    }
}
