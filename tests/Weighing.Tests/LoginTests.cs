using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Weighing.Tests
{
    public class LoginTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        [Fact]
        public void WithoutALicence_TheLoginRefusesAdmin_AndTheWindowDoesNotStart()
        {
            using (var harness = new MainHarness(start: false))
            {
                var messages = new List<string>();
                bool refusedWhileExpired = false;
                harness.WhenShown("MessageBoxForm", box => messages.Add(Field<string>(box, "msgbox_text")));
                harness.WhenShown("Login", login =>
                {
                    Field<TextBox>(login, "Txt_UserName").Text = "admin";
                    Field<TextBox>(login, "Txt_Pwd").Text = "admin";
                    Field<Button>(login, "Btn_Login").PerformClick();
                    refusedWhileExpired = Field<Label>(login, "lab_reg").Visible && login.DialogResult != DialogResult.OK;
                });
                harness.Main.Show();
                harness.Until(() => !harness.Main.Visible);

                Assert.True(refusedWhileExpired);
                Assert.Contains(messages, m => m.Contains("到期") || m.Contains("未注册"));
                Assert.Null(harness.Main.Weighbridge1);
            }
        }
    }
}
