// Stand-in for SmartLocalization's LanguageManager: reads the game's texts from
// Resources/Localization/Language.<code>.txt ("Key=Value" lines; blank and '#' lines skipped).
using System;
using System.Collections.Generic;
using System.IO;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    public class LanguageManager
    {
        const string DefaultLanguage = "en-US";
        static LanguageManager instance;
        Dictionary<string, string> texts;

        public static LanguageManager Instance { get { return instance ?? (instance = new LanguageManager()); } }

        public event ChangeLanguageEventHandler OnChangeLanguage;

        // Loads the language's texts (English when it has no file) and tells the listeners.
        public void ChangeLanguage(string code)
        {
            Load(code);
            if (OnChangeLanguage != null) OnChangeLanguage(this);
        }

        // The text for that key, or an empty string for a key the language lacks.
        public string GetTextValue(string key)
        {
            if (texts == null) Load(DefaultLanguage);
            string value;
            return key != null && texts.TryGetValue(key, out value) ? value : string.Empty;
        }

        void Load(string code)
        {
            string path = FileFor(code);
            if (!File.Exists(path)) path = FileFor(DefaultLanguage);
            texts = new Dictionary<string, string>();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (line.Trim().Length == 0 || line.StartsWith("#") || eq < 0) continue;
                texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
            }
        }

        static string FileFor(string code)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", "Localization", "Language." + code + ".txt");
        }
    }
}
