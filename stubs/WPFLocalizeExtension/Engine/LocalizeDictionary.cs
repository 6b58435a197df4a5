// Stand-in for the WPFLocalizeExtension package, which the registry does not serve: only the
// members that Common.Language.LanguageProvider calls.
using System.Globalization;
using System.Threading;

namespace WPFLocalizeExtension.Engine
{
    /// <summary>
    /// Holds the one culture that localized values are read in.
    /// </summary>
    public class LocalizeDictionary
    {
        private CultureInfo _culture = CultureInfo.CurrentUICulture;

        public static LocalizeDictionary Instance { get; } = new LocalizeDictionary();

        public bool SetCurrentThreadCulture { get; set; }

        /// <summary>
        /// While SetCurrentThreadCulture is true, setting it sets the current thread's culture and
        /// UI culture too.
        /// </summary>
        public CultureInfo Culture
        {
            get { return _culture; }
            set
            {
                _culture = value;
                if (SetCurrentThreadCulture)
                {
                    Thread.CurrentThread.CurrentCulture = value;
                    Thread.CurrentThread.CurrentUICulture = value;
                }
            }
        }
    }
}
