/*
 * Builds the Forms application from a config: it copies each theme override into the app's
 * resources, shows a splash label with the config's icon name, and parses the theme string into a
 * color. On Android resume that color is sent over MessagingCenter as "update-status-bar". The
 * session methods store the received link data or reset it to null.
 */
namespace Core
{
    using System.Collections.Generic;
    using BranchXamarinSDK;
    using Xamarin.Forms;

    public class App : Application
    {
        private Color _themeColor;

        public string PushTag { get; private set; }
        public float Scale { get; set; }
        public Dictionary<string, object> LinkData { get; private set; }

        public static App Create(IConfig config, Size screenSize, string pushTag)
        {
            App app = new App { PushTag = pushTag };
            foreach (KeyValuePair<string, object> entry in config.ThemeOverrides)
            {
                app.Resources[entry.Key] = entry.Value;
            }

            Label splash = new Label { Text = config.AppIconName };
            // Bound dynamically, so the text color comes from a SplashTextColor entry in the
            // overrides and follows any later change to that resource.
            splash.SetDynamicResource(Label.TextColorProperty, "SplashTextColor");
            app.MainPage = new ContentPage { Content = splash };
            app._themeColor = (Color)new ColorTypeConverter().ConvertFromInvariantString(config.Theme);
            return app;
        }

        public void OnAndroidResume() => MessagingCenter.Send<object, Color>(this, "update-status-bar", _themeColor);
        public void InitSessionComplete(Dictionary<string, object> data) => this.LinkData = data;
        public void CloseSessionComplete() => this.LinkData = null;
        public void SessionRequestError(BranchError error) => this.LinkData = null;
    }
}
