// Stand-in for Xamarin.Android, Xamarin.Forms' Android platform and Maps, and Xamarin Insights.
using System;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges;
        public LaunchMode LaunchMode;
        public bool MainLauncher;
        public ScreenOrientation ScreenOrientation;
    }

    public class IntentFilterAttribute : Attribute
    {
        public string[] Categories;
        public string DataHost;
        public string DataScheme;

        public IntentFilterAttribute(string[] actions) { }
    }

    public class Activity
    {
        public Intent Intent;
        public Resources Resources = new Resources();

        public void Start(Intent intent)
        {
            this.Intent = intent;
            this.OnCreate(null);
            this.OnResume();
            this.OnPostResume();
        }

        public void Deliver(Intent intent)
        {
            this.OnStop();
            this.OnNewIntent(intent);
            this.OnResume();
            this.OnPostResume();
        }

        protected virtual void OnCreate(Bundle bundle) { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() => this.OnResumeFragments();
        protected virtual void OnResumeFragments() { }
        protected virtual void OnStop() { }
    }

    public class Resources
    {
        public DisplayMetrics DisplayMetrics = new DisplayMetrics();
    }

    /// <summary>
    /// Fixed values here, unlike Android, where the metrics reflect the device's actual display.
    /// </summary>
    public class DisplayMetrics
    {
        public int WidthPixels = 1080;
        public int HeightPixels = 1920;
        public float Density = 2.625f;
    }
}

namespace Android.Content
{
    public class Intent
    {
        public Uri Data;
        public Bundle Extras;
    }
}

namespace Android.Content.PM
{
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800
    }

    public enum LaunchMode
    {
        SingleTask = 2
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        public static void Init(Activity activity, Bundle bundle) { }
    }

    public static class Insights
    {
        public static void Initialize(string apiKey, Activity context, bool block) { }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Activity Context;

        public static void Init(Activity activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
            DependencyService.RegisterSingleton(DispatchProxy.Create<ISystemResourcesProvider, PlatformServices>());
        }
    }

    public class PlatformServices : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args)
        {
            switch (method.Name)
            {
                case "GetAssemblies":
                    return AppDomain.CurrentDomain.GetAssemblies();
                case "GetSystemResources":
                    return new ResourceDictionary();
                case "get_RequestedTheme":
                    return OSAppTheme.Unspecified;
            }

            throw new NotSupportedException(method.Name);
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        public static int ToolbarResource;
        public Color StatusBarColor;
        /// <summary>
        /// Only sets Application.Current in this stub, whereas Xamarin.Forms also builds and shows
        /// the renderers for the application's MainPage.
        /// </summary>
        public void LoadApplication(Application application) => Application.Current = application;
        public void SetStatusBarColor(Color color) => this.StatusBarColor = color;
    }

    public static class ColorExtensions
    {
        /// <summary>
        /// Returns the same Forms color in this stub, unlike Xamarin.Forms, which converts it to an
        /// Android.Graphics.Color.
        /// </summary>
        public static Color ToAndroid(this Color color) => color;
    }
}
