/*
 * Supplies the splash text, the theme color string and the resource overrides that App.Create
 * reads.
 */
namespace Core
{
    using System.Collections.Generic;

    public interface IConfig
    {
        string AppIconName { get; }
        string Theme { get; }
        IDictionary<string, object> ThemeOverrides { get; }
    }
}
