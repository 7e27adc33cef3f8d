/*
 * Android entry activity that boots the shared Xamarin.Forms app, ties Branch deep-link sessions
 * to the activity lifecycle and starts push notifications. OnCreate sets up the frameworks, builds
 * Core.App from the config, the screen size and any pending push tag, then loads it. A Branch
 * session opens at most once per start in OnResumeFragments and closes in OnStop. Branch's
 * callbacks arrive through IBranchSessionInterface and are passed on to the app, with session data
 * held back unless the activity has finished resuming.
 */
namespace Glad.Droid
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Core;
    using Core.Droid;
    using Core.Push;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using BranchXamarinSDK;
    using global::Xamarin;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Platform.Android;

    /// <summary>
    /// SingleTask means a second launch of the app link is delivered to OnNewIntent rather than
    /// creating another activity.
    /// </summary>
    [Activity(
        ConfigurationChanges = ConfigChanges.SmallestScreenSize | ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        LaunchMode = LaunchMode.SingleTask,
        MainLauncher = true,
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    [IntentFilter
    (
        new[] { "android.intent.action.VIEW" },
        Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" },
        DataHost = "open",
        DataScheme = "comgladtohaveyoucylalin"
    )]
    public class MainActivity : FormsAppCompatActivity, IBranchSessionInterface
    {
        public static string ACTION_UPDATE_CHANNEL = "com.urbanairship.push.sample.ACTION_UPDATE_CHANNEL";

        private Core.App app;

        // Set false in OnResume and true once resuming completes, so InitSessionComplete only
        // forwards data when the UI is ready.
        private bool _resumed = false;

        private bool _branchSessionStarted;

        // Holds the latest session data, or null after the session closes.
        private Dictionary<string, object> _branchData;

        protected override void OnCreate(Bundle bundle)
        {
            ToolbarResource = Resource.Layout.Toolbar;
            base.OnCreate(bundle);
            Forms.Init(this, bundle);
            FormsCore.Init();
            global::Xamarin.FormsMaps.Init(this, bundle);
            Insights.Initialize("YOUR_INSIGHTS_API_KEY", Forms.Context, false);

            Config config = new Config();
            BranchAndroid.Init(this, config.BranchKey, this.Intent.Data, this.Intent.Extras);

            // Converts pixels to density-independent units, for example 1080x1920 pixels at
            // density 3 gives 360x640.
            Size screenSize = new Size(Resources.DisplayMetrics.WidthPixels / Resources.DisplayMetrics.Density, Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density);
            this.app = Core.App.Create(config, screenSize, PendingPushResult.Tag);
            this.app.Scale = Resources.DisplayMetrics.Density;

            LoadApplication(this.app);

            // Cleared after being handed to the app so a later OnCreate does not act on the same
            // push again.
            PendingPushResult.Tag = null;

            MessagingCenter.Subscribe<object, Color>
            (
                this,
                "update-status-bar",
                (sender, color) => SetStatusBarColor(color.ToAndroid())
            );

            CrossPushNotification.Initialize<CrossPushNotificationListener>(config.UrbanAirshipProdKey, config.UrbanAirshipProdSecret);
        }

        protected override void OnNewIntent(Intent intent)
        {
            // Replacing Intent matters because OnResumeFragments reads this.Intent when it starts
            // a new session.
            this.Intent = intent;
            BranchAndroid.getInstance().SetNewUrl(intent.Data, intent.Extras);
        }

        protected override void OnResume()
        {
            base.OnResume();
            _resumed = false;
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();
            _resumed = true;
        }

        protected override void OnResumeFragments()
        {
            base.OnResumeFragments();
            _resumed = true;

            // The flag keeps repeated resumes from opening a second session until OnStop or
            // CloseSessionComplete resets it.
            if (!_branchSessionStarted)
            {
                _branchSessionStarted = true;

                BranchAndroid.getInstance().SetNewUrl(this.Intent.Data, this.Intent.Extras);

                Branch branch = Branch.GetInstance();
                branch.InitSessionAsync(this);
            }

            if (app != null)
            {
                app.OnAndroidResume();
            }
        }

        protected override async void OnStop()
        {
            base.OnStop();

            if (_branchSessionStarted)
            {
                // Cleared before the await so a resume during the close starts a fresh session.
                _branchSessionStarted = false;

                Branch branch = Branch.GetInstance();
                await branch.CloseSessionAsync(null);
            }
        }

        public void InitSessionComplete(Dictionary<string, object> data)
        {
            _branchData = data;

            // If not yet resumed, the data stays only in _branchData and is not sent to the app
            // here.
            if (_resumed)
            {
                this.app.InitSessionComplete(_branchData);
            }
        }

        public void CloseSessionComplete()
        {
            _branchSessionStarted = false;
            _branchData = null;
            this.app.CloseSessionComplete();
        }

        public void SessionRequestError(BranchError error)
        {
            this.app.SessionRequestError(error);
        }
    }
}
