/*
 * Application-wide message filter that watches left clicks, double clicks, right clicks and the
 * mouse wheel. Each watched message resets the idle counter and raises the registered handlers.
 * While FieldDefinitionCache.IsReady is set, it also counts clicks that come within one second of
 * the previous one. It never consumes a message.
 */
using System;
using System.Windows.Forms;
using Weighing;

/// <summary>
/// 监视用户的点击界面行为!
/// </summary>
public sealed class UserActivityFilter : IMessageFilter
{
    private const int WM_LBUTTONDOWN = 0x0201;
    private const int WM_LBUTTONDBLCLK = 0x0203;
    private const int WM_RBUTTONDOWN = 0x0204;
    private const int WM_MOUSEWHEEL = 0x020A;

    private EventHandler OnClicked;

    public UserActivityFilter()
    {
    }

    public void AddMessageHandler(EventHandler Clicked)
    {
        EventHandler preHandler;
        EventHandler newHandler;
        // The add retries until CompareExchange installs the combined delegate built from an
        // unchanged snapshot, so concurrent adds or removes are not lost.
        do
        {
            preHandler = OnClicked;
            newHandler = (EventHandler)Delegate.Combine(preHandler, Clicked);
        } while (System.Threading.Interlocked.CompareExchange(ref OnClicked, newHandler, preHandler) != preHandler);
    }

    public void RemoveMessageHandler(EventHandler Clicked)
    {
        EventHandler preHandler;
        EventHandler newHandler;
        do
        {
            preHandler = OnClicked;
            newHandler = (EventHandler)Delegate.Remove(preHandler, Clicked);
        } while (System.Threading.Interlocked.CompareExchange(ref OnClicked, newHandler, preHandler) != preHandler);
    }


    /// <summary>
    /// It is reset to zero on each watched message; nothing in this class increments it.
    /// </summary>
    int idleTicks = 0;

    public void SetIdleTicks(int value)
    {
        idleTicks = value;
    }
    public int GetIdleTicks()
    {
        return idleTicks;
    }

    int keydowncount = 0;

    public void SetClickCount(int value)
    {
        keydowncount = value;
    }
    public int GetClickCount()
    {
        return keydowncount;
    }

    public bool PreFilterMessage(ref Message m)
    {
        switch (m.Msg)
        {
            case WM_LBUTTONDOWN:
            case WM_LBUTTONDBLCLK:
            case WM_RBUTTONDOWN:
            case WM_MOUSEWHEEL:
                SetIdleTicks(0);
                if (FieldDefinitionCache.IsReady)
                {
                    UpDataTime();
                }
                if (OnClicked != null)
                {
                    OnClicked(this, new EventArgs());
                }
                break;
        }
        // Returning false lets every message continue on to its control.
        return false;
    }

    private void UpDataTime()
    {
        // A click counts only when it comes less than 1000 ms after LastUpdated; two clicks 300 ms
        // apart add one. LastUpdated moves forward on every click, so in a run of quick clicks all
        // but the first are counted.
        if (DateTime.Now.Subtract(FieldDefinitionCache.LastUpdated).TotalMilliseconds < 1000)
        {
            int keydown = GetClickCount();
            SetClickCount(keydown + 1);
        }
        FieldDefinitionCache.LastUpdated = DateTime.Now;
    }

}
