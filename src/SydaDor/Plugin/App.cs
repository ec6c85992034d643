/*
 * Static entry point the rest of the program calls to get plugin instances and to give the user
 * feedback. GetService and GetForm look up a type by its full name in the map AssemblyHelper
 * builds for one interface, create it with its parameterless constructor, and return null when the
 * key is absent. The tip methods show brief Sunny.UI message tips. The Show…Windows methods show
 * corner notifiers that close after timeout milliseconds, 2000 by default. OpenForm shows one
 * form, then closes or hides the form it came from.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;

namespace SydaDor.Plugin
{
    public class App
    {
        /// <summary>
        /// 服务
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public static IService GetService(string assemblyName)
        {
            // The key is the implementing class's full type name, e.g. "PluginA.Service", because
            // AssemblyHelper keys its map by FullName. The map is read from cache, or built by a
            // scan on the first request. Exceptions from the constructor are not caught here.
            if(AssemblyHelper.Instance.Load<IService>().TryGetValue(assemblyName, out var type))
            {
                return (IService)Activator.CreateInstance(type);
            }
            return null;
        }

        /// <summary>
        /// 窗体
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public static Form GetForm(string assemblyName)
        {
            // Types are found because they implement IMainForm but are cast to Form, so a match
            // that is not a Form subclass throws InvalidCastException.
            if (AssemblyHelper.Instance.Load<IMainForm>().TryGetValue(assemblyName, out var type))
            {
                return (Form)Activator.CreateInstance(type);
            }
            return null;
        }

        /// <summary>
        /// 成功提示
        /// </summary>
        /// <param name="message"></param>
        public static void SuccessTip(string message)
        {
            UIMessageTip.ShowOk(message);
        }

        /// <summary>
        /// 失败提示
        /// </summary>
        /// <param name="message"></param>
        public static void ErrorTip(string message)
        {
            UIMessageTip.ShowError(message);
        }

        /// <summary>
        /// 警告提示
        /// </summary>
        /// <param name="message"></param>
        public static void WarningTip(string message)
        {
            UIMessageTip.ShowWarning(message);
        }

        /// <summary>
        /// 信息弹窗右下角弹窗
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="isDialog"></param>
        /// <param name="timeout"></param>
        public static void ShowInfoWindows(string desc, bool isDialog = false, int timeout = 2000)
        {
            // The four Show…Windows methods differ only in notifier type and localized title;
            // isDialog and timeout pass through unchanged.
            UINotifierHelper.ShowNotifier(desc, UINotifierType.INFO, UILocalize.InfoTitle, isDialog, timeout);
        }

        /// <summary>
        /// 成功弹窗右下角弹窗
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="isDialog"></param>
        /// <param name="timeout"></param>
        public static void ShowSuccessWindows(string desc, bool isDialog = false, int timeout = 2000)
        {
            UINotifierHelper.ShowNotifier(desc, UINotifierType.OK, UILocalize.SuccessTitle, isDialog, timeout);
        }

        /// <summary>
        /// 警告弹窗右下角弹窗
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="isDialog"></param>
        /// <param name="timeout"></param>
        public static void ShowWarningWindows(string desc, bool isDialog = false, int timeout = 2000)
        {
            UINotifierHelper.ShowNotifier(desc, UINotifierType.WARNING, UILocalize.WarningTitle, isDialog, timeout);
        }

        /// <summary>
        /// 异常弹窗右下角弹窗
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="isDialog"></param>
        /// <param name="timeout"></param>
        public static void ShowErrorWindows(string desc, bool isDialog = false, int timeout = 2000)
        {
            UINotifierHelper.ShowNotifier(desc, UINotifierType.ERROR, UILocalize.ErrorTitle, isDialog, timeout);
        }

        public static void OpenForm(Form srcForm, Form objForm, bool isClose = true)
        {
            try
            {
                objForm.Show();
                // The target is shown before the source is closed or hidden. With isClose false
                // the source is only hidden and can be shown again.
                if (isClose)
                    srcForm.Close();
                else
                    srcForm.Hide();
            }
            catch (Exception ex)
            {
                // Failures from either form are logged with an empty message and not rethrown, so
                // the caller gets no signal.
                LogHelper.Error("", ex);
            }
        }
    }
}
