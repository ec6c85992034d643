using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

[AxHost.Clsid("{6bf52a52-394a-11d3-b153-00c04f79faa6}")]
[DesignTimeVisible(true)]
public sealed class PlayerHost : AxHost
{
    private IPlayerControl player;
    private PlayerEventSink eventSink;
    private AxHost.ConnectionPointCookie connectionCookie;
    private TransferEventHandler openStateChanged;
    private CaptureEventHandler playStateChanged;
    private WeighEventHandler positionChanged;
    private EventHandler opened;
    private BatchEventHandler mediaError;
    private EventHandler buffering;
    private DeviceChangedHandler deviceChanged;
    private DeviceEventHandler markerHit;
    private EventHandler stopped;
    private TerminalEventHandler scriptCommand;
    private DownloadProgressHandler downloadProgress;
    private ConfigEventHandler cdromChange;
    private SessionEventHandler mediaChange;
    private PlaylistChangeHandler playlistChange;
    private ZoneEventHandler currentItemChange;
    private ResultEventHandler currentPlaylistChange;
    private ReceiptEventHandler mediaCollectionChange;
    private SessionStateHandler mediaCollectionAttributeChange;
    private AlarmEventHandler playlistCollectionChange;
    private OrderEventHandler playlistCollectionAttributeChange;
    private UserEventHandler modeChange;
    private EventHandler rebuffering;
    private ScaleEventHandler streamChange;
    private VehicleEventHandler errorChange;
    private TicketEventHandler warningChange;
    private EventHandler ready;
    private SpeedEventHandler dvdChange;
    private GateEventHandler closedCaptionChange;
    private SignalEventHandler statusChange;
    private PlateEventHandler newStream;
    private CameraEventHandler networkStatusChange;
    private StatusEventHandler captionChange;
    private TimelineChangeHandler timelineChange;
    private EventHandler connecting;
    private EventHandler connected;
    private EventHandler disconnected;
    private EventHandler reconnecting;
    private MeterEventHandler cursorChange;
    private ViewChangeHandler viewChange;
    private SelectionChangeHandler selectionChange;
    private TrackChangeHandler trackChange;
    private TitleChangeHandler titleChange;
    private AlarmStateHandler captureChange;
    private ScheduleEventHandler audioChange;
    private ConnectionEventHandler videoChange;
    private DriverEventHandler effectChange;
    private ServiceEventHandler playlistTrackChange;
    private BufferChangeHandler bufferChange;
    private SeekChangeHandler seekChange;
    private RateChangeHandler rateChange;
    private BarrierEventHandler volumeChange;
    private BalanceChangeHandler balanceChange;
    private ScaleReadingHandler muteChange;
    private LaneEventHandler scaleChange;
    private ProgressEventHandler sizeChange;
    private ErrorEventHandler positionTrackChange;
    private LogEventHandler layoutChange;
    private ThemeChangeHandler themeChange;
    private RecordEventHandler languageChange;
    private RegionChangeHandler regionChange;
    private TicketStatusHandler userChange;
    private ReportEventHandler sessionChange;
    private ImageEventHandler profileChange;

    /// <summary>
    /// Passes the control's class identifier, read from the string resources, to AxHost. AxHost
    /// uses it to create the ActiveX control before AttachInterfaces runs.
    /// </summary>
    public PlayerHost() : base(StringResources.gwx(1031703595))
    {
    }

    /// <summary>
    /// Every property below checks player first. While the control is not created, or its interface
    /// cast failed, access throws InvalidActiveXStateException with the property name and the kind
    /// of access, and is never passed on to a null reference.
    /// </summary>
    [DispId(1)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Url
    {
        get
        {
            // Getter and setter use the same resource id, so the exception names the same member
            // for both kinds of access.
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703556), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzo;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703556), AxHost.ActiveXInvokeKind.PropertySet);
            player.lzo = value;
        }
    }

    [DispId(2)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new ControlCollection2 Controls
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703806), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzp;
        }
    }

    [DispId(10)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public PlaylistItems PlaylistItems
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703790), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzq;
        }
    }

    [DispId(4)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public NetworkSettings NetworkSettings
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703774), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzr;
        }
    }

    [DispId(5)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CdromCollection CdromCollection
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703744), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzs;
        }
    }

    [DispId(6)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public MediaItem CurrentPlaylist
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703729), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzt;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703729), AxHost.ActiveXInvokeKind.PropertySet);
            player.lzt = value;
        }
    }

    [DispId(8)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public PlayerSettingsObject PlayerSettings
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703714), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzu;
        }
    }

    [DispId(9)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public PlaylistCollection Playlists
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703688), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzv;
        }
    }

    [DispId(11)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string StatusText
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703411), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzw;
        }
    }

    [DispId(7)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public MediaSource2 CurrentMedia
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703397), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzx;
        }
    }

    [DispId(13)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public MediaList MediaList
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703379), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzy;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703379), AxHost.ActiveXInvokeKind.PropertySet);
            player.lzy = value;
        }
    }

    [DispId(14)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ErrorCollection ErrorCollection
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703353), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.lzz;
        }
    }

    [DispId(15)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ErrorInfo ErrorInfo
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703343), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.maa;
        }
    }

    [DispId(16)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsBuffering
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703315), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mab;
        }
    }

    [DispId(17)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public PlaybackStatistics PlaybackStatistics
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703296), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mac;
        }
    }

    [DispId(18)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string VersionString
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703548), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mad;
        }
    }

    [DispId(40)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WarningCollection WarningCollection
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703531), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mae;
        }
    }

    [DispId(19)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AutoStart
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703525), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.maf;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703525), AxHost.ActiveXInvokeKind.PropertySet);
            player.maf = value;
        }
    }

    [DispId(21)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Mute
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703508), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mag;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703508), AxHost.ActiveXInvokeKind.PropertySet);
            player.mag = value;
        }
    }

    [DispId(22)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowControls
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703495), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mah;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703495), AxHost.ActiveXInvokeKind.PropertySet);
            player.mah = value;
        }
    }

    [DispId(23)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string FileName
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703471), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mai;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703471), AxHost.ActiveXInvokeKind.PropertySet);
            player.mai = value;
        }
    }

    [DispId(24)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Loop
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703450), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.maj;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703450), AxHost.ActiveXInvokeKind.PropertySet);
            player.maj = value;
        }
    }

    [DispId(25)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FullScreen
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703439), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mak;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703439), AxHost.ActiveXInvokeKind.PropertySet);
            player.mak = value;
        }
    }

    [DispId(26)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsReadOnly
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703157), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mal;
        }
    }

    [DispId(27)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DvdSource DvdSource
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703138), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.mam;
        }
    }

    /// <summary>
    /// Adds a handler without a lock. The loop retries until no other thread has changed the field
    /// between the read and the swap, so concurrent subscribes never lose each other's handlers.
    /// </summary>
    public void SubscribeOpenStateChanged(TransferEventHandler handler)
    {
        TransferEventHandler current = openStateChanged;
        TransferEventHandler previous;
        do
        {
            // Keep the snapshot that the swap must still match. If another thread wrote first,
            // CompareExchange returns the newer value and the loop runs again from that value.
            previous = current;
            // Delegate.Combine returns a new invocation list and never mutates previous, so a
            // Raise call holding the old list is unaffected. A null handler leaves the list
            // unchanged, and adding the same handler twice makes it run twice.
            var combined = (TransferEventHandler)Delegate.Combine(previous, handler);
            // Writes combined only if the field still equals previous, and returns what the field
            // held either way. The loop ends when that value is the snapshot.
            current = Interlocked.CompareExchange(ref openStateChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes a handler with the same lock-free retry loop as SubscribeOpenStateChanged.
    /// </summary>
    public void UnsubscribeOpenStateChanged(TransferEventHandler handler)
    {
        TransferEventHandler current = openStateChanged;
        TransferEventHandler previous;
        do
        {
            previous = current;
            // Delegate.Remove drops only the last occurrence of handler. A handler that is not
            // subscribed leaves the list unchanged, and removing the last handler makes the field
            // null.
            var remaining = (TransferEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref openStateChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// This and every other Subscribe and Unsubscribe pair below follow the retry loop in
    /// SubscribeOpenStateChanged and UnsubscribeOpenStateChanged. Only the field and the delegate
    /// type differ, so any change to the pattern has to be made in all of them.
    /// </summary>
    public void SubscribePlayStateChanged(CaptureEventHandler handler)
    {
        CaptureEventHandler current = playStateChanged;
        CaptureEventHandler previous;
        do
        {
            previous = current;
            var combined = (CaptureEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playStateChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlayStateChanged(CaptureEventHandler handler)
    {
        CaptureEventHandler current = playStateChanged;
        CaptureEventHandler previous;
        do
        {
            previous = current;
            var remaining = (CaptureEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playStateChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePositionChanged(WeighEventHandler handler)
    {
        WeighEventHandler current = positionChanged;
        WeighEventHandler previous;
        do
        {
            previous = current;
            var combined = (WeighEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref positionChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePositionChanged(WeighEventHandler handler)
    {
        WeighEventHandler current = positionChanged;
        WeighEventHandler previous;
        do
        {
            previous = current;
            var remaining = (WeighEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref positionChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeOpened(EventHandler handler)
    {
        EventHandler current = opened;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref opened, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeOpened(EventHandler handler)
    {
        EventHandler current = opened;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref opened, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaError(BatchEventHandler handler)
    {
        BatchEventHandler current = mediaError;
        BatchEventHandler previous;
        do
        {
            previous = current;
            var combined = (BatchEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaError(BatchEventHandler handler)
    {
        BatchEventHandler current = mediaError;
        BatchEventHandler previous;
        do
        {
            previous = current;
            var remaining = (BatchEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaError, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeBuffering(EventHandler handler)
    {
        EventHandler current = buffering;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref buffering, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeBuffering(EventHandler handler)
    {
        EventHandler current = buffering;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref buffering, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeDeviceChanged(DeviceChangedHandler handler)
    {
        DeviceChangedHandler current = deviceChanged;
        DeviceChangedHandler previous;
        do
        {
            previous = current;
            var combined = (DeviceChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDeviceChanged(DeviceChangedHandler handler)
    {
        DeviceChangedHandler current = deviceChanged;
        DeviceChangedHandler previous;
        do
        {
            previous = current;
            var remaining = (DeviceChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMarkerHit(DeviceEventHandler handler)
    {
        DeviceEventHandler current = markerHit;
        DeviceEventHandler previous;
        do
        {
            previous = current;
            var combined = (DeviceEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref markerHit, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMarkerHit(DeviceEventHandler handler)
    {
        DeviceEventHandler current = markerHit;
        DeviceEventHandler previous;
        do
        {
            previous = current;
            var remaining = (DeviceEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref markerHit, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeStopped(EventHandler handler)
    {
        EventHandler current = stopped;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref stopped, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeStopped(EventHandler handler)
    {
        EventHandler current = stopped;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref stopped, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeScriptCommand(TerminalEventHandler handler)
    {
        TerminalEventHandler current = scriptCommand;
        TerminalEventHandler previous;
        do
        {
            previous = current;
            var combined = (TerminalEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref scriptCommand, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeScriptCommand(TerminalEventHandler handler)
    {
        TerminalEventHandler current = scriptCommand;
        TerminalEventHandler previous;
        do
        {
            previous = current;
            var remaining = (TerminalEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref scriptCommand, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeDownloadProgress(DownloadProgressHandler handler)
    {
        DownloadProgressHandler current = downloadProgress;
        DownloadProgressHandler previous;
        do
        {
            previous = current;
            var combined = (DownloadProgressHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref downloadProgress, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDownloadProgress(DownloadProgressHandler handler)
    {
        DownloadProgressHandler current = downloadProgress;
        DownloadProgressHandler previous;
        do
        {
            previous = current;
            var remaining = (DownloadProgressHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref downloadProgress, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCdromChange(ConfigEventHandler handler)
    {
        ConfigEventHandler current = cdromChange;
        ConfigEventHandler previous;
        do
        {
            previous = current;
            var combined = (ConfigEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCdromChange(ConfigEventHandler handler)
    {
        ConfigEventHandler current = cdromChange;
        ConfigEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ConfigEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaChange(SessionEventHandler handler)
    {
        SessionEventHandler current = mediaChange;
        SessionEventHandler previous;
        do
        {
            previous = current;
            var combined = (SessionEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaChange(SessionEventHandler handler)
    {
        SessionEventHandler current = mediaChange;
        SessionEventHandler previous;
        do
        {
            previous = current;
            var remaining = (SessionEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistChange(PlaylistChangeHandler handler)
    {
        PlaylistChangeHandler current = playlistChange;
        PlaylistChangeHandler previous;
        do
        {
            previous = current;
            var combined = (PlaylistChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistChange(PlaylistChangeHandler handler)
    {
        PlaylistChangeHandler current = playlistChange;
        PlaylistChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (PlaylistChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCurrentItemChange(ZoneEventHandler handler)
    {
        ZoneEventHandler current = currentItemChange;
        ZoneEventHandler previous;
        do
        {
            previous = current;
            var combined = (ZoneEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentItemChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCurrentItemChange(ZoneEventHandler handler)
    {
        ZoneEventHandler current = currentItemChange;
        ZoneEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ZoneEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentItemChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCurrentPlaylistChange(ResultEventHandler handler)
    {
        ResultEventHandler current = currentPlaylistChange;
        ResultEventHandler previous;
        do
        {
            previous = current;
            var combined = (ResultEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCurrentPlaylistChange(ResultEventHandler handler)
    {
        ResultEventHandler current = currentPlaylistChange;
        ResultEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ResultEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaCollectionChange(ReceiptEventHandler handler)
    {
        ReceiptEventHandler current = mediaCollectionChange;
        ReceiptEventHandler previous;
        do
        {
            previous = current;
            var combined = (ReceiptEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaCollectionChange(ReceiptEventHandler handler)
    {
        ReceiptEventHandler current = mediaCollectionChange;
        ReceiptEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ReceiptEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaCollectionAttributeChange(SessionStateHandler handler)
    {
        SessionStateHandler current = mediaCollectionAttributeChange;
        SessionStateHandler previous;
        do
        {
            previous = current;
            var combined = (SessionStateHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaCollectionAttributeChange(SessionStateHandler handler)
    {
        SessionStateHandler current = mediaCollectionAttributeChange;
        SessionStateHandler previous;
        do
        {
            previous = current;
            var remaining = (SessionStateHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistCollectionChange(AlarmEventHandler handler)
    {
        AlarmEventHandler current = playlistCollectionChange;
        AlarmEventHandler previous;
        do
        {
            previous = current;
            var combined = (AlarmEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistCollectionChange(AlarmEventHandler handler)
    {
        AlarmEventHandler current = playlistCollectionChange;
        AlarmEventHandler previous;
        do
        {
            previous = current;
            var remaining = (AlarmEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistCollectionAttributeChange(OrderEventHandler handler)
    {
        OrderEventHandler current = playlistCollectionAttributeChange;
        OrderEventHandler previous;
        do
        {
            previous = current;
            var combined = (OrderEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionAttributeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistCollectionAttributeChange(OrderEventHandler handler)
    {
        OrderEventHandler current = playlistCollectionAttributeChange;
        OrderEventHandler previous;
        do
        {
            previous = current;
            var remaining = (OrderEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionAttributeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeModeChange(UserEventHandler handler)
    {
        UserEventHandler current = modeChange;
        UserEventHandler previous;
        do
        {
            previous = current;
            var combined = (UserEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref modeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeModeChange(UserEventHandler handler)
    {
        UserEventHandler current = modeChange;
        UserEventHandler previous;
        do
        {
            previous = current;
            var remaining = (UserEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref modeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeRebuffering(EventHandler handler)
    {
        EventHandler current = rebuffering;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref rebuffering, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeRebuffering(EventHandler handler)
    {
        EventHandler current = rebuffering;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref rebuffering, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeStreamChange(ScaleEventHandler handler)
    {
        ScaleEventHandler current = streamChange;
        ScaleEventHandler previous;
        do
        {
            previous = current;
            var combined = (ScaleEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref streamChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeStreamChange(ScaleEventHandler handler)
    {
        ScaleEventHandler current = streamChange;
        ScaleEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ScaleEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref streamChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeErrorChange(VehicleEventHandler handler)
    {
        VehicleEventHandler current = errorChange;
        VehicleEventHandler previous;
        do
        {
            previous = current;
            var combined = (VehicleEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref errorChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeErrorChange(VehicleEventHandler handler)
    {
        VehicleEventHandler current = errorChange;
        VehicleEventHandler previous;
        do
        {
            previous = current;
            var remaining = (VehicleEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref errorChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeWarningChange(TicketEventHandler handler)
    {
        TicketEventHandler current = warningChange;
        TicketEventHandler previous;
        do
        {
            previous = current;
            var combined = (TicketEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref warningChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeWarningChange(TicketEventHandler handler)
    {
        TicketEventHandler current = warningChange;
        TicketEventHandler previous;
        do
        {
            previous = current;
            var remaining = (TicketEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref warningChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeReady(EventHandler handler)
    {
        EventHandler current = ready;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref ready, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeReady(EventHandler handler)
    {
        EventHandler current = ready;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref ready, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeDvdChange(SpeedEventHandler handler)
    {
        SpeedEventHandler current = dvdChange;
        SpeedEventHandler previous;
        do
        {
            previous = current;
            var combined = (SpeedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref dvdChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDvdChange(SpeedEventHandler handler)
    {
        SpeedEventHandler current = dvdChange;
        SpeedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (SpeedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref dvdChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeClosedCaptionChange(GateEventHandler handler)
    {
        GateEventHandler current = closedCaptionChange;
        GateEventHandler previous;
        do
        {
            previous = current;
            var combined = (GateEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref closedCaptionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeClosedCaptionChange(GateEventHandler handler)
    {
        GateEventHandler current = closedCaptionChange;
        GateEventHandler previous;
        do
        {
            previous = current;
            var remaining = (GateEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref closedCaptionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeStatusChange(SignalEventHandler handler)
    {
        SignalEventHandler current = statusChange;
        SignalEventHandler previous;
        do
        {
            previous = current;
            var combined = (SignalEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref statusChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeStatusChange(SignalEventHandler handler)
    {
        SignalEventHandler current = statusChange;
        SignalEventHandler previous;
        do
        {
            previous = current;
            var remaining = (SignalEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref statusChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeNewStream(PlateEventHandler handler)
    {
        PlateEventHandler current = newStream;
        PlateEventHandler previous;
        do
        {
            previous = current;
            var combined = (PlateEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref newStream, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeNewStream(PlateEventHandler handler)
    {
        PlateEventHandler current = newStream;
        PlateEventHandler previous;
        do
        {
            previous = current;
            var remaining = (PlateEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref newStream, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeNetworkStatusChange(CameraEventHandler handler)
    {
        CameraEventHandler current = networkStatusChange;
        CameraEventHandler previous;
        do
        {
            previous = current;
            var combined = (CameraEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref networkStatusChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeNetworkStatusChange(CameraEventHandler handler)
    {
        CameraEventHandler current = networkStatusChange;
        CameraEventHandler previous;
        do
        {
            previous = current;
            var remaining = (CameraEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref networkStatusChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCaptionChange(StatusEventHandler handler)
    {
        StatusEventHandler current = captionChange;
        StatusEventHandler previous;
        do
        {
            previous = current;
            var combined = (StatusEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref captionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCaptionChange(StatusEventHandler handler)
    {
        StatusEventHandler current = captionChange;
        StatusEventHandler previous;
        do
        {
            previous = current;
            var remaining = (StatusEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref captionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeTimelineChange(TimelineChangeHandler handler)
    {
        TimelineChangeHandler current = timelineChange;
        TimelineChangeHandler previous;
        do
        {
            previous = current;
            var combined = (TimelineChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref timelineChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeTimelineChange(TimelineChangeHandler handler)
    {
        TimelineChangeHandler current = timelineChange;
        TimelineChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (TimelineChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref timelineChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeConnecting(EventHandler handler)
    {
        EventHandler current = connecting;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref connecting, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeConnecting(EventHandler handler)
    {
        EventHandler current = connecting;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref connecting, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeConnected(EventHandler handler)
    {
        EventHandler current = connected;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref connected, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeConnected(EventHandler handler)
    {
        EventHandler current = connected;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref connected, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeDisconnected(EventHandler handler)
    {
        EventHandler current = disconnected;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref disconnected, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDisconnected(EventHandler handler)
    {
        EventHandler current = disconnected;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref disconnected, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeReconnecting(EventHandler handler)
    {
        EventHandler current = reconnecting;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref reconnecting, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeReconnecting(EventHandler handler)
    {
        EventHandler current = reconnecting;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref reconnecting, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCursorChange(MeterEventHandler handler)
    {
        MeterEventHandler current = cursorChange;
        MeterEventHandler previous;
        do
        {
            previous = current;
            var combined = (MeterEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cursorChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCursorChange(MeterEventHandler handler)
    {
        MeterEventHandler current = cursorChange;
        MeterEventHandler previous;
        do
        {
            previous = current;
            var remaining = (MeterEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cursorChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeViewChange(ViewChangeHandler handler)
    {
        ViewChangeHandler current = viewChange;
        ViewChangeHandler previous;
        do
        {
            previous = current;
            var combined = (ViewChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref viewChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeViewChange(ViewChangeHandler handler)
    {
        ViewChangeHandler current = viewChange;
        ViewChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (ViewChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref viewChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSelectionChange(SelectionChangeHandler handler)
    {
        SelectionChangeHandler current = selectionChange;
        SelectionChangeHandler previous;
        do
        {
            previous = current;
            var combined = (SelectionChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref selectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSelectionChange(SelectionChangeHandler handler)
    {
        SelectionChangeHandler current = selectionChange;
        SelectionChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (SelectionChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref selectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeTrackChange(TrackChangeHandler handler)
    {
        TrackChangeHandler current = trackChange;
        TrackChangeHandler previous;
        do
        {
            previous = current;
            var combined = (TrackChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref trackChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeTrackChange(TrackChangeHandler handler)
    {
        TrackChangeHandler current = trackChange;
        TrackChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (TrackChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref trackChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeTitleChange(TitleChangeHandler handler)
    {
        TitleChangeHandler current = titleChange;
        TitleChangeHandler previous;
        do
        {
            previous = current;
            var combined = (TitleChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref titleChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeTitleChange(TitleChangeHandler handler)
    {
        TitleChangeHandler current = titleChange;
        TitleChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (TitleChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref titleChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCaptureChange(AlarmStateHandler handler)
    {
        AlarmStateHandler current = captureChange;
        AlarmStateHandler previous;
        do
        {
            previous = current;
            var combined = (AlarmStateHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref captureChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCaptureChange(AlarmStateHandler handler)
    {
        AlarmStateHandler current = captureChange;
        AlarmStateHandler previous;
        do
        {
            previous = current;
            var remaining = (AlarmStateHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref captureChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeAudioChange(ScheduleEventHandler handler)
    {
        ScheduleEventHandler current = audioChange;
        ScheduleEventHandler previous;
        do
        {
            previous = current;
            var combined = (ScheduleEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref audioChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeAudioChange(ScheduleEventHandler handler)
    {
        ScheduleEventHandler current = audioChange;
        ScheduleEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ScheduleEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref audioChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeVideoChange(ConnectionEventHandler handler)
    {
        ConnectionEventHandler current = videoChange;
        ConnectionEventHandler previous;
        do
        {
            previous = current;
            var combined = (ConnectionEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref videoChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeVideoChange(ConnectionEventHandler handler)
    {
        ConnectionEventHandler current = videoChange;
        ConnectionEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ConnectionEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref videoChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeEffectChange(DriverEventHandler handler)
    {
        DriverEventHandler current = effectChange;
        DriverEventHandler previous;
        do
        {
            previous = current;
            var combined = (DriverEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref effectChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeEffectChange(DriverEventHandler handler)
    {
        DriverEventHandler current = effectChange;
        DriverEventHandler previous;
        do
        {
            previous = current;
            var remaining = (DriverEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref effectChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistTrackChange(ServiceEventHandler handler)
    {
        ServiceEventHandler current = playlistTrackChange;
        ServiceEventHandler previous;
        do
        {
            previous = current;
            var combined = (ServiceEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistTrackChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistTrackChange(ServiceEventHandler handler)
    {
        ServiceEventHandler current = playlistTrackChange;
        ServiceEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ServiceEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistTrackChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeBufferChange(BufferChangeHandler handler)
    {
        BufferChangeHandler current = bufferChange;
        BufferChangeHandler previous;
        do
        {
            previous = current;
            var combined = (BufferChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref bufferChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeBufferChange(BufferChangeHandler handler)
    {
        BufferChangeHandler current = bufferChange;
        BufferChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (BufferChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref bufferChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSeekChange(SeekChangeHandler handler)
    {
        SeekChangeHandler current = seekChange;
        SeekChangeHandler previous;
        do
        {
            previous = current;
            var combined = (SeekChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref seekChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSeekChange(SeekChangeHandler handler)
    {
        SeekChangeHandler current = seekChange;
        SeekChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (SeekChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref seekChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeRateChange(RateChangeHandler handler)
    {
        RateChangeHandler current = rateChange;
        RateChangeHandler previous;
        do
        {
            previous = current;
            var combined = (RateChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref rateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeRateChange(RateChangeHandler handler)
    {
        RateChangeHandler current = rateChange;
        RateChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (RateChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref rateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeVolumeChange(BarrierEventHandler handler)
    {
        BarrierEventHandler current = volumeChange;
        BarrierEventHandler previous;
        do
        {
            previous = current;
            var combined = (BarrierEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref volumeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeVolumeChange(BarrierEventHandler handler)
    {
        BarrierEventHandler current = volumeChange;
        BarrierEventHandler previous;
        do
        {
            previous = current;
            var remaining = (BarrierEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref volumeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeBalanceChange(BalanceChangeHandler handler)
    {
        BalanceChangeHandler current = balanceChange;
        BalanceChangeHandler previous;
        do
        {
            previous = current;
            var combined = (BalanceChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref balanceChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeBalanceChange(BalanceChangeHandler handler)
    {
        BalanceChangeHandler current = balanceChange;
        BalanceChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (BalanceChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref balanceChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMuteChange(ScaleReadingHandler handler)
    {
        ScaleReadingHandler current = muteChange;
        ScaleReadingHandler previous;
        do
        {
            previous = current;
            var combined = (ScaleReadingHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref muteChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMuteChange(ScaleReadingHandler handler)
    {
        ScaleReadingHandler current = muteChange;
        ScaleReadingHandler previous;
        do
        {
            previous = current;
            var remaining = (ScaleReadingHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref muteChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeScaleChange(LaneEventHandler handler)
    {
        LaneEventHandler current = scaleChange;
        LaneEventHandler previous;
        do
        {
            previous = current;
            var combined = (LaneEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref scaleChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeScaleChange(LaneEventHandler handler)
    {
        LaneEventHandler current = scaleChange;
        LaneEventHandler previous;
        do
        {
            previous = current;
            var remaining = (LaneEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref scaleChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSizeChange(ProgressEventHandler handler)
    {
        ProgressEventHandler current = sizeChange;
        ProgressEventHandler previous;
        do
        {
            previous = current;
            var combined = (ProgressEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref sizeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSizeChange(ProgressEventHandler handler)
    {
        ProgressEventHandler current = sizeChange;
        ProgressEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ProgressEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref sizeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePositionTrackChange(ErrorEventHandler handler)
    {
        ErrorEventHandler current = positionTrackChange;
        ErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (ErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref positionTrackChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePositionTrackChange(ErrorEventHandler handler)
    {
        ErrorEventHandler current = positionTrackChange;
        ErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref positionTrackChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeLayoutChange(LogEventHandler handler)
    {
        LogEventHandler current = layoutChange;
        LogEventHandler previous;
        do
        {
            previous = current;
            var combined = (LogEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref layoutChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeLayoutChange(LogEventHandler handler)
    {
        LogEventHandler current = layoutChange;
        LogEventHandler previous;
        do
        {
            previous = current;
            var remaining = (LogEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref layoutChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeThemeChange(ThemeChangeHandler handler)
    {
        ThemeChangeHandler current = themeChange;
        ThemeChangeHandler previous;
        do
        {
            previous = current;
            var combined = (ThemeChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref themeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeThemeChange(ThemeChangeHandler handler)
    {
        ThemeChangeHandler current = themeChange;
        ThemeChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (ThemeChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref themeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeLanguageChange(RecordEventHandler handler)
    {
        RecordEventHandler current = languageChange;
        RecordEventHandler previous;
        do
        {
            previous = current;
            var combined = (RecordEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref languageChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeLanguageChange(RecordEventHandler handler)
    {
        RecordEventHandler current = languageChange;
        RecordEventHandler previous;
        do
        {
            previous = current;
            var remaining = (RecordEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref languageChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeRegionChange(RegionChangeHandler handler)
    {
        RegionChangeHandler current = regionChange;
        RegionChangeHandler previous;
        do
        {
            previous = current;
            var combined = (RegionChangeHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref regionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeRegionChange(RegionChangeHandler handler)
    {
        RegionChangeHandler current = regionChange;
        RegionChangeHandler previous;
        do
        {
            previous = current;
            var remaining = (RegionChangeHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref regionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeUserChange(TicketStatusHandler handler)
    {
        TicketStatusHandler current = userChange;
        TicketStatusHandler previous;
        do
        {
            previous = current;
            var combined = (TicketStatusHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref userChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeUserChange(TicketStatusHandler handler)
    {
        TicketStatusHandler current = userChange;
        TicketStatusHandler previous;
        do
        {
            previous = current;
            var remaining = (TicketStatusHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref userChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSessionChange(ReportEventHandler handler)
    {
        ReportEventHandler current = sessionChange;
        ReportEventHandler previous;
        do
        {
            previous = current;
            var combined = (ReportEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref sessionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSessionChange(ReportEventHandler handler)
    {
        ReportEventHandler current = sessionChange;
        ReportEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ReportEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref sessionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeProfileChange(ImageEventHandler handler)
    {
        ImageEventHandler current = profileChange;
        ImageEventHandler previous;
        do
        {
            previous = current;
            var combined = (ImageEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref profileChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeProfileChange(ImageEventHandler handler)
    {
        ImageEventHandler current = profileChange;
        ImageEventHandler previous;
        do
        {
            previous = current;
            var remaining = (ImageEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref profileChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Each method throws InvalidActiveXStateException with MethodInvoke while player is null, then
    /// forwards to the control.
    /// </summary>
    public void Play()
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703114), AxHost.ActiveXInvokeKind.MethodInvoke);
        player.__n9df9d3cdc5ca948aa4f6dce5();
    }

    public void SetSource(string a)
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703110), AxHost.ActiveXInvokeKind.MethodInvoke);
        player.__nd97a825f42f9784ca3fe327b(a);
    }

    /// <summary>
    /// Same member name as the calls in Play and GetMediaItem. Which overload runs depends only on
    /// the argument count and types.
    /// </summary>
    public MediaList Open(string a, string b)
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703094), AxHost.ActiveXInvokeKind.MethodInvoke);
        return player.__n9df9d3cdc5ca948aa4f6dce5(a, b);
    }

    public MediaItem GetMediaItem(string a)
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703064), AxHost.ActiveXInvokeKind.MethodInvoke);
        return player.__n9df9d3cdc5ca948aa4f6dce5(a);
    }

    /// <summary>
    /// Forwards a to the control unchanged. Null and empty strings are not checked here.
    /// </summary>
    public void Reset(string a)
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703049), AxHost.ActiveXInvokeKind.MethodInvoke);
        player.__na13f7153cf4c9853e8a2c577(a);
    }

    /// <summary>
    /// Connects the event sink to the control's _WMPOCXEvents connection point so control events
    /// reach the Raise methods below. Any failure is swallowed, and the control then runs without
    /// raising events.
    /// </summary>
    protected override void CreateSink()
    {
        try
        {
            // The sink gets this host so its callbacks can call the internal Raise methods.
            eventSink = new PlayerEventSink(this);
            // This runs with whatever player holds at this point. If player is still null, the
            // cookie constructor fails, the catch swallows it, and connectionCookie stays null.
            connectionCookie = new AxHost.ConnectionPointCookie(player, eventSink, typeof(WMPLib._WMPOCXEvents));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Breaks the connection made in CreateSink. Any exception is swallowed, including the one
    /// thrown when CreateSink never set connectionCookie, so teardown always continues.
    /// </summary>
    protected override void DetachSink()
    {
        try
        {
            connectionCookie.Disconnect();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Obtains the typed interface for the hosted control. A failure is swallowed, so player stays
    /// null, and every property and method then throws InvalidActiveXStateException instead of
    /// failing here.
    /// </summary>
    protected override void AttachInterfaces()
    {
        try
        {
            // The cast is what binds player. Until this runs, or if it throws, every member
            // guarded by a player null check throws.
            player = (IPlayerControl)GetOcx();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Raise methods are internal so the sink can call them. Each one reads the field once into a
    /// local before invoking it, so a concurrent unsubscribe that sets the field to null cannot
    /// cause a NullReferenceException between the check and the call.
    /// </summary>
    internal void RaiseOpenStateChanged(object sender, IdHolder e)
    {
        // This single read is the snapshot. Handlers added after it will not see this event.
        var handler = openStateChanged;
        // With no subscribers the event is dropped silently. An exception from one handler stops
        // the rest of the invocation list and passes back to the caller.
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Same snapshot-then-invoke rule as RaiseOpenStateChanged. It applies to every Raise method
    /// that follows.
    /// </summary>
    internal void RaisePlayStateChanged(object sender, IndexHolder e)
    {
        var handler = playStateChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePositionChanged(object sender, IndexHolder2 e)
    {
        var handler = positionChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseOpened(object sender, EventArgs e)
    {
        var handler = opened;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaError(object sender, BatchEventArgs e)
    {
        var handler = mediaError;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseBuffering(object sender, EventArgs e)
    {
        var handler = buffering;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDeviceChanged(object sender, SequenceHolder e)
    {
        var handler = deviceChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMarkerHit(object sender, FlagBox e)
    {
        var handler = markerHit;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseStopped(object sender, EventArgs e)
    {
        var handler = stopped;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseScriptCommand(object sender, ScriptCommandEventArgs e)
    {
        var handler = scriptCommand;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDownloadProgress(object sender, CountHolder e)
    {
        var handler = downloadProgress;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCdromChange(object sender, CdromChangeEventArgs e)
    {
        var handler = cdromChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaChange(object sender, BoxedValue e)
    {
        var handler = mediaChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistChange(object sender, ValueHolder e)
    {
        var handler = playlistChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCurrentItemChange(object sender, SequenceHolder2 e)
    {
        var handler = currentItemChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCurrentPlaylistChange(object sender, ItemInfoPair e)
    {
        var handler = currentPlaylistChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaCollectionChange(object sender, PayloadHolder e)
    {
        var handler = mediaCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaCollectionAttributeChange(object sender, ResourceTag e)
    {
        var handler = mediaCollectionAttributeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistCollectionChange(object sender, ObjectHolder e)
    {
        var handler = playlistCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistCollectionAttributeChange(object sender, OrderEventArgs e)
    {
        var handler = playlistCollectionAttributeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseModeChange(object sender, ValueHolder3 e)
    {
        var handler = modeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseRebuffering(object sender, EventArgs e)
    {
        var handler = rebuffering;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseStreamChange(object sender, NameValuePair e)
    {
        var handler = streamChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseErrorChange(object sender, StringPair e)
    {
        var handler = errorChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseWarningChange(object sender, TextTriple e)
    {
        var handler = warningChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseReady(object sender, EventArgs e)
    {
        var handler = ready;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDvdChange(object sender, TextHolder2 e)
    {
        var handler = dvdChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseClosedCaptionChange(object sender, TextHolder e)
    {
        var handler = closedCaptionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseStatusChange(object sender, TextFlag e)
    {
        var handler = statusChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseNewStream(object sender, NamedToggle e)
    {
        var handler = newStream;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseNetworkStatusChange(object sender, ValueHolder2 e)
    {
        var handler = networkStatusChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCaptionChange(object sender, PayloadBox e)
    {
        var handler = captionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseTimelineChange(object sender, MessageContainer e)
    {
        var handler = timelineChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseConnecting(object sender, EventArgs e)
    {
        var handler = connecting;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseConnected(object sender, EventArgs e)
    {
        var handler = connected;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDisconnected(object sender, EventArgs e)
    {
        var handler = disconnected;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseReconnecting(object sender, EventArgs e)
    {
        var handler = reconnecting;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCursorChange(object sender, CursorChangeEventArgs e)
    {
        var handler = cursorChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseViewChange(object sender, ScreenRegion e)
    {
        var handler = viewChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSelectionChange(object sender, SelectionChangeEventArgs e)
    {
        var handler = selectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseTrackChange(object sender, ShortBox e)
    {
        var handler = trackChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseTitleChange(object sender, ShortPoint e)
    {
        var handler = titleChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCaptureChange(object sender, ChannelInfo e)
    {
        var handler = captureChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseAudioChange(object sender, ShortPair e)
    {
        var handler = audioChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseVideoChange(object sender, WindowBounds e)
    {
        var handler = videoChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseEffectChange(object sender, ServiceHolder e)
    {
        var handler = effectChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistTrackChange(object sender, PlaylistTrackChangeEventArgs e)
    {
        var handler = playlistTrackChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseBufferChange(object sender, BufferChangeEventArgs e)
    {
        var handler = bufferChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSeekChange(object sender, TargetPair e)
    {
        var handler = seekChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseRateChange(object sender, RateChangeEventArgs e)
    {
        var handler = rateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseVolumeChange(object sender, BarrierEventArgs e)
    {
        var handler = volumeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseBalanceChange(object sender, SegmentInfo e)
    {
        var handler = balanceChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMuteChange(object sender, ReaderPair e)
    {
        var handler = muteChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseScaleChange(object sender, PortBinding e)
    {
        var handler = scaleChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSizeChange(object sender, TypedPair e)
    {
        var handler = sizeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePositionTrackChange(object sender, PairHolder e)
    {
        var handler = positionTrackChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseLayoutChange(object sender, ListItem e)
    {
        var handler = layoutChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseThemeChange(object sender, StateWrapper e)
    {
        var handler = themeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseLanguageChange(object sender, SourceHolder e)
    {
        var handler = languageChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseRegionChange(object sender, Wrapper e)
    {
        var handler = regionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseUserChange(object sender, PositionedPayload e)
    {
        var handler = userChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSessionChange(object sender, ObjectHolder2 e)
    {
        var handler = sessionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseProfileChange(object sender, ValueBox e)
    {
        var handler = profileChange;
        if (handler != null) handler.Invoke(sender, e);
    }
}
