using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Weighing.Tests
{
    /// <summary>Reaches into the program's forms: their designer fields, their handlers, Mono's message boxes.</summary>
    internal static class Screen
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object form, string field)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Members);
                if (info != null) return (T)info.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, field);
        }

        /// <summary>Runs a handler of the form as its control would, with the control as sender.</summary>
        public static void Click(object form, string handler, object sender = null)
        {
            form.GetType().GetMethod(handler, Members).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        /// <summary>The text of Mono's message box form.</summary>
        public static string MessageText(Form form)
        {
            return (string)form.GetType().GetField("msgbox_text", Members).GetValue(form);
        }

        /// <summary>Collects the text of every message box shown from now on.</summary>
        public static List<string> Messages(MainHarness harness)
        {
            var messages = new List<string>();
            harness.WhenShown("MessageBoxForm", form => messages.Add(MessageText(form)));
            return messages;
        }

        /// <summary>A navigation-bar button as the bar makes them: dispatch is by Name.</summary>
        public static Button Nav(string name) => new Button { Name = name, Text = name };
    }
}
