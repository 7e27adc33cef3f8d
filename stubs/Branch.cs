// Stand-in for the Branch SDK: a session's data comes from its link.
namespace BranchXamarinSDK
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Threading.Tasks;
    using System.Web;
    using Android.App;
    using Android.OS;

    public interface IBranchSessionInterface
    {
        void InitSessionComplete(Dictionary<string, object> data);
        void CloseSessionComplete();
        void SessionRequestError(BranchError error);
    }

    public class BranchError
    {
    }

    public class Branch
    {
        private static BranchAndroid _instance = new BranchAndroid();
        private Uri _link;

        public static void Init(Activity activity, string key, Uri link, Bundle extras) => _instance.SetNewUrl(link, extras);
        public static Branch GetInstance() => _instance;
        public static BranchAndroid getInstance() => _instance;
        public void SetNewUrl(Uri link, Bundle extras) => _link = link;

        /// <summary>
        /// Session data here is just the query parameters of the last link given to Init or
        /// SetNewUrl, returned at once; the real Branch SDK gets link data from its service.
        /// </summary>
        public Task InitSessionAsync(IBranchSessionInterface callback)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            NameValueCollection query = HttpUtility.ParseQueryString(_link?.Query ?? string.Empty);
            foreach (string key in query)
            {
                data[key] = query[key];
            }

            callback.InitSessionComplete(data);
            return Task.CompletedTask;
        }

        public Task CloseSessionAsync(IBranchSessionInterface callback)
        {
            _link = null;
            callback?.CloseSessionComplete();
            return Task.CompletedTask;
        }
    }

    public class BranchAndroid : Branch
    {
    }
}
