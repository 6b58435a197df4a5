// Stand-in for the WPFLocalizeExtension package, which the registry does not serve: only the
// members that Common.Language.LanguageProvider calls.
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Resources;
using WPFLocalizeExtension.Engine;

namespace WPFLocalizeExtension.Extensions
{
    /// <summary>
    /// Reads localized values from the resources embedded in an assembly.
    /// </summary>
    public class LocExtension
    {
        private const string ResourcesSuffix = ".resources";

        /// <summary>
        /// One manager a dictionary, so that each keeps the resources it has read. The splash
        /// screen reads texts on its own thread, hence the concurrent dictionary.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ResourceManager> _managers = new ConcurrentDictionary<string, ResourceManager>();

        /// <summary>
        /// The key reads "Assembly:Dictionary:Key". The value comes from the resources named
        /// Dictionary in that assembly, in LocalizeDictionary.Instance.Culture or the culture it
        /// falls back to; default(T) where there is no such value.
        /// </summary>
        public static T GetLocalizedValue<T>(string key)
        {
            var parts = key.Split(':');
            var dictionary = parts[0] + ":" + parts[1];
            if (!_managers.TryGetValue(dictionary, out var manager))
            {
                var assembly = Assembly.Load(parts[0]);
                var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith("." + parts[1] + ResourcesSuffix));
                if (resourceName == null)
                {
                    return default(T);
                }
                manager = new ResourceManager(resourceName.Substring(0, resourceName.Length - ResourcesSuffix.Length), assembly);
                _managers[dictionary] = manager;
            }

            return manager.GetObject(parts[2], LocalizeDictionary.Instance.Culture) is T value ? value : default(T);
        }
    }
}
