namespace Glad.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int Toolbar = 2130903040;
        }
    }
}
