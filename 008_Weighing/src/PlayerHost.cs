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
    private _WMPOCXEvents_OpenStateChangeEventHandler openStateChanged;
    private _WMPOCXEvents_PlayStateChangeEventHandler playStateChanged;
    private _WMPOCXEvents_AudioLanguageChangeEventHandler positionChanged;
    private EventHandler opened;
    private _WMPOCXEvents_ScriptCommandEventHandler mediaError;
    private EventHandler buffering;
    private _WMPOCXEvents_DisconnectEventHandler deviceChanged;
    private _WMPOCXEvents_BufferingEventHandler markerHit;
    private EventHandler stopped;
    private _WMPOCXEvents_WarningEventHandler scriptCommand;
    private _WMPOCXEvents_EndOfStreamEventHandler downloadProgress;
    private _WMPOCXEvents_PositionChangeEventHandler cdromChange;
    private _WMPOCXEvents_MarkerHitEventHandler mediaChange;
    private _WMPOCXEvents_DurationUnitChangeEventHandler playlistChange;
    private _WMPOCXEvents_CdromMediaChangeEventHandler currentItemChange;
    private _WMPOCXEvents_PlaylistChangeEventHandler currentPlaylistChange;
    private _WMPOCXEvents_CurrentPlaylistChangeEventHandler mediaCollectionChange;
    private _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler mediaCollectionAttributeChange;
    private _WMPOCXEvents_MediaChangeEventHandler playlistCollectionChange;
    private _WMPOCXEvents_CurrentMediaItemAvailableEventHandler playlistCollectionAttributeChange;
    private _WMPOCXEvents_CurrentItemChangeEventHandler modeChange;
    private EventHandler rebuffering;
    private _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler streamChange;
    private _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler errorChange;
    private _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler warningChange;
    private EventHandler ready;
    private _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler dvdChange;
    private _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler closedCaptionChange;
    private _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler statusChange;
    private _WMPOCXEvents_ModeChangeEventHandler newStream;
    private _WMPOCXEvents_MediaErrorEventHandler networkStatusChange;
    private _WMPOCXEvents_OpenPlaylistSwitchEventHandler captionChange;
    private _WMPOCXEvents_DomainChangeEventHandler timelineChange;
    private EventHandler connecting;
    private EventHandler connected;
    private EventHandler disconnected;
    private EventHandler reconnecting;
    private _WMPOCXEvents_ClickEventHandler cursorChange;
    private _WMPOCXEvents_DoubleClickEventHandler viewChange;
    private _WMPOCXEvents_KeyDownEventHandler selectionChange;
    private _WMPOCXEvents_KeyPressEventHandler trackChange;
    private _WMPOCXEvents_KeyUpEventHandler titleChange;
    private _WMPOCXEvents_MouseDownEventHandler captureChange;
    private _WMPOCXEvents_MouseMoveEventHandler audioChange;
    private _WMPOCXEvents_MouseUpEventHandler videoChange;
    private _WMPOCXEvents_DeviceConnectEventHandler effectChange;
    private _WMPOCXEvents_DeviceDisconnectEventHandler playlistTrackChange;
    private _WMPOCXEvents_DeviceStatusChangeEventHandler bufferChange;
    private _WMPOCXEvents_DeviceSyncStateChangeEventHandler seekChange;
    private _WMPOCXEvents_DeviceSyncErrorEventHandler rateChange;
    private _WMPOCXEvents_CreatePartnershipCompleteEventHandler volumeChange;
    private _WMPOCXEvents_DeviceEstimationEventHandler balanceChange;
    private _WMPOCXEvents_CdromRipStateChangeEventHandler muteChange;
    private _WMPOCXEvents_CdromRipMediaErrorEventHandler scaleChange;
    private _WMPOCXEvents_CdromBurnStateChangeEventHandler sizeChange;
    private _WMPOCXEvents_CdromBurnMediaErrorEventHandler positionTrackChange;
    private _WMPOCXEvents_CdromBurnErrorEventHandler layoutChange;
    private _WMPOCXEvents_LibraryConnectEventHandler themeChange;
    private _WMPOCXEvents_LibraryDisconnectEventHandler languageChange;
    private _WMPOCXEvents_FolderScanStateChangeEventHandler regionChange;
    private _WMPOCXEvents_StringCollectionChangeEventHandler userChange;
    private _WMPOCXEvents_MediaCollectionMediaAddedEventHandler sessionChange;
    private _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler profileChange;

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
    public void SubscribeOpenStateChanged(_WMPOCXEvents_OpenStateChangeEventHandler handler)
    {
        _WMPOCXEvents_OpenStateChangeEventHandler current = openStateChanged;
        _WMPOCXEvents_OpenStateChangeEventHandler previous;
        do
        {
            // Keep the snapshot that the swap must still match. If another thread wrote first,
            // CompareExchange returns the newer value and the loop runs again from that value.
            previous = current;
            // Delegate.Combine returns a new invocation list and never mutates previous, so a
            // Raise call holding the old list is unaffected. A null handler leaves the list
            // unchanged, and adding the same handler twice makes it run twice.
            var combined = (_WMPOCXEvents_OpenStateChangeEventHandler)Delegate.Combine(previous, handler);
            // Writes combined only if the field still equals previous, and returns what the field
            // held either way. The loop ends when that value is the snapshot.
            current = Interlocked.CompareExchange(ref openStateChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes a handler with the same lock-free retry loop as SubscribeOpenStateChanged.
    /// </summary>
    public void UnsubscribeOpenStateChanged(_WMPOCXEvents_OpenStateChangeEventHandler handler)
    {
        _WMPOCXEvents_OpenStateChangeEventHandler current = openStateChanged;
        _WMPOCXEvents_OpenStateChangeEventHandler previous;
        do
        {
            previous = current;
            // Delegate.Remove drops only the last occurrence of handler. A handler that is not
            // subscribed leaves the list unchanged, and removing the last handler makes the field
            // null.
            var remaining = (_WMPOCXEvents_OpenStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref openStateChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// This and every other Subscribe and Unsubscribe pair below follow the retry loop in
    /// SubscribeOpenStateChanged and UnsubscribeOpenStateChanged. Only the field and the delegate
    /// type differ, so any change to the pattern has to be made in all of them.
    /// </summary>
    public void SubscribePlayStateChanged(_WMPOCXEvents_PlayStateChangeEventHandler handler)
    {
        _WMPOCXEvents_PlayStateChangeEventHandler current = playStateChanged;
        _WMPOCXEvents_PlayStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlayStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playStateChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlayStateChanged(_WMPOCXEvents_PlayStateChangeEventHandler handler)
    {
        _WMPOCXEvents_PlayStateChangeEventHandler current = playStateChanged;
        _WMPOCXEvents_PlayStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlayStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playStateChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePositionChanged(_WMPOCXEvents_AudioLanguageChangeEventHandler handler)
    {
        _WMPOCXEvents_AudioLanguageChangeEventHandler current = positionChanged;
        _WMPOCXEvents_AudioLanguageChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_AudioLanguageChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref positionChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePositionChanged(_WMPOCXEvents_AudioLanguageChangeEventHandler handler)
    {
        _WMPOCXEvents_AudioLanguageChangeEventHandler current = positionChanged;
        _WMPOCXEvents_AudioLanguageChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_AudioLanguageChangeEventHandler)Delegate.Remove(previous, handler);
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

    public void SubscribeMediaError(_WMPOCXEvents_ScriptCommandEventHandler handler)
    {
        _WMPOCXEvents_ScriptCommandEventHandler current = mediaError;
        _WMPOCXEvents_ScriptCommandEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_ScriptCommandEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaError(_WMPOCXEvents_ScriptCommandEventHandler handler)
    {
        _WMPOCXEvents_ScriptCommandEventHandler current = mediaError;
        _WMPOCXEvents_ScriptCommandEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_ScriptCommandEventHandler)Delegate.Remove(previous, handler);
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

    public void SubscribeDeviceChanged(_WMPOCXEvents_DisconnectEventHandler handler)
    {
        _WMPOCXEvents_DisconnectEventHandler current = deviceChanged;
        _WMPOCXEvents_DisconnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DisconnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDeviceChanged(_WMPOCXEvents_DisconnectEventHandler handler)
    {
        _WMPOCXEvents_DisconnectEventHandler current = deviceChanged;
        _WMPOCXEvents_DisconnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DisconnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMarkerHit(_WMPOCXEvents_BufferingEventHandler handler)
    {
        _WMPOCXEvents_BufferingEventHandler current = markerHit;
        _WMPOCXEvents_BufferingEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_BufferingEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref markerHit, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMarkerHit(_WMPOCXEvents_BufferingEventHandler handler)
    {
        _WMPOCXEvents_BufferingEventHandler current = markerHit;
        _WMPOCXEvents_BufferingEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_BufferingEventHandler)Delegate.Remove(previous, handler);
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

    public void SubscribeScriptCommand(_WMPOCXEvents_WarningEventHandler handler)
    {
        _WMPOCXEvents_WarningEventHandler current = scriptCommand;
        _WMPOCXEvents_WarningEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_WarningEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref scriptCommand, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeScriptCommand(_WMPOCXEvents_WarningEventHandler handler)
    {
        _WMPOCXEvents_WarningEventHandler current = scriptCommand;
        _WMPOCXEvents_WarningEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_WarningEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref scriptCommand, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeDownloadProgress(_WMPOCXEvents_EndOfStreamEventHandler handler)
    {
        _WMPOCXEvents_EndOfStreamEventHandler current = downloadProgress;
        _WMPOCXEvents_EndOfStreamEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_EndOfStreamEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref downloadProgress, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDownloadProgress(_WMPOCXEvents_EndOfStreamEventHandler handler)
    {
        _WMPOCXEvents_EndOfStreamEventHandler current = downloadProgress;
        _WMPOCXEvents_EndOfStreamEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_EndOfStreamEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref downloadProgress, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCdromChange(_WMPOCXEvents_PositionChangeEventHandler handler)
    {
        _WMPOCXEvents_PositionChangeEventHandler current = cdromChange;
        _WMPOCXEvents_PositionChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PositionChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCdromChange(_WMPOCXEvents_PositionChangeEventHandler handler)
    {
        _WMPOCXEvents_PositionChangeEventHandler current = cdromChange;
        _WMPOCXEvents_PositionChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PositionChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaChange(_WMPOCXEvents_MarkerHitEventHandler handler)
    {
        _WMPOCXEvents_MarkerHitEventHandler current = mediaChange;
        _WMPOCXEvents_MarkerHitEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MarkerHitEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaChange(_WMPOCXEvents_MarkerHitEventHandler handler)
    {
        _WMPOCXEvents_MarkerHitEventHandler current = mediaChange;
        _WMPOCXEvents_MarkerHitEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MarkerHitEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistChange(_WMPOCXEvents_DurationUnitChangeEventHandler handler)
    {
        _WMPOCXEvents_DurationUnitChangeEventHandler current = playlistChange;
        _WMPOCXEvents_DurationUnitChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DurationUnitChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistChange(_WMPOCXEvents_DurationUnitChangeEventHandler handler)
    {
        _WMPOCXEvents_DurationUnitChangeEventHandler current = playlistChange;
        _WMPOCXEvents_DurationUnitChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DurationUnitChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCurrentItemChange(_WMPOCXEvents_CdromMediaChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromMediaChangeEventHandler current = currentItemChange;
        _WMPOCXEvents_CdromMediaChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromMediaChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentItemChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCurrentItemChange(_WMPOCXEvents_CdromMediaChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromMediaChangeEventHandler current = currentItemChange;
        _WMPOCXEvents_CdromMediaChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromMediaChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentItemChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCurrentPlaylistChange(_WMPOCXEvents_PlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_PlaylistChangeEventHandler current = currentPlaylistChange;
        _WMPOCXEvents_PlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCurrentPlaylistChange(_WMPOCXEvents_PlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_PlaylistChangeEventHandler current = currentPlaylistChange;
        _WMPOCXEvents_PlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaCollectionChange(_WMPOCXEvents_CurrentPlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler current = mediaCollectionChange;
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentPlaylistChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaCollectionChange(_WMPOCXEvents_CurrentPlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler current = mediaCollectionChange;
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentPlaylistChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMediaCollectionAttributeChange(_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler current = mediaCollectionAttributeChange;
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMediaCollectionAttributeChange(_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler current = mediaCollectionAttributeChange;
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistCollectionChange(_WMPOCXEvents_MediaChangeEventHandler handler)
    {
        _WMPOCXEvents_MediaChangeEventHandler current = playlistCollectionChange;
        _WMPOCXEvents_MediaChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistCollectionChange(_WMPOCXEvents_MediaChangeEventHandler handler)
    {
        _WMPOCXEvents_MediaChangeEventHandler current = playlistCollectionChange;
        _WMPOCXEvents_MediaChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistCollectionAttributeChange(_WMPOCXEvents_CurrentMediaItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler current = playlistCollectionAttributeChange;
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentMediaItemAvailableEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionAttributeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistCollectionAttributeChange(_WMPOCXEvents_CurrentMediaItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler current = playlistCollectionAttributeChange;
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentMediaItemAvailableEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionAttributeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeModeChange(_WMPOCXEvents_CurrentItemChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentItemChangeEventHandler current = modeChange;
        _WMPOCXEvents_CurrentItemChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentItemChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref modeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeModeChange(_WMPOCXEvents_CurrentItemChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentItemChangeEventHandler current = modeChange;
        _WMPOCXEvents_CurrentItemChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentItemChangeEventHandler)Delegate.Remove(previous, handler);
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

    public void SubscribeStreamChange(_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler current = streamChange;
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref streamChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeStreamChange(_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler current = streamChange;
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref streamChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeErrorChange(_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler current = errorChange;
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref errorChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeErrorChange(_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler current = errorChange;
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref errorChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeWarningChange(_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler current = warningChange;
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref warningChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeWarningChange(_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler current = warningChange;
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler)Delegate.Remove(previous, handler);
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

    public void SubscribeDvdChange(_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler current = dvdChange;
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref dvdChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeDvdChange(_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler current = dvdChange;
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref dvdChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeClosedCaptionChange(_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler current = closedCaptionChange;
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref closedCaptionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeClosedCaptionChange(_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler current = closedCaptionChange;
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref closedCaptionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeStatusChange(_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler current = statusChange;
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref statusChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeStatusChange(_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler current = statusChange;
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref statusChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeNewStream(_WMPOCXEvents_ModeChangeEventHandler handler)
    {
        _WMPOCXEvents_ModeChangeEventHandler current = newStream;
        _WMPOCXEvents_ModeChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_ModeChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref newStream, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeNewStream(_WMPOCXEvents_ModeChangeEventHandler handler)
    {
        _WMPOCXEvents_ModeChangeEventHandler current = newStream;
        _WMPOCXEvents_ModeChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_ModeChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref newStream, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeNetworkStatusChange(_WMPOCXEvents_MediaErrorEventHandler handler)
    {
        _WMPOCXEvents_MediaErrorEventHandler current = networkStatusChange;
        _WMPOCXEvents_MediaErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref networkStatusChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeNetworkStatusChange(_WMPOCXEvents_MediaErrorEventHandler handler)
    {
        _WMPOCXEvents_MediaErrorEventHandler current = networkStatusChange;
        _WMPOCXEvents_MediaErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref networkStatusChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCaptionChange(_WMPOCXEvents_OpenPlaylistSwitchEventHandler handler)
    {
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler current = captionChange;
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_OpenPlaylistSwitchEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref captionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCaptionChange(_WMPOCXEvents_OpenPlaylistSwitchEventHandler handler)
    {
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler current = captionChange;
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_OpenPlaylistSwitchEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref captionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeTimelineChange(_WMPOCXEvents_DomainChangeEventHandler handler)
    {
        _WMPOCXEvents_DomainChangeEventHandler current = timelineChange;
        _WMPOCXEvents_DomainChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DomainChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref timelineChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeTimelineChange(_WMPOCXEvents_DomainChangeEventHandler handler)
    {
        _WMPOCXEvents_DomainChangeEventHandler current = timelineChange;
        _WMPOCXEvents_DomainChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DomainChangeEventHandler)Delegate.Remove(previous, handler);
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

    public void SubscribeCursorChange(_WMPOCXEvents_ClickEventHandler handler)
    {
        _WMPOCXEvents_ClickEventHandler current = cursorChange;
        _WMPOCXEvents_ClickEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_ClickEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cursorChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCursorChange(_WMPOCXEvents_ClickEventHandler handler)
    {
        _WMPOCXEvents_ClickEventHandler current = cursorChange;
        _WMPOCXEvents_ClickEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_ClickEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cursorChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeViewChange(_WMPOCXEvents_DoubleClickEventHandler handler)
    {
        _WMPOCXEvents_DoubleClickEventHandler current = viewChange;
        _WMPOCXEvents_DoubleClickEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DoubleClickEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref viewChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeViewChange(_WMPOCXEvents_DoubleClickEventHandler handler)
    {
        _WMPOCXEvents_DoubleClickEventHandler current = viewChange;
        _WMPOCXEvents_DoubleClickEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DoubleClickEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref viewChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSelectionChange(_WMPOCXEvents_KeyDownEventHandler handler)
    {
        _WMPOCXEvents_KeyDownEventHandler current = selectionChange;
        _WMPOCXEvents_KeyDownEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_KeyDownEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref selectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSelectionChange(_WMPOCXEvents_KeyDownEventHandler handler)
    {
        _WMPOCXEvents_KeyDownEventHandler current = selectionChange;
        _WMPOCXEvents_KeyDownEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_KeyDownEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref selectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeTrackChange(_WMPOCXEvents_KeyPressEventHandler handler)
    {
        _WMPOCXEvents_KeyPressEventHandler current = trackChange;
        _WMPOCXEvents_KeyPressEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_KeyPressEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref trackChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeTrackChange(_WMPOCXEvents_KeyPressEventHandler handler)
    {
        _WMPOCXEvents_KeyPressEventHandler current = trackChange;
        _WMPOCXEvents_KeyPressEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_KeyPressEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref trackChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeTitleChange(_WMPOCXEvents_KeyUpEventHandler handler)
    {
        _WMPOCXEvents_KeyUpEventHandler current = titleChange;
        _WMPOCXEvents_KeyUpEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_KeyUpEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref titleChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeTitleChange(_WMPOCXEvents_KeyUpEventHandler handler)
    {
        _WMPOCXEvents_KeyUpEventHandler current = titleChange;
        _WMPOCXEvents_KeyUpEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_KeyUpEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref titleChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeCaptureChange(_WMPOCXEvents_MouseDownEventHandler handler)
    {
        _WMPOCXEvents_MouseDownEventHandler current = captureChange;
        _WMPOCXEvents_MouseDownEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MouseDownEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref captureChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeCaptureChange(_WMPOCXEvents_MouseDownEventHandler handler)
    {
        _WMPOCXEvents_MouseDownEventHandler current = captureChange;
        _WMPOCXEvents_MouseDownEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MouseDownEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref captureChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeAudioChange(_WMPOCXEvents_MouseMoveEventHandler handler)
    {
        _WMPOCXEvents_MouseMoveEventHandler current = audioChange;
        _WMPOCXEvents_MouseMoveEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MouseMoveEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref audioChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeAudioChange(_WMPOCXEvents_MouseMoveEventHandler handler)
    {
        _WMPOCXEvents_MouseMoveEventHandler current = audioChange;
        _WMPOCXEvents_MouseMoveEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MouseMoveEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref audioChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeVideoChange(_WMPOCXEvents_MouseUpEventHandler handler)
    {
        _WMPOCXEvents_MouseUpEventHandler current = videoChange;
        _WMPOCXEvents_MouseUpEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MouseUpEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref videoChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeVideoChange(_WMPOCXEvents_MouseUpEventHandler handler)
    {
        _WMPOCXEvents_MouseUpEventHandler current = videoChange;
        _WMPOCXEvents_MouseUpEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MouseUpEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref videoChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeEffectChange(_WMPOCXEvents_DeviceConnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceConnectEventHandler current = effectChange;
        _WMPOCXEvents_DeviceConnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceConnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref effectChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeEffectChange(_WMPOCXEvents_DeviceConnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceConnectEventHandler current = effectChange;
        _WMPOCXEvents_DeviceConnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceConnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref effectChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePlaylistTrackChange(_WMPOCXEvents_DeviceDisconnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceDisconnectEventHandler current = playlistTrackChange;
        _WMPOCXEvents_DeviceDisconnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceDisconnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistTrackChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePlaylistTrackChange(_WMPOCXEvents_DeviceDisconnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceDisconnectEventHandler current = playlistTrackChange;
        _WMPOCXEvents_DeviceDisconnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceDisconnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistTrackChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeBufferChange(_WMPOCXEvents_DeviceStatusChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceStatusChangeEventHandler current = bufferChange;
        _WMPOCXEvents_DeviceStatusChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceStatusChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref bufferChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeBufferChange(_WMPOCXEvents_DeviceStatusChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceStatusChangeEventHandler current = bufferChange;
        _WMPOCXEvents_DeviceStatusChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceStatusChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref bufferChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSeekChange(_WMPOCXEvents_DeviceSyncStateChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler current = seekChange;
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceSyncStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref seekChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSeekChange(_WMPOCXEvents_DeviceSyncStateChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler current = seekChange;
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceSyncStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref seekChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeRateChange(_WMPOCXEvents_DeviceSyncErrorEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncErrorEventHandler current = rateChange;
        _WMPOCXEvents_DeviceSyncErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceSyncErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref rateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeRateChange(_WMPOCXEvents_DeviceSyncErrorEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncErrorEventHandler current = rateChange;
        _WMPOCXEvents_DeviceSyncErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceSyncErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref rateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeVolumeChange(_WMPOCXEvents_CreatePartnershipCompleteEventHandler handler)
    {
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler current = volumeChange;
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CreatePartnershipCompleteEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref volumeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeVolumeChange(_WMPOCXEvents_CreatePartnershipCompleteEventHandler handler)
    {
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler current = volumeChange;
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CreatePartnershipCompleteEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref volumeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeBalanceChange(_WMPOCXEvents_DeviceEstimationEventHandler handler)
    {
        _WMPOCXEvents_DeviceEstimationEventHandler current = balanceChange;
        _WMPOCXEvents_DeviceEstimationEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceEstimationEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref balanceChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeBalanceChange(_WMPOCXEvents_DeviceEstimationEventHandler handler)
    {
        _WMPOCXEvents_DeviceEstimationEventHandler current = balanceChange;
        _WMPOCXEvents_DeviceEstimationEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceEstimationEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref balanceChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeMuteChange(_WMPOCXEvents_CdromRipStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromRipStateChangeEventHandler current = muteChange;
        _WMPOCXEvents_CdromRipStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromRipStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref muteChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeMuteChange(_WMPOCXEvents_CdromRipStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromRipStateChangeEventHandler current = muteChange;
        _WMPOCXEvents_CdromRipStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromRipStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref muteChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeScaleChange(_WMPOCXEvents_CdromRipMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromRipMediaErrorEventHandler current = scaleChange;
        _WMPOCXEvents_CdromRipMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromRipMediaErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref scaleChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeScaleChange(_WMPOCXEvents_CdromRipMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromRipMediaErrorEventHandler current = scaleChange;
        _WMPOCXEvents_CdromRipMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromRipMediaErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref scaleChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSizeChange(_WMPOCXEvents_CdromBurnStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnStateChangeEventHandler current = sizeChange;
        _WMPOCXEvents_CdromBurnStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromBurnStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref sizeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSizeChange(_WMPOCXEvents_CdromBurnStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnStateChangeEventHandler current = sizeChange;
        _WMPOCXEvents_CdromBurnStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromBurnStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref sizeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribePositionTrackChange(_WMPOCXEvents_CdromBurnMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler current = positionTrackChange;
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromBurnMediaErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref positionTrackChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribePositionTrackChange(_WMPOCXEvents_CdromBurnMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler current = positionTrackChange;
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromBurnMediaErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref positionTrackChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeLayoutChange(_WMPOCXEvents_CdromBurnErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnErrorEventHandler current = layoutChange;
        _WMPOCXEvents_CdromBurnErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromBurnErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref layoutChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeLayoutChange(_WMPOCXEvents_CdromBurnErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnErrorEventHandler current = layoutChange;
        _WMPOCXEvents_CdromBurnErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromBurnErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref layoutChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeThemeChange(_WMPOCXEvents_LibraryConnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryConnectEventHandler current = themeChange;
        _WMPOCXEvents_LibraryConnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_LibraryConnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref themeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeThemeChange(_WMPOCXEvents_LibraryConnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryConnectEventHandler current = themeChange;
        _WMPOCXEvents_LibraryConnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_LibraryConnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref themeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeLanguageChange(_WMPOCXEvents_LibraryDisconnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryDisconnectEventHandler current = languageChange;
        _WMPOCXEvents_LibraryDisconnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_LibraryDisconnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref languageChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeLanguageChange(_WMPOCXEvents_LibraryDisconnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryDisconnectEventHandler current = languageChange;
        _WMPOCXEvents_LibraryDisconnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_LibraryDisconnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref languageChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeRegionChange(_WMPOCXEvents_FolderScanStateChangeEventHandler handler)
    {
        _WMPOCXEvents_FolderScanStateChangeEventHandler current = regionChange;
        _WMPOCXEvents_FolderScanStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_FolderScanStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref regionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeRegionChange(_WMPOCXEvents_FolderScanStateChangeEventHandler handler)
    {
        _WMPOCXEvents_FolderScanStateChangeEventHandler current = regionChange;
        _WMPOCXEvents_FolderScanStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_FolderScanStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref regionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeUserChange(_WMPOCXEvents_StringCollectionChangeEventHandler handler)
    {
        _WMPOCXEvents_StringCollectionChangeEventHandler current = userChange;
        _WMPOCXEvents_StringCollectionChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_StringCollectionChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref userChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeUserChange(_WMPOCXEvents_StringCollectionChangeEventHandler handler)
    {
        _WMPOCXEvents_StringCollectionChangeEventHandler current = userChange;
        _WMPOCXEvents_StringCollectionChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_StringCollectionChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref userChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeSessionChange(_WMPOCXEvents_MediaCollectionMediaAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler current = sessionChange;
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionMediaAddedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref sessionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeSessionChange(_WMPOCXEvents_MediaCollectionMediaAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler current = sessionChange;
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionMediaAddedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref sessionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void SubscribeProfileChange(_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler current = profileChange;
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref profileChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void UnsubscribeProfileChange(_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler current = profileChange;
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler)Delegate.Remove(previous, handler);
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
    internal void RaiseOpenStateChanged(object sender, _WMPOCXEvents_OpenStateChangeEvent e)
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
    internal void RaisePlayStateChanged(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
    {
        var handler = playStateChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePositionChanged(object sender, _WMPOCXEvents_AudioLanguageChangeEvent e)
    {
        var handler = positionChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseOpened(object sender, EventArgs e)
    {
        var handler = opened;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaError(object sender, _WMPOCXEvents_ScriptCommandEvent e)
    {
        var handler = mediaError;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseBuffering(object sender, EventArgs e)
    {
        var handler = buffering;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDeviceChanged(object sender, _WMPOCXEvents_DisconnectEvent e)
    {
        var handler = deviceChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMarkerHit(object sender, _WMPOCXEvents_BufferingEvent e)
    {
        var handler = markerHit;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseStopped(object sender, EventArgs e)
    {
        var handler = stopped;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseScriptCommand(object sender, _WMPOCXEvents_WarningEvent e)
    {
        var handler = scriptCommand;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDownloadProgress(object sender, _WMPOCXEvents_EndOfStreamEvent e)
    {
        var handler = downloadProgress;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCdromChange(object sender, _WMPOCXEvents_PositionChangeEvent e)
    {
        var handler = cdromChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaChange(object sender, _WMPOCXEvents_MarkerHitEvent e)
    {
        var handler = mediaChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistChange(object sender, _WMPOCXEvents_DurationUnitChangeEvent e)
    {
        var handler = playlistChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCurrentItemChange(object sender, _WMPOCXEvents_CdromMediaChangeEvent e)
    {
        var handler = currentItemChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCurrentPlaylistChange(object sender, _WMPOCXEvents_PlaylistChangeEvent e)
    {
        var handler = currentPlaylistChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaCollectionChange(object sender, _WMPOCXEvents_CurrentPlaylistChangeEvent e)
    {
        var handler = mediaCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMediaCollectionAttributeChange(object sender, _WMPOCXEvents_CurrentPlaylistItemAvailableEvent e)
    {
        var handler = mediaCollectionAttributeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistCollectionChange(object sender, _WMPOCXEvents_MediaChangeEvent e)
    {
        var handler = playlistCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistCollectionAttributeChange(object sender, _WMPOCXEvents_CurrentMediaItemAvailableEvent e)
    {
        var handler = playlistCollectionAttributeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseModeChange(object sender, _WMPOCXEvents_CurrentItemChangeEvent e)
    {
        var handler = modeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseRebuffering(object sender, EventArgs e)
    {
        var handler = rebuffering;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseStreamChange(object sender, _WMPOCXEvents_MediaCollectionAttributeStringAddedEvent e)
    {
        var handler = streamChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseErrorChange(object sender, _WMPOCXEvents_MediaCollectionAttributeStringRemovedEvent e)
    {
        var handler = errorChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseWarningChange(object sender, _WMPOCXEvents_MediaCollectionAttributeStringChangedEvent e)
    {
        var handler = warningChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseReady(object sender, EventArgs e)
    {
        var handler = ready;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseDvdChange(object sender, _WMPOCXEvents_PlaylistCollectionPlaylistAddedEvent e)
    {
        var handler = dvdChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseClosedCaptionChange(object sender, _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEvent e)
    {
        var handler = closedCaptionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseStatusChange(object sender, _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEvent e)
    {
        var handler = statusChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseNewStream(object sender, _WMPOCXEvents_ModeChangeEvent e)
    {
        var handler = newStream;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseNetworkStatusChange(object sender, _WMPOCXEvents_MediaErrorEvent e)
    {
        var handler = networkStatusChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCaptionChange(object sender, _WMPOCXEvents_OpenPlaylistSwitchEvent e)
    {
        var handler = captionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseTimelineChange(object sender, _WMPOCXEvents_DomainChangeEvent e)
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

    internal void RaiseCursorChange(object sender, _WMPOCXEvents_ClickEvent e)
    {
        var handler = cursorChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseViewChange(object sender, _WMPOCXEvents_DoubleClickEvent e)
    {
        var handler = viewChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSelectionChange(object sender, _WMPOCXEvents_KeyDownEvent e)
    {
        var handler = selectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseTrackChange(object sender, _WMPOCXEvents_KeyPressEvent e)
    {
        var handler = trackChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseTitleChange(object sender, _WMPOCXEvents_KeyUpEvent e)
    {
        var handler = titleChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseCaptureChange(object sender, _WMPOCXEvents_MouseDownEvent e)
    {
        var handler = captureChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseAudioChange(object sender, _WMPOCXEvents_MouseMoveEvent e)
    {
        var handler = audioChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseVideoChange(object sender, _WMPOCXEvents_MouseUpEvent e)
    {
        var handler = videoChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseEffectChange(object sender, _WMPOCXEvents_DeviceConnectEvent e)
    {
        var handler = effectChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePlaylistTrackChange(object sender, _WMPOCXEvents_DeviceDisconnectEvent e)
    {
        var handler = playlistTrackChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseBufferChange(object sender, _WMPOCXEvents_DeviceStatusChangeEvent e)
    {
        var handler = bufferChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSeekChange(object sender, _WMPOCXEvents_DeviceSyncStateChangeEvent e)
    {
        var handler = seekChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseRateChange(object sender, _WMPOCXEvents_DeviceSyncErrorEvent e)
    {
        var handler = rateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseVolumeChange(object sender, _WMPOCXEvents_CreatePartnershipCompleteEvent e)
    {
        var handler = volumeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseBalanceChange(object sender, _WMPOCXEvents_DeviceEstimationEvent e)
    {
        var handler = balanceChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseMuteChange(object sender, _WMPOCXEvents_CdromRipStateChangeEvent e)
    {
        var handler = muteChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseScaleChange(object sender, _WMPOCXEvents_CdromRipMediaErrorEvent e)
    {
        var handler = scaleChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSizeChange(object sender, _WMPOCXEvents_CdromBurnStateChangeEvent e)
    {
        var handler = sizeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaisePositionTrackChange(object sender, _WMPOCXEvents_CdromBurnMediaErrorEvent e)
    {
        var handler = positionTrackChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseLayoutChange(object sender, _WMPOCXEvents_CdromBurnErrorEvent e)
    {
        var handler = layoutChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseThemeChange(object sender, _WMPOCXEvents_LibraryConnectEvent e)
    {
        var handler = themeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseLanguageChange(object sender, _WMPOCXEvents_LibraryDisconnectEvent e)
    {
        var handler = languageChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseRegionChange(object sender, _WMPOCXEvents_FolderScanStateChangeEvent e)
    {
        var handler = regionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseUserChange(object sender, _WMPOCXEvents_StringCollectionChangeEvent e)
    {
        var handler = userChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseSessionChange(object sender, _WMPOCXEvents_MediaCollectionMediaAddedEvent e)
    {
        var handler = sessionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    internal void RaiseProfileChange(object sender, _WMPOCXEvents_MediaCollectionMediaRemovedEvent e)
    {
        var handler = profileChange;
        if (handler != null) handler.Invoke(sender, e);
    }
}
