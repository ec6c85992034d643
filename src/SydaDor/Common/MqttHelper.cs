/*
 * Wraps one MQTTnet client and one embedded MQTTnet broker behind fire-and-forget async void
 * methods, and reports progress and errors as text through the MqttMessage event. Start builds
 * connection options from Ip, Port, ClientId and optional credentials, creates the client, wires
 * its connected, disconnected and message handlers, then connects. Subscribe and Publish act only
 * while that client is connected. After a dropped connection, handleDisconnected waits one second
 * and reconnects unless Stop has set _stopped. StartServer runs a broker on port 1883 that checks
 * clients against the same UserName and Password, and ServerPublish sends through that broker.
 */
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Client.Connecting;
using MQTTnet.Client.Disconnecting;
using MQTTnet.Client.Options;
using MQTTnet.Client.Publishing;
using MQTTnet.Client.Receiving;
using MQTTnet.Formatter;
using MQTTnet.Server;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SydaDor.Common {
  /// <summary>
  /// Holds at most one client in _client and one broker in _mqttServer. Start overwrites _client on
  /// every call, while StartServer returns early if a broker already exists.
  /// </summary>
  public class MqttHelper {
    /// <summary>
    /// Set by Start and cleared by Stop. Library-thread handlers copy it to a local first, because
    /// Stop may set it to null while they are running.
    /// </summary>
    MqttClient _client;

    /// <summary>
    /// Volatile because Start and Stop write it while handleDisconnected reads it on library
    /// threads. Stop sets it before disconnecting, so the disconnect that Stop itself causes does
    /// not start a reconnect.
    /// </summary>
    volatile bool _stopped;

    /// <summary>
    /// Carries status and error text. Do raises it for nearly every operation and handler in both
    /// client and server roles.
    /// </summary>
    public event EventHandler<MessageArgs> MqttMessage;

    /// <summary>
    /// Raised once per message the client receives. It carries the topic, the UTF-8 decoded
    /// payload, and the QoS and retain values as strings.
    /// </summary>
    public event EventHandler<MessageArgs> Received;

    /// <summary>
    /// Raised from handleConnected with a MessageArgs built from the integer 1.
    /// </summary>
    public event EventHandler<MessageArgs> Connected;

    /// <summary>
    /// IP address of MQTT server. Used for client connections.
    /// </summary>
    public string Ip {
      get { return ip; }
      set { this.ip = value; }
    }
    string ip;

    /// <summary>
    /// Port to use for connection to MQTT server.
    /// Used for client connections.
    /// If not set, port 1883 will be used.
    /// </summary>
    public int Port {
      get { return port; }
      set { port = value; }
    }
    /// <summary>
    /// Start reads this default. StartServer listens on a fixed 1883 and ignores this value.
    /// </summary>
    int port = 1883;

    /// <summary>
    /// User name for client credentials and client validation.
    /// </summary>
    public string UserName {
      get { return userName; }
      set { this.userName = value; }
    }
    string userName;

    /// <summary>
    /// Password to go with UserName
    /// </summary>
    public string Password {
      get { return password; }
      set { this.password = value; }
    }
    string password;

    /// <summary>
    /// How the MQTT client identifies itself.
    /// </summary>
    public string ClientId {
      get { return clientId; }
      set { this.clientId = value; }
    }
    string clientId;

    /// <summary>
    /// Non-null from the start of StartServer until StopServer finishes, and guards against
    /// starting a second broker.
    /// </summary>
    MqttServer _mqttServer;

    // OPERATIONS
    // CLIENT OPERATIONS

    public async void Reconnect() {
      // Does nothing when Start has not created a client yet or Stop has cleared it.
      var client = _client;
      if(client != null && !client.IsConnected)
        await client.ReconnectAsync();
    }

    /// <summary>
    /// Used to start a client or reconnect a dropped client
    /// </summary>
    public async void Start() {
      try {
        // Cleared here so that automatic reconnects work again after an earlier Stop.
        _stopped = false;
        var factory = new MqttFactory();
        // The will message goes to "Will/" plus ClientId with QoS 2. For example, ClientId "door1"
        // gives the topic "Will/door1".
        var options = new MqttClientOptions {
          ClientId = ClientId,
          ProtocolVersion = MqttProtocolVersion.V311,
          ChannelOptions = new MqttClientTcpOptions
          {
            Server = Ip,
            Port = Port
          },
          WillDelayInterval = 10,
          WillMessage = new MqttApplicationMessage
          {
            Topic = "Will/" + ClientId,
            Payload = System.Text.Encoding.UTF8.GetBytes("Client is shutting down"),
            QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.ExactlyOnce
          }
        };
        // Add credentials
        if(options.ChannelOptions == null) {
          throw new System.InvalidOperationException();
        }
        // Credentials are attached only when UserName is not empty, and the password is sent as
        // UTF-8 bytes.
        if(!UserName.IsEmpty()) {
          options.Credentials = new MqttClientCredentials
          {
            Username = UserName,
            Password = System.Text.Encoding.UTF8.GetBytes(Password)
          };
        }

        // With a clean session the broker keeps no subscriptions across connections, so topics
        // must be subscribed again after a reconnect. The keep-alive is 10 seconds.
        options.CleanSession = true;
        options.KeepAlivePeriod = TimeSpan.FromSeconds(10);

        // Get the mqttClient and then set it all up
        // I have called this client not mqttClient so that all other references in my code can stay the same
        _client = factory.CreateMqttClient();

        // Assign event handlers
        _client.ConnectedHandler = new MqttClientConnectedHandlerDelegate((e) => handleConnected(e));
        // The handlers are assigned before ConnectAsync, so the first connected event reaches
        // handleConnected.
        _client.DisconnectedHandler = new MqttClientDisconnectedHandlerDelegate((e) => handleDisconnected(e));
        _client.ApplicationMessageReceivedHandler = new MqttApplicationMessageReceivedHandlerDelegate((e) => handleApplicationMessage(e));

        await _client.ConnectAsync(options);
      }
      catch(Exception ex) {
        // Failures are not thrown; callers of this async void method cannot await it and only see
        // the text sent through MqttMessage.
        Do("Start MQTT failed: " + ex.Message);
      }
    }
    #region CLIENT
    /// <summary>
    /// Used to stop a client
    /// </summary>
    public async void Stop() {
      try {
        if(_client is null)
          return;

        // Set before awaiting DisconnectAsync so that handleDisconnected sees it and skips the
        // reconnect.
        _stopped = true;
        await _client.DisconnectAsync();

        // Cleared only after the disconnect succeeds; if it throws, _client keeps the old
        // instance.
        _client = null;
      }
      catch(Exception ex) {
        Do("Stop MQTT failed: " + ex.Message);
      }
    }

    /// <summary>
    /// Subscribes to a topic
    /// </summary>
    /// <param name="topic"></param>
    public async void Subscribe(string topic) {
      try {
        // Returns without any status text when there is no client or it is not connected.
        if(_client == null || !_client.IsConnected)
          return;

        if(topic.IsEmpty()) {
          Do("Topic cannot be empty");
          return;
        }

        await _client.SubscribeAsync(topic);
        Do($"Start MQTT WILL = {_client.Options.CleanSession} topic {topic}");
      }
      catch(Exception ex) {
        Do("Subscribe failed: " + ex.Message);
      }
    }

    /// <summary>
    /// Publish to Server
    /// </summary>
    /// <param name="topic"></param>
    /// <param name="payload"></param>
    public async void Publish(string topic, string payload) {
      try {
        if(_client == null || !_client.IsConnected)
          return;

        if(topic.IsEmpty()) {
          Do("Topic cannot be empty");
          return;
        }

        if(payload.IsEmpty()) {
          Do("Payload cannot be empty");
          return;
        }

        // QoS 0 with no retain, so the broker delivers the message at most once and keeps no copy
        // for later subscribers.
        var message = new MqttApplicationMessage() {
          Topic = topic,
          Payload = System.Text.Encoding.UTF8.GetBytes(payload),
          QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.AtMostOnce,
          Retain = false
        };

        await _client.PublishAsync(message, CancellationToken.None);
        Do($"{_client.Options.ClientId } published to {topic} : message");
      }
      catch(Exception ex) {
        Do("Publish failed: " + ex.Message);
      }
    }

    /// <summary>
    /// Passes a status text to the MqttMessage subscribers
    /// </summary>
    /// <param name="message"></param>
    void Do(string message) {
      // Messages are dropped when nobody subscribes. Exceptions from subscribers are caught and
      // logged through LogHelper.Error, so they do not escape into the library's handler threads.
      if(MqttMessage != null) {
        try {
          MqttMessage(this, new MessageArgs(message));
        }
        catch(Exception ex) {
          LogHelper.Error("受信メッセージ処理でエラー:", ex);
        }
      }
    }

    /// <summary>
    /// Handles successful connection to the Mqtt Host
    /// </summary>
    /// <param name="e"></param>
    void handleConnected(MqttClientConnectedEventArgs e) {
      Do("Connection to the host successful");
      // A subscriber exception here is logged and does not stop the connection handling.
      if(Connected != null) {
        try {
          Connected(this, new MessageArgs(1));
        }
        catch(Exception ex) {
          LogHelper.Error("接続ハンドラ登録でエラー:", ex);
        }
      }
    }

    async void handleDisconnected(MqttClientDisconnectedEventArgs e) {
      // Handlers run on library threads; this handler is re-entered for every dropped connection.
      // The reconnect below waits 1s first and is skipped once Stop has been called.
      if(_stopped)
        return;
      Do("Disconnect from host. Reconnect after 1s");
      try {
        await Task.Delay(TimeSpan.FromSeconds(1));
        // Checks again after the delay because Stop may have run during the wait. The local copy
        // keeps _client from turning null between the check and the call.
        var client = _client;
        if(_stopped || client == null)
          return;
        // ReconnectAsync reconnects using the options from the last ConnectAsync. Its failure is
        // caught and reported as text.
        await client.ReconnectAsync();
      }
      catch(Exception ex) {
        Do("Reconnect failed: " + ex.Message);
      }
    }

    /// <summary>
    /// Handles Application message (straight from the library)
    /// </summary>
    /// <param name="e"></param>
    void handleApplicationMessage(MqttApplicationMessageReceivedEventArgs e) {
      // The payload is decoded as UTF-8. Received is raised before the two status lines go to Do.
      var message = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
      var topic = e.ApplicationMessage.Topic;
      var qos = e.ApplicationMessage.QualityOfServiceLevel.ToString();
      var retain = e.ApplicationMessage.Retain.ToString();
      if(Received != null) {
        try {
          Received (this, new MessageArgs(new MqttMessage {
            Topic = topic,
            Payload = message,
            Qos = qos,
            Retain = retain
          }));
        }
        catch (Exception ex) {
          LogHelper.Error("メッセージ処理でエラー:", ex);
        }
      }
      Do($"Received:: Topic: [{topic}]. QoS: [{qos}]. Retain: [{retain}");
      Do($"Received:: Received: {message}");
    }

    #endregion

    #region SERVER  
    /// <summary>
    /// VALIDATE CLIENTS
    /// </summary>
    /// <param name="context"></param>
    void HandleValidateClient(MqttConnectionValidatorContext context) {
      // The broker accepts a client only if its username and password equal this helper's UserName
      // and Password; if either is null, every client is rejected. For example, with "a" and "b"
      // set, a client sending "a"/"b" gets Success and one sending "a"/"c" gets
      // BadUserNameOrPassword.
      string username = UserName;
      string password = Password;
      if(username == null || password == null) {
        context.ReasonCode = MQTTnet.Protocol.MqttConnectReasonCode.BadUserNameOrPassword;
        return;
      }
      if(context.Username != username || context.Password != password) {
        context.ReasonCode = MQTTnet.Protocol.MqttConnectReasonCode.BadUserNameOrPassword;
        return;
      }
      context.ReasonCode = MQTTnet.Protocol.MqttConnectReasonCode.Success;
    }

    /// <summary>
    /// Start and StopServer section
    /// </summary>
    /// <param name="e"></param>
    void Handle_ServerStarted(EventArgs e) {
      bool started = _mqttServer.IsStarted;
      Do("Server has started");
    }

    void Handle_ServerStopped(EventArgs e) {
      bool started = _mqttServer.IsStarted;
      Do("Server has stopped");
      }
      

    /// <summary>
    /// The broker-side handlers from here on only send text to Do; none of them raises Received.
    /// </summary>
    void Handle_ClientConnected(MqttServerClientConnectedEventArgs e) {
      Do("Client " + e.ClientId + " has Connected");
    }

    void Handle_ClientDisconnected(MqttServerClientDisconnectedEventArgs e) {
      Do("Client " + e.ClientId + " has Disconnected");
    }

    void Handle_ClientSubscribedTopic(MqttServerClientSubscribedTopicEventArgs e) {
      Do($"Client {e.ClientId} has subscribed to {e.TopicFilter}");
    }

    void Handle_ClientUnSubscribedTopic(MqttServerClientUnsubscribedTopicEventArgs e) {
      Do("Client " + e.ClientId + " has unsubscribed from " + e.TopicFilter + ".");
    }

    void Handle_ApplicationMessageReceived(MqttApplicationMessageReceivedEventArgs e) {
      Do($"Received message: ClientId={e.ClientId}, Topic={e.ApplicationMessage.Topic}, Payload={System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload)}, QoS={e.ApplicationMessage.QualityOfServiceLevel}, Retain={e.ApplicationMessage.Retain}");
    }

    #endregion
    // Start and Stop Server
    public async void StartServer() {
      try {
        if(_mqttServer != null)
          return;

        // The broker uses the default endpoint on port 1883, and its interceptors accept every
        // subscription and every publish without checks.
        var mqttServerOptions = new MqttServerOptionsBuilder()
          .WithDefaultEndpoint()
          .WithDefaultEndpointPort(1883)
          .WithConnectionValidator(HandleValidateClient)
          .WithSubscriptionInterceptor(context => {
            context.AcceptSubscription = true;
          })
          .WithApplicationMessageInterceptor(context => {
            context.AcceptPublish = true;
          });

        var factory = new MqttFactory();
        // Assigned before StartAsync, so a second call returns early even while the broker is
        // starting. If StartAsync throws, the field stays set.
        _mqttServer = factory.CreateMqttServer();

        // Assign events
        _mqttServer.StartedHandler = new MqttServerStartedHandlerDelegate((e) => Handle_ServerStarted(e));
        _mqttServer.StoppedHandler = new MqttServerStoppedHandlerDelegate((e) => Handle_ServerStopped(e));
        _mqttServer.ClientConnectedHandler = new MqttServerClientConnectedHandlerDelegate((e) => Handle_ClientConnected(e));
        _mqttServer.ClientDisconnectedHandler = new MqttServerClientDisconnectedHandlerDelegate((e) => Handle_ClientDisconnected(e));
        _mqttServer.ClientSubscribedTopicHandler = new MqttServerClientSubscribedTopicHandlerDelegate((e) => Handle_ClientSubscribedTopic(e));
        _mqttServer.ClientUnsubscribedTopicHandler = new MqttServerClientUnsubscribedTopicHandlerDelegate((e) => Handle_ClientUnSubscribedTopic(e));
        _mqttServer.ApplicationMessageReceivedHandler = new MqttApplicationMessageReceivedHandlerDelegate((e) => Handle_ApplicationMessageReceived(e));

        await _mqttServer.StartAsync(mqttServerOptions.Build());
        Do("Server started successfully.");
      }
      catch(Exception ex) {
        Do("Starting MQTT Server failed: " + ex.Message);
      }
    }

    public async void StopServer() {
      try {
        if(_mqttServer is null)
          return;

        await _mqttServer.StopAsync();
        // Cleared after StopAsync so that a later StartServer can create a new broker.
        _mqttServer = null;
        Do("Server stopped...");
      }
      catch(Exception ex) {
        Do("Stopping MQTT Server failed: " + ex.Message);
      }
    }
    
    /// <summary>
    /// Publish to the server
    /// </summary>
    /// <param name="topic"></param>
    /// <param name="payload"></param>
    public async void ServerPublish(string topic, string payload) {
      try {
        // No QoS or retain is set here, so the library defaults apply. If no broker was started,
        // the call fails inside the try and is reported as "Publish Failed".
        var message = new MqttApplicationMessage {
          Topic = topic,
          Payload = System.Text.Encoding.UTF8.GetBytes(payload)
        };

        await _mqttServer.PublishAsync(message);
        Do($"Published message to -: {topic} <> {payload}");
      }
      catch(Exception ex) {
        Do("Publish Failed: " + ex.Message);
      }
    }
  }

}
