using System;
using System.Windows;

namespace SYSTEM
{
    /// <summary>
    /// Loads the string dictionary of a culture into a window or page.
    /// </summary>
    public static class CulturesHelper
    {
        public const string strDefaultCulture = "en-US";

        /// <summary>
        /// Merges RESOURCE/Language/strCulture.xaml into element.Resources, or the en-US dictionary
        /// where this assembly has none for strCulture, so that TryFindResource finds the texts.
        /// </summary>
        public static void RemoveNonDefaultCulture(string strCulture, FrameworkElement element)
        {
            ResourceDictionary dictionary;
            try {
                dictionary = LoadDictionary(strCulture);
            } catch(Exception) {
                // No dictionary for that culture: the default one.
                dictionary = LoadDictionary(strDefaultCulture);
            }
            element.Resources.MergedDictionaries.Add(dictionary);
        }

        private static ResourceDictionary LoadDictionary(string strCulture)
        {
            return new ResourceDictionary {
                Source = new Uri("/GUI;component/RESOURCE/Language/" + strCulture + ".xaml", UriKind.Relative)
            };
        }
    }
}
