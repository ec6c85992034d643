/*
 * Reads and writes appSettings entries of the executable's configuration file and applies startup
 * options for skin, language, application icon and locale. SetSetting saves the change and reloads
 * the appSettings section, so a later GetSetting call sees the new value.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public static class AppHelper
{
    /// <summary>
    /// A missing key makes the indexer return null, and calling ToString on it throws; the value is
    /// trimmed of surrounding whitespace.
    /// </summary>
    public static string GetSetting(string key) => ConfigurationManager.AppSettings[key].ToString().Trim();

    public static bool SetSetting(string key, string value)
    {
        try
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection configurationCollection = configuration.AppSettings.Settings;
            // An existing key is updated in place, and a new key is added.
            if (configurationCollection[key] != null)
                configurationCollection[key].Value = value;
            else
                configurationCollection.Add(key, value);
            configuration.Save(ConfigurationSaveMode.Modified);
            // Refreshing discards the cached section so the next AppSettings read returns the
            // saved value.
            ConfigurationManager.RefreshSection("appSettings");
            return true;
        }
        catch
        {
            // Any failure while opening, editing or saving the file returns false instead of
            // throwing.
            return false;
        }
    }

    public static void ApplyOptions(bool setup)
    {
        if (!setup)
            return;
        SkinManager.SkinName = OptionsHelper.Options.SkinFormula;
        MultiLanguage.LangCode = OptionsHelper.Options.LanguageCode;
        GlobalVars.AppIcon = AppHelper.GetIcon(StringResources.GetString(1031712447));
        // If the file-based icon is missing or unreadable, the embedded icon is used instead.
        if (GlobalVars.AppIcon == null)
            GlobalVars.AppIcon = ImageResources.GetIcon();
        WinAPI.SetLocalInfo();
    }

    private static Icon GetIcon(string iconPath)
    {
        Icon icon = null;
        try
        {
            // A missing file or any extraction error returns null.
            if (!File.Exists(iconPath))
                return null;
            icon = Icon.ExtractAssociatedIcon(iconPath);
        }
        catch
        {
        }
        return icon;
    }
}
