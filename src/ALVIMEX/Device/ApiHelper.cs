/*
 * Hosts a small HTTP Web API. Start builds a static HttpService with a console logger, registers
 * the nested Api RPC server and turns on the web-API plugin, then logs a sample request URL. Stop
 * acts on that same static service, so it relies on Start having run first.
 */
using System;
using TouchSocket.Core;
using TouchSocket.Http;
using TouchSocket.Rpc;
using TouchSocket.Rpc.WebApi;
using TouchSocket.Sockets;
using Weighing;

namespace ALVIMEX.Device
{
    public class ApiHelper
    {
        private static HttpService service;
        public class Api : RpcServer
        {
            [WebApi(HttpMethodType.GET)]
            [Router("[api]/[action]")]
            public int Sum(int a, int b)
            {
                return a + b;
            }
        }
        /// <summary>
        /// Any setup or start failure is logged and then rethrown, so the caller still sees it.
        /// With the router template, Sum is reached at /Api/Sum; for example, a=10&amp;b=20 returns
        /// 30.
        /// </summary>
        public static void Start(int port)
        {
            try
            {
                service = new HttpService();
                service.Setup(new TouchSocketConfig().UsePlugin().SetListenIPHosts(new IPHost[] { new IPHost(port) }).ConfigureContainer(a =>
                {//容器的配置顺序应该在最前面
                    a.SetSingletonLogger<ConsoleLogger>();

                }).ConfigureRpcStore(a =>
                {
                    a.RegisterServer<Api>();
                }).ConfigurePlugins(a =>
                {
                    a.UseCheckClear();
                    //此插件用于解析webapi
                    a.UseWebApi();


                })).Start();//启动
                LogHelper.Trace($"http://127.0.0.1:{port}/Api/Sum?a=10&b=20");
            }
            catch (Exception ex)
            {
                LogHelper.Error("启动webapi失败:{0}",ex);
                throw;
            }
        }
        public static void Stop()
        {
            service.Stop();
        }
    }
}
