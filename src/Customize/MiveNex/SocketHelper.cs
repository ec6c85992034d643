/*
 * Queries two WebSocket endpoints, one for Ukey data and one for GPS, by connecting, sending a
 * fixed request and waiting up to five seconds. The "1" variants pass each message received in
 * that window to a callback and swallow errors. They wait out the whole delay unless an exception
 * ends them early. The other two return only the first reply, throw TimeoutException if none
 * arrives and rethrow other errors. Each call opens its own connection and closes it before
 * returning, so calls share no socket state.
 */
using System;
using System.Threading.Tasks;
using WebSocketSharp;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;


namespace Customize.MiveNex
{
    /// <summary>
    /// 用于执行 WebSocket 通讯的帮助类
    /// </summary>
    public class SocketHelper : CustomizerBase
    {
        /// <summary>
        /// 获取Ukey数据
        /// </summary>
        /// <returns></returns>
        public static async Task GetUkeyData1(Action<string> callback)
        {
            // 连接websocket
            WebSocket ws = new WebSocket(SocketConfig.BaseUrlF, Array.Empty<string>());
            try
            {
                // Any exception from Connect or Send lands in the empty catch, so the caller gets
                // neither a callback nor an error.
                ws.Connect();
                // 收到消息
                ws.OnMessage += (sender, e) =>
                {
                    // 把收到的ukey信息回调出去
                    callback(e.Data);
                };
                // 发消息给websocket
                ws.Send(SocketConfig.UkeyinfoF);
                // 5秒后视为超时
                await Task.Delay(5000);
                // The close ends delivery. By this point the callback may have run zero, one or
                // several times.
                ws.Close();
            }
            catch (Exception)
            {

            }
            finally
            {
                // IsAlive skips a second close when the try already closed the socket or never
                // connected.
                if (ws.IsAlive) { ws.Close(); }
                ((IDisposable)ws).Dispose();
            }
        }



        public static async Task<string> GetUkeyDataAsync()
        {
            // 连接websocket
            using (WebSocket ws = new WebSocket(SocketConfig.BaseUrlF, Array.Empty<string>()))
            {
                // 创建一个新的消息数据的处理结果
                TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();
                try
                {
                    ws.Connect();
                    // 收到消息
                    ws.OnMessage += (sender, e) => { tcs.TrySetResult(e.Data); };
                    // 发消息给websocket
                    ws.Send(SocketConfig.UkeyinfoF);
                    // TrySetResult lets only the first message complete the task. Later messages
                    // are ignored.
                    // 5秒后视为超时
                    if (await Task.WhenAny(tcs.Task, Task.Delay(5000)) != tcs.Task)
                    {
                        // Thrown when the delay finishes before any reply. The catch below passes
                        // it on to the caller unchanged.
                        throw new TimeoutException();
                    }
                    return await tcs.Task;
                }
                catch (Exception ex)
                {
                    // TrySetException has no effect if a reply already completed the task. The
                    // rethrow keeps the original exception and stack.
                    tcs.TrySetException(ex);
                    throw;
                }
                finally
                {
                    // The using block disposes the socket after this close.
                    if (ws.IsAlive) { ws.Close(); }
                }
            }
        }



        public static async Task<string> GetGpsData()
        {
            // 连接websocket
            using (WebSocket ws = new WebSocket(SocketConfig.GpsUrlF, Array.Empty<string>()))
            {
                TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();
                try
                {
                    ws.Connect();
                    ws.OnMessage += (sender, e) => { tcs.TrySetResult(e.Data); }; // 收到消息时的处理事件
                    ws.Send(SocketConfig.GetgpsF); // 发消息给websocket
                    // Completes with the first GPS message only.
                    // 5秒后视为超时
                    if (await Task.WhenAny(tcs.Task, Task.Delay(5000)) != tcs.Task)
                    {
                        // Same race as GetUkeyDataAsync: five seconds with no GPS reply ends in
                        // TimeoutException.
                        throw new TimeoutException();
                    }
                    return await tcs.Task;
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                    throw;
                }
                finally
                {
                    if (ws.IsAlive) { ws.Close(); } // 断开 WebSocket 连接
                }
            }
        }




        /// <summary>
        /// 获取GPS数据
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public static async Task GetGpsData1(Action<string> callback)
        {
            // 连接websocket
            WebSocket ws = new WebSocket(SocketConfig.GpsUrlF, Array.Empty<string>());
            try
            {
                ws.Connect();
                // 收到消息
                ws.OnMessage += (sender, e) =>
                {
                    // 把收到的gps信号回调出去
                    callback(e.Data);
                };
                // 发消息给websocket
                ws.Send(SocketConfig.GetgpsF);
                // 5秒后视为超时
                await Task.Delay(5000);
                // Same timing as GetUkeyData1: each GPS message that arrives within the five
                // seconds reaches the callback.
                ws.Close();
            }
            catch (Exception)
            {

            }
            finally 
            {
                if (ws.IsAlive) { ws.Close(); }
                ((IDisposable)ws).Dispose();
            }
        }

    }
}
