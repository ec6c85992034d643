/*
 * Sets up report localization and rebinds toolbar button handlers. Initialize loads a locale file
 * chosen from the configured language code, then turns off report progress display. The button
 * helpers look items up by name on a Bar and use ReflectionHelper with an event name read from
 * StringResources to list or clear existing handlers. AddToolButton chains them: it rebinds one
 * button, restyles and translates it, then removes two other items, writing any exception message
 * to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.DevComponents.DotNetBar;
using FastReport.Utils;
using Weighing;

public static partial class LocalizationHelper
{
    /// <summary>
    /// LoadLocale runs before DisableReportProgress; the two steps share no state, so either can
    /// also be called on its own.
    /// </summary>
    public static void Initialize()
    {
        LoadLocale();
        DisableReportProgress();
    }

    public static void LoadLocale()
    {
        string languageCode = OptionsHelper.Options.LanguageCode;
        // Keys compare ignoring case, so the configured code matches whatever its letter case. The
        // collection initializer calls Add, so two keys equal under that comparison would throw
        // ArgumentException when this method runs.
        Dictionary<string, string> localeFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { StringResources.GetString(1031726179), StringResources.GetString(1031726161) },
            { StringResources.GetString(1031726156), StringResources.GetString(1031726136) },
            { StringResources.GetString(1031726132), StringResources.GetString(1031726114) },
            { StringResources.GetString(1031726097), StringResources.GetString(1031726093) },
            { StringResources.GetString(1031726328), StringResources.GetString(1031726324) },
            { StringResources.GetString(1031726304), StringResources.GetString(1031726302) },
            { StringResources.GetString(1031726285), StringResources.GetString(1031726265) },
            { StringResources.GetString(1031726249), StringResources.GetString(1031726245) },
            { StringResources.GetString(1031726227), StringResources.GetString(1031726223) },
            { StringResources.GetString(1031725947), StringResources.GetString(1031725943) },
            { StringResources.GetString(1031725922), StringResources.GetString(1031725918) },
            { StringResources.GetString(1031725889), StringResources.GetString(1031725887) },
            { StringResources.GetString(1031725868), StringResources.GetString(1031725848) },
            { StringResources.GetString(1031725846), StringResources.GetString(1031725828) },
            { StringResources.GetString(1031726068), StringResources.GetString(1031726050) },
            { StringResources.GetString(1031726032), StringResources.GetString(1031726028) },
            { StringResources.GetString(1031712860), StringResources.GetString(1031726009) },
            { StringResources.GetString(1031725986), StringResources.GetString(1031725982) }
        };
        string fileName = string.Empty;
        // An unknown language code leaves fileName empty, so the path below is just the prefix
        // joined to the suffix.
        if (localeFiles.ContainsKey(languageCode))
        {
            fileName = localeFiles[languageCode];
        }
        // GetFullPath resolves a relative result against the process's current directory, so the
        // file found depends on where the program was started.
        fileName = Path.GetFullPath(StringResources.GetString(1031725690) + fileName + StringResources.GetString(1031725661));
        // A missing file leaves the current locale as it is and raises nothing.
        if (File.Exists(fileName))
        {
            Res.LoadLocale(fileName);
        }
    }

    public static void DisableReportProgress()
    {
        new EnvironmentSettings().ReportSettings.ShowProgress = false;
    }

    /// <summary>
    /// Builds "Type.Method", e.g. a handler Form1.Save_Click gives "Form1.Save_Click".
    /// </summary>
    private static string DescribeHandler(Delegate handler)
    {
        return handler.Method.DeclaringType + "." + handler.Method.Name;
    }

    /// <summary>
    /// The as cast returns null when the named item is not a ButtonItem, so callers must be ready
    /// for null.
    /// </summary>
    public static ButtonItem FindButton(Bar bar, string name)
    {
        return bar.Items[name] as ButtonItem;
    }

    /// <summary>
    /// Existing handlers are cleared through ReflectionHelper before the add, so the new handler is
    /// attached after that clearing.
    /// </summary>
    public static void BindButtonClick(Bar bar, string name, EventHandler handler)
    {
        ButtonItem button = bar.Items[name] as ButtonItem;
        ReflectionHelper.RemoveEvenhandlerV2(button, StringResources.GetString(1031725654));
        button.Click += handler;
    }

    /// <summary>
    /// Each listed delegate is cast with as; one that is not an EventHandler becomes null before
    /// being removed from Click.
    /// </summary>
    public static void UnbindButtonClicks(ButtonItem button)
    {
        foreach (Delegate item in ReflectionHelper.GetEventHandlers(button, StringResources.GetString(1031725654)))
        {
            EventHandler handler = item as EventHandler;
            button.Click -= handler;
        }
    }

    /// <summary>
    /// Any step that throws skips every later step, so a failed bind leaves the style, text and
    /// item removals undone.
    /// </summary>
    public static void AddToolButton(Bar bar, EventHandler handler)
    {
        try
        {
            BindButtonClick(bar, StringResources.GetString(1031725634), handler);
            ButtonItem button = FindButton(bar, StringResources.GetString(1031725634));
            button.ButtonStyle = eButtonStyle.ImageAndText;
            // The chained assignment sets Tooltip first, then Text, to the same translated string.
            button.Text = button.Tooltip = MultiLanguage.Translate(StringResources.GetString(1031725616), StringResources.GetString(1031725605));
            ReflectionHelper.GetEventHandlersV2(button, StringResources.GetString(1031725654)).Select(DescribeHandler).ToArray();
            bar.Items.Remove(StringResources.GetString(1031725586));
            bar.Items.Remove(StringResources.GetString(1031725568));
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }
}
