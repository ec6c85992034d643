/*
 * Wraps MQTTnet in two roles that share one set of connection settings and one status event. As a
 * client, Start builds options from Ip, Port, ClientId and the credentials, connects, and routes
 * connect, disconnect and incoming-message callbacks into the Connected, Received and MqttMessage
 * events. Publish and Subscribe use the client that Start creates, so Start has to run first. As a
 * server, StartServer hosts a broker on port 1883 that checks connecting clients against the same
 * UserName and Password, and ServerPublish sends through that broker. Most outcomes, including
 * caught errors, are reported as text through MqttMessage instead of being thrown.
 */
using MQTTnet;
using MQTTnet.Diagnostics;
using MQTTnet.Protocol;
using MQTTnet.Client;
using MQTTnet.Client.Options;
using System;
using System.Text;
using System.Threading.Tasks;
using MQTTnet.Client.Connecting;
using MQTTnet.Client.Disconnecting;
using MQTTnet.Server;
using MQTTnet.Client.Receiving;
using NLog;
using Weighing.Comm;
using MQTTnet.Client.Publishing;
using MQTTnet.Adapter;
using System.Threading;
using System.Web.Caching;
using System.Runtime.Caching;

namespace Weighing
{
    public class MqttHelper
    {

        //==========================================================================
        #region MQTT作为客户端

        private MqttClient mqttClient;
        /// <summary>
        /// Defaults to 1883, the standard unencrypted MQTT port. Only the client role reads it,
        /// because StartServer sets its own port to 1883.
        /// </summary>
        private int port = 1883;
        string ip;
        string username;
        string password;
        string clientId;

        /// <summary>
        /// Carries status and error text from both roles. OnMqttMessage catches and logs exceptions
        /// thrown by its handlers, so they do not reach the MQTT callbacks.
        /// </summary>
        public event EventHandler<MessageArgs> MqttMessage;
        /// <summary>
        /// Raised once for each message the client receives, with the topic, payload, QoS and
        /// retain flag all given as strings.
        /// </summary>
        public event EventHandler<MessageArgs> Received;
        /// <summary>
        /// Raised with the value 1 on each client connection, and that includes connections made by
        /// a reconnect.
        /// </summary>
        public event EventHandler<MessageArgs> Connected;

        //服务器IP
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

      //登录用户名
       
        
        public string UserName
        {
            get { return username; }
            set { username = value; }
        }

      //登录用密码
       
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// 客户端ID
        /// </summary>
        
        public string ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        /// <summary>
        /// Reads the client that Start creates, so Start has to run first. Before then mqttClient
        /// is null.
        /// </summary>
        public bool IsConnected { get => mqttClient.IsConnected; }

        /// <summary>
        /// Lets only one Reconnect caller reconnect at a time, even when several callers arrive at
        /// once.
        /// </summary>
        private readonly SemaphoreSlim reconnectLock = new SemaphoreSlim(1);

        /// <summary>
        /// 重连
        /// </summary>
        /// <returns></returns>
        public async Task Reconnect()
        {
            // The check before the lock lets an already connected client return without waiting
            // for the lock.
            if (!mqttClient.IsConnected)
            {
                await reconnectLock.WaitAsync();
                try
                {
                    // The check inside the lock stops a caller that had to wait from reconnecting
                    // a second time. Example: two Publish calls find the client offline. The first
                    // one reconnects while the second waits, and the second then sees IsConnected
                    // true and returns.
                    if (!mqttClient.IsConnected)
                    {
                        await mqttClient.ReconnectAsync();
                    }
                }
                finally
                {
                    // Released in finally so that a failed ReconnectAsync does not leave later
                    // callers waiting forever.
                    reconnectLock.Release();
                }
            }
        }

        private void OnMqttMessage(string args)
        {
            // Null when no handler is attached, and then the status text is simply dropped.
            if (MqttMessage != null)
            {
                try
                {
                    MqttMessage(this, new MessageArgs(args));
                }
                catch (Exception e)
                {
                    LogHelper.Error("MQTT出错", e);
                }
            }
        }

        private void OnConnected(MqttClientConnectedEventArgs e)
        {
            // The status text is raised before Connected, so MqttMessage handlers see it first.
            OnMqttMessage("设备上线");
            if (Connected != null)
            {
                try
                {
                    Connected(this, new MessageArgs(1));
                }
                catch (Exception ex)
                {
                    LogHelper.Error("MQTT出错", ex);
                }
            }
        }

        private async void OnDisconnected(MqttClientDisconnectedEventArgs e)
        {
            OnMqttMessage("设备离线");
            // The reconnect waits 1s first, so a failed reconnect that raises this handler again
            // does not loop without pause. The reconnect task is neither awaited nor observed, so
            // a failed reconnect here is not reported; a later Publish retries through Reconnect
            // under the lock.
            await Task.Delay(1000);
            mqttClient?.ReconnectAsync();
        }

        /// <summary>
        /// 接收到消息
        /// </summary>
        /// <param name="e"></param>
        private void OnReceived(MqttApplicationMessageReceivedEventArgs e)
        {
            // The payload is decoded as UTF-8, and the QoS and retain values are turned into text
            // before being packed into the event arguments.
            string payload = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            string topic = e.ApplicationMessage.Topic;
            string qos = e.ApplicationMessage.QualityOfServiceLevel.ToString();
            string retain = e.ApplicationMessage.Retain.ToString();
            if (Received != null)
            {
                try
                {
                    Received(this, new MessageArgs(new MqttMessage() { Topic = topic, Payload = payload, Qos = qos, Retain = retain }));
                }
                catch (Exception ex)
                {
                    LogHelper.Error("MQTT接收消息出错", ex);
                }
            }
            // These two status lines are raised after Received, so they still appear when a
            // Received handler throws.
            OnMqttMessage("收到主题：" + topic + "，QOS：" + qos + "，Retain：" + retain);
            OnMqttMessage("消息内容：" + payload);
        }

    /// <summary>
    /// 启动客户端
    /// </summary>
    /// <returns></returns>

       async  public void Start()
        {
            // Any failure, from building the options to connecting, is reported through
            // MqttMessage. Callers cannot await this async void method, so they never see the
            // exception.
            try
            {
                var mqttFactory = new MqttFactory();

                // Uses MQTT 3.1.1 over plain TCP. If the connection ends without a normal
                // disconnect, the broker sends the will message to DISCONNECTION/ followed by the
                // ClientId.
                var mqttClientOptions = new MqttClientOptions
                {
                    ClientId = this.ClientId,
                    ProtocolVersion = MQTTnet.Formatter.MqttProtocolVersion.V311,
                    ChannelOptions = new MqttClientTcpOptions
                    {
                        Server = this.Ip,
                        Port = this.Port,
                    },
                    WillDelayInterval = 10,
                    WillMessage = new MqttApplicationMessage
                    {
                        Topic = "DISCONNECTION/" + this.ClientId,
                        Payload = Encoding.UTF8.GetBytes("last client disconnection"),
                        QualityOfServiceLevel = MqttQualityOfServiceLevel.ExactlyOnce
                    }
                };
                if (mqttClientOptions.ChannelOptions == null)
                {
                    throw new InvalidOperationException();
                }
                // Credentials are sent only when IsEmpty is false for UserName, and the password
                // goes out as its UTF-8 bytes.
                if (!(this.UserName).IsEmpty())
                {
                    mqttClientOptions.Credentials = new MqttClientCredentials
                    {
                        Username = this.UserName,
                        Password = Encoding.UTF8.GetBytes(this.Password)
                    };
                }
                // With a clean session the broker keeps no subscriptions from one connection to
                // the next. The 10 second keep-alive is the idle interval the broker uses to
                // notice a dead client.
                mqttClientOptions.CleanSession = true;
                mqttClientOptions.KeepAlivePeriod = TimeSpan.FromSeconds(10);//心跳间隔时间
                // The handlers are attached before ConnectAsync so that the very first connection
                // already raises Connected and the status text.
                this.mqttClient = mqttFactory.CreateMqttClient();
                this.mqttClient.ConnectedHandler = new MqttClientConnectedHandlerDelegate(OnConnected);
                this.mqttClient.DisconnectedHandler = new MqttClientDisconnectedHandlerDelegate(OnDisconnected);
                this.mqttClient.ApplicationMessageReceivedHandler = new MqttApplicationMessageReceivedHandlerDelegate(OnReceived);
                await mqttClient.ConnectAsync(mqttClientOptions);

            }
            catch (Exception e)
            {
                // Only the exception message is shown here, and the exception itself is not
                // logged.
                OnMqttMessage("启动出错:" + e.Message);
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// 关闭客户端
        /// </summary>
        async public void Stop()
        {
            try
            {
                if (mqttClient != null)
                {
                    var client = mqttClient;
                    // Cleared before disconnecting so the disconnect handler does not reconnect; if
                    // DisconnectAsync throws, the old client is put back and can be reused.
                    mqttClient = null;
                    try
                    {
                        await client.DisconnectAsync();
                    }
                    catch
                    {
                        mqttClient = client;
                        throw;
                    }
                }
            }
            catch (Exception e)
            {
                OnMqttMessage("断开客户端错误"+ e.Message);
            }
        }

        /// <summary>
        /// 订阅一个topi
        /// </summary>
        /// <param name="topic"></param>
        async public void Subscribe(string topic)
        {
            try
            {
                // Does nothing, and reports nothing, when the client is missing or offline. Start
                // returns before its connect has finished, so a Subscribe called right after Start
                // can be skipped this way.
                if (mqttClient != null && mqttClient.IsConnected)
                {
                    if (!topic.IsEmpty())
                    {
                        await mqttClient.SubscribeAsync(topic);
                        // The text shows the CleanSession flag with the topic written directly
                        // after it.
                        OnMqttMessage(string.Format("CleanSession:{0}{1}订阅成功", this.mqttClient.Options.CleanSession, topic));
                    }
                    else
                    {
                        OnMqttMessage("主题订阅不能为空");
                    }
                }
            }
            catch (Exception e)
            {
                OnMqttMessage("订阅出错：" + e.Message);
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="topic">主题</param>
        /// <param name="payload">消息内容</param>
        async public void Publish(string topic, string payload)
        {
            // Before Start has run, mqttClient is null, and the exception raised by the first
            // check ends up in the catch below.
            try
            {
                //判断是否连线
                if (!mqttClient.IsConnected)
                {
                    await Reconnect();
                }
                // When the client was offline, Reconnect has made one attempt. If this second
                // check still finds it offline, the publish is cancelled with only a trace log.
                if (!mqttClient.IsConnected)
                {
                    LogHelper.Trace("MQTT未连接，取消发布");
                    return;
                }
                else
                {
                    if (topic.IsEmpty())
                    {
                        OnMqttMessage("topic不能为空");
                        LogHelper.Trace("topic不能为空");
                        return;
                    }
                    if (payload.IsEmpty())
                    {
                        // An empty payload makes this a subscribe request for the topic instead of
                        // a publish. Subscribe is started without waiting, so its result arrives
                        // later through MqttMessage.
                        Subscribe(topic);
                        OnMqttMessage("payload为空，执行Subscribe");
                        LogHelper.Trace("payload为空，执行Subscribe");
                    }
                    else
                    {
                        var publish = new MqttApplicationMessage()
                        {
                            Topic = topic,
                            Payload = Encoding.UTF8.GetBytes(payload),
                            QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                            Retain = false
                        };
                        // Sent with QoS 1 and without the retain flag. Only a Success reason code
                        // is logged, and any other code ends without a message.
                        MqttClientPublishResult ret = await mqttClient.PublishAsync(publish);
                        if (ret.ReasonCode == MqttClientPublishReasonCode.Success) //如果发布成功
                        {
                            string msg = $"ClientId:{mqttClient.Options.ClientId}发布成功，主题：{topic}，消息：{payload}";
                            LogHelper.Mqtt(msg);
                            OnMqttMessage(msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnMqttMessage("发布消息出错：" + ex.Message);
                LogHelper.Error("发布消息出错：" + ex.Message);
            }
           
        }

        #endregion




        //==========================================================================
        #region MQTT作为服务器
       
        private MqttServer mqttServer;

        /// <summary>
        /// 启动本地MQTT服务器
        /// </summary>

        async public void StartServer()
        {
            try
            {
                // A second StartServer while a server is running or still starting returns here
                // without a message, because the field is set before StartAsync is awaited.
                if (mqttServer != null)
                {
                    return;
                }
                // Listens on the default endpoint at port 1883 whatever Port holds. Every
                // subscription and every publish is accepted, so the connection validator is the
                // only check made on clients.
                var mqttServerOptions = new MqttServerOptionsBuilder()
                    .WithDefaultEndpoint()
                    .WithDefaultEndpointPort(1883)
                    .WithConnectionValidator(OnNewClientConnectionValidator)
                    .WithSubscriptionInterceptor(c =>
                    {
                        c.AcceptSubscription = true;
                    })
                    .WithApplicationMessageInterceptor(c =>
                    {
                        c.AcceptPublish = true;
                    });
                mqttServer = new MqttFactory().CreateMqttServer();
                mqttServer.StartedHandler = new MqttServerStartedHandlerDelegate(OnStarted);
                mqttServer.StoppedHandler = new MqttServerStoppedHandlerDelegate(OnStopped);
                mqttServer.ClientConnectedHandler = new MqttServerClientConnectedHandlerDelegate(OnClientConnected);
                mqttServer.ClientDisconnectedHandler = new MqttServerClientDisconnectedHandlerDelegate(OnClientDisConnected);
                mqttServer.ClientSubscribedTopicHandler = new MqttServerClientSubscribedTopicHandlerDelegate(OnClientSubscribedTopic);
                mqttServer.ClientUnsubscribedTopicHandler = new MqttServerClientUnsubscribedTopicHandlerDelegate(OnClientUnsubscribedTopic);
                mqttServer.ApplicationMessageReceivedHandler = new MqttApplicationMessageReceivedHandlerDelegate(OnServerReceived);

                // Completes once the broker is listening. OnStarted also reports through
                // MqttMessage, so a successful start produces two status lines.
                await mqttServer.StartAsync(mqttServerOptions.Build());
                OnMqttMessage("启动成功");

            }
            catch (Exception e)
            {
                // Cleared on failure so that a later StartServer tries again instead of returning
                // early.
                mqttServer = null;
                OnMqttMessage("启动出错:" + e.Message);
            }

        }

        /// <summary>
        /// Checks clients against the same UserName and Password that the client role uses. When
        /// either value is null, every client is rejected. Otherwise the client's username and
        /// password must both match exactly. Example: with UserName set and Password left null, all
        /// connections are refused.
        /// </summary>
        private void OnNewClientConnectionValidator(MqttConnectionValidatorContext e)
        {
            var username = UserName;
            var password = Password;

            if (username == null || password == null)
            {                
                //设置认证码BadUserNameOrPassword
                e.ReasonCode = MqttConnectReasonCode.BadUserNameOrPassword;
                return;
            }

            //或者是客户端携带的用户名和密码不正确
            if (e.Username != username || e.Password != password)
            {
                e.ReasonCode = MqttConnectReasonCode.BadUserNameOrPassword;
                return;
            }
            e.ReasonCode = MqttConnectReasonCode.Success;
        }


        /// <summary>
        /// MQTT服务器停止后
        /// </summary>
        /// <param name="e"></param>
        private void OnStopped(EventArgs e)
        {
            var server = mqttServer;
            _ = server.IsStarted;

            OnMqttMessage("服务已经停止");
            
        }

        /// <summary>
        /// MQTT服务器启动后
        /// </summary>
        /// <param name="e"></param>
        private void OnStarted(EventArgs e)
        {
            var server = mqttServer;
            _ = server.IsStarted;

            OnMqttMessage("服务已经启动");
        }

        /// <summary>
        /// 当新客户端连接
        /// </summary>
        /// <param name="e"></param>
        private void OnClientConnected(MqttServerClientConnectedEventArgs e)
        {
            OnMqttMessage("客户端Id:" + e.ClientId + "链接成功");
        }

        /// <summary>
        /// 当客户端断开连接
        /// </summary>
        /// <param name="e"></param>
        private void OnClientDisConnected(MqttServerClientDisconnectedEventArgs e)
        {
            OnMqttMessage("客户端Id:" + e.ClientId + "断开链接");
        }
        
        /// <summary>
        /// 当订阅者订阅了某一个主题后执行
        /// </summary>
        /// <param name="e"></param>
        private void OnClientSubscribedTopic(MqttServerClientSubscribedTopicEventArgs e)
        {
            OnMqttMessage(string.Format("已成功订阅主题{0}{1}",e.ClientId,e.TopicFilter));
        }

        /// <summary>
        /// 当订阅者取消订阅某一个主题后执行
        /// </summary>
        /// <param name="e"></param>
        private void OnClientUnsubscribedTopic(MqttServerClientUnsubscribedTopicEventArgs e)
        {
            OnMqttMessage("客户端Id:" + e.ClientId + "取消订阅主题" + e.TopicFilter + "成功!");
        }

        /// <summary>
        /// 当接受到消息时候执行
        /// </summary>
        /// <param name="e"></param>
        private void OnServerReceived(MqttApplicationMessageReceivedEventArgs e)
        {

            // Raised for messages that clients publish to this broker. The payload is decoded as
            // UTF-8 only to build the status text.
            OnMqttMessage(string.Format("已连接客户端Id:{0},成功发送主题{1}消息{2}QOS:{3},Retain:{4}",
              e.ClientId,e.ApplicationMessage.Topic,
              Encoding.UTF8.GetString(e.ApplicationMessage.Payload),
              e.ApplicationMessage.QualityOfServiceLevel,
              e.ApplicationMessage.Retain));

        }

        /// <summary>
        /// 停止本地服务MQTT服务器
        /// </summary>
        
        async public void StopServer()
        {
            try
            {
                if (mqttServer!=null)
                {
                    // The field is cleared only after StopAsync succeeds. If stopping throws, the
                    // field stays set and StartServer keeps returning early.
                    await mqttServer.StopAsync();
                    mqttServer = null;
                    OnMqttMessage("关闭MQTT服务器成功");
                }
            }
            catch (Exception e)
            {
                OnMqttMessage("关闭MQTT服务器出错：" + e.Message);
            }
           
        }

        /// <summary>
        /// 本地服务器广播发布消息
        /// </summary>
        
        async public void ServerPublish(string topic, string payload)
        {
            try
            {
                // Published with QoS 1 to the matching subscribers of this broker. If StartServer
                // has not succeeded, mqttServer is null and the resulting exception is reported
                // through the catch.
                var message = new MqttApplicationMessage()
                {
                    Topic = topic,
                    Payload = Encoding.UTF8.GetBytes(payload),
                    QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce
                };

                await mqttServer.PublishAsync(message);

                OnMqttMessage(string.Format("广播Topic:{0} Content:{1}", topic, payload));


            }
            catch (Exception e)
            {
                OnMqttMessage("服务器发布消息出错：" + e.Message);
            }
        }
        #endregion
        //==========================================================================
    }
}
