/*
 * Hosts an ActiveX media player control inside a Windows Forms AxHost and gives managed code typed
 * access to it. AxHost calls AttachInterfaces, which stores the control's IWMPPlayer4 interface in
 * player. Every property and method then forwards to player, and throws
 * InvalidActiveXStateException while player is still null. For events, CreateSink builds a
 * multicaster object bound to this host and connects it to the control's _WMPOCXEvents connection
 * point, and DetachSink breaks that connection. Each control event has its own delegate field: the
 * public Subscribe and Unsubscribe methods change it with lock-free compare-exchange loops, and
 * the internal Raise methods read it once and invoke the handlers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// This attribute records the hosted control's class id as metadata. At run time the constructor
/// hands AxHost its own class id string, read from StringResources.gwx, so editing one of the two
/// does not change the other.
/// </summary>
[AxHost.Clsid("{6bf52a52-394a-11d3-b153-00c04f79faa6}")]
[DesignTimeVisible(true)]
public sealed class PlayerHost : AxHost
{
    /// <summary>
    /// Typed interface to the live control. It is null until AttachInterfaces succeeds, and every
    /// public property and method checks it first, throwing InvalidActiveXStateException while it
    /// is null. Nothing in the class sets it back to null, not even close.
    /// </summary>
    private WMPLib.IWMPPlayer4 player;
    /// <summary>
    /// Receiver object that CreateSink builds with a reference to this host and passes to the
    /// control's connection point. Keeping it in a field holds it reachable after CreateSink
    /// returns; no other member reads it.
    /// </summary>
    private AxWindowsMediaPlayerEventMulticaster eventSink;
    /// <summary>
    /// Handle for the connection made in CreateSink, used by DetachSink to disconnect. It stays
    /// null if CreateSink failed before assigning it, and it is not cleared after disconnecting.
    /// </summary>
    private AxHost.ConnectionPointCookie connectionCookie;
    /// <summary>
    /// One field per control event, each holding that event's multicast delegate, or null when
    /// nobody listens. Each field is written only through Interlocked.CompareExchange in its
    /// Subscribe and Unsubscribe methods, and is read once per raise by its Raise method.
    /// </summary>
    private _WMPOCXEvents_OpenStateChangeEventHandler openStateChange;
    private _WMPOCXEvents_PlayStateChangeEventHandler playStateChange;
    private _WMPOCXEvents_AudioLanguageChangeEventHandler audioLanguageChange;
    /// <summary>
    /// Events whose handlers get nothing beyond the sender use the plain EventHandler type. This
    /// applies to statusChange and to the other EventHandler fields, and their Raise methods take
    /// EventArgs.
    /// </summary>
    private EventHandler statusChange;
    private _WMPOCXEvents_ScriptCommandEventHandler scriptCommand;
    private EventHandler newStream;
    private _WMPOCXEvents_DisconnectEventHandler disconnect;
    private _WMPOCXEvents_BufferingEventHandler buffering;
    /// <summary>
    /// Unrelated to the Error property, which reads the control's error object. This field holds
    /// the handlers that RaiseError runs.
    /// </summary>
    private EventHandler error;
    private _WMPOCXEvents_WarningEventHandler warning;
    private _WMPOCXEvents_EndOfStreamEventHandler endOfStream;
    private _WMPOCXEvents_PositionChangeEventHandler positionChange;
    private _WMPOCXEvents_MarkerHitEventHandler markerHit;
    private _WMPOCXEvents_DurationUnitChangeEventHandler durationUnitChange;
    private _WMPOCXEvents_CdromMediaChangeEventHandler cdromMediaChange;
    private _WMPOCXEvents_PlaylistChangeEventHandler playlistChange;
    private _WMPOCXEvents_CurrentPlaylistChangeEventHandler currentPlaylistChange;
    private _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler currentPlaylistItemAvailable;
    private _WMPOCXEvents_MediaChangeEventHandler mediaChange;
    private _WMPOCXEvents_CurrentMediaItemAvailableEventHandler currentMediaItemAvailable;
    private _WMPOCXEvents_CurrentItemChangeEventHandler currentItemChange;
    private EventHandler mediaCollectionChange;
    private _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler mediaCollectionAttributeStringAdded;
    private _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler mediaCollectionAttributeStringRemoved;
    private _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler mediaCollectionAttributeStringChanged;
    private EventHandler playlistCollectionChange;
    private _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler playlistCollectionPlaylistAdded;
    private _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler playlistCollectionPlaylistRemoved;
    private _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler playlistCollectionPlaylistSetAsDeleted;
    private _WMPOCXEvents_ModeChangeEventHandler modeChange;
    private _WMPOCXEvents_MediaErrorEventHandler mediaError;
    private _WMPOCXEvents_OpenPlaylistSwitchEventHandler openPlaylistSwitch;
    private _WMPOCXEvents_DomainChangeEventHandler domainChange;
    private EventHandler switchedToPlayerApplication;
    private EventHandler switchedToControl;
    private EventHandler playerDockedStateChange;
    private EventHandler playerReconnect;
    /// <summary>
    /// The input events from click to mouseUp have their own delegate fields, separate from the
    /// Click, KeyDown and Mouse events that AxHost inherits from Control. Subscribing here adds to
    /// these fields only and does not hook the inherited events.
    /// </summary>
    private _WMPOCXEvents_ClickEventHandler click;
    private _WMPOCXEvents_DoubleClickEventHandler doubleClick;
    private _WMPOCXEvents_KeyDownEventHandler keyDown;
    private _WMPOCXEvents_KeyPressEventHandler keyPress;
    private _WMPOCXEvents_KeyUpEventHandler keyUp;
    private _WMPOCXEvents_MouseDownEventHandler mouseDown;
    private _WMPOCXEvents_MouseMoveEventHandler mouseMove;
    private _WMPOCXEvents_MouseUpEventHandler mouseUp;
    /// <summary>
    /// The device, CD, library and collection events below use the same scheme. Each field is
    /// paired with one Subscribe, one Unsubscribe and one Raise method named after it.
    /// </summary>
    private _WMPOCXEvents_DeviceConnectEventHandler deviceConnect;
    private _WMPOCXEvents_DeviceDisconnectEventHandler deviceDisconnect;
    private _WMPOCXEvents_DeviceStatusChangeEventHandler deviceStatusChange;
    private _WMPOCXEvents_DeviceSyncStateChangeEventHandler deviceSyncStateChange;
    private _WMPOCXEvents_DeviceSyncErrorEventHandler deviceSyncError;
    private _WMPOCXEvents_CreatePartnershipCompleteEventHandler createPartnershipComplete;
    private _WMPOCXEvents_DeviceEstimationEventHandler deviceEstimation;
    private _WMPOCXEvents_CdromRipStateChangeEventHandler cdromRipStateChange;
    private _WMPOCXEvents_CdromRipMediaErrorEventHandler cdromRipMediaError;
    private _WMPOCXEvents_CdromBurnStateChangeEventHandler cdromBurnStateChange;
    private _WMPOCXEvents_CdromBurnMediaErrorEventHandler cdromBurnMediaError;
    private _WMPOCXEvents_CdromBurnErrorEventHandler cdromBurnError;
    private _WMPOCXEvents_LibraryConnectEventHandler libraryConnect;
    private _WMPOCXEvents_LibraryDisconnectEventHandler libraryDisconnect;
    private _WMPOCXEvents_FolderScanStateChangeEventHandler folderScanStateChange;
    private _WMPOCXEvents_StringCollectionChangeEventHandler stringCollectionChange;
    private _WMPOCXEvents_MediaCollectionMediaAddedEventHandler mediaCollectionMediaAdded;
    private _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler mediaCollectionMediaRemoved;

    /// <summary>
    /// Passes the string from StringResources.gwx to AxHost's string constructor, which takes the
    /// class id of the control to create. The body is empty because AxHost sets up the control
    /// instance, the player interface and the event sink later, through its own calls to
    /// AttachInterfaces and CreateSink.
    /// </summary>
    public PlayerHost() : base(StringResources.gwx(1031703595))
    {
    }

    /// <summary>
    /// DispId ties this member to a COM dispatch id on the control. The Hidden setting keeps the
    /// designer from writing the value into generated initialization code, so a URL has to be
    /// assigned by code that runs once the control exists, because the getter and setter throw
    /// while player is null.
    /// </summary>
    [DispId(1)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string URL
    {
        get
        {
            // Until AttachInterfaces has stored the interface there is nothing to forward to. The
            // exception gets a name from StringResources.gwx and marks the access as a property
            // read.
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703556), AxHost.ActiveXInvokeKind.PropertyGet);
            // Every read goes to the control. This class keeps no copy of the URL, so the value is
            // whatever the control holds at that moment.
            return player.URL;
        }
        set
        {
            // The setter passes the same StringResources.gwx key as the getter; only the invoke
            // kind, PropertySet, tells the two cases apart.
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703556), AxHost.ActiveXInvokeKind.PropertySet);
            // The value is forwarded as is, null and empty strings included. Any exception from
            // the COM call reaches the caller, because nothing here catches it.
            player.URL = value;
        }
    }

    /// <summary>
    /// Read-only, so the state changes only inside the control. Callers either poll this property
    /// or register with SubscribeOpenStateChange, whose handlers RaiseOpenStateChange runs.
    /// </summary>
    [DispId(2)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WMPLib.WMPOpenState openState
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703806), AxHost.ActiveXInvokeKind.PropertyGet);
            // Returns the WMPLib enum value directly, without mapping it to any managed type.
            return player.openState;
        }
    }

    /// <summary>
    /// The DispId here is 10, while the member declared just before it has 2. The ids follow the
    /// control's dispatch interface, not declaration order, so reordering members must leave each
    /// id with its own member.
    /// </summary>
    [DispId(10)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WMPLib.WMPPlayState playState
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703790), AxHost.ActiveXInvokeKind.PropertyGet);
            // Read fresh on each call. A handler run by RaisePlayStateChange can read this
            // property to see the state the control now reports.
            return player.playState;
        }
    }

    /// <summary>
    /// Browsable(false) keeps this interface-valued member out of the Properties window. Every
    /// interface-typed member in the class has this setting, while the string, bool and enum
    /// members stay visible.
    /// </summary>
    [DispId(4)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPControls Ctlcontrols
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703774), AxHost.ActiveXInvokeKind.PropertyGet);
            // Hands out the control's own controls object. Calls made on that object go straight
            // to the control and bypass this class, including its null check.
            return player.Ctlcontrols;
        }
    }

    /// <summary>
    /// Like Ctlcontrols, each read is a new call to the control. Changes made through the returned
    /// object act on the control directly, not through this class.
    /// </summary>
    [DispId(5)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPSettings settings
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703744), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.settings;
        }
    }

    /// <summary>
    /// The only interface-valued property besides currentPlaylist that also has a setter. Both
    /// accessors use one exception key and differ only in the invoke kind.
    /// </summary>
    [DispId(6)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPMedia currentMedia
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703729), AxHost.ActiveXInvokeKind.PropertyGet);
            // Returns whatever the control holds, which may be null. The value is not wrapped or
            // copied here.
            return player.currentMedia;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703729), AxHost.ActiveXInvokeKind.PropertySet);
            // newMedia returns the same IWMPMedia type that this setter accepts, so its result can
            // be assigned here directly.
            player.currentMedia = value;
        }
    }

    /// <summary>
    /// Read-only on this host: there is no setter, but the returned collection can be changed
    /// through its own interface, which this class does not track.
    /// </summary>
    [DispId(8)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPMediaCollection mediaCollection
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703714), AxHost.ActiveXInvokeKind.PropertyGet);
            // Each call goes to the control; this class keeps no reference to the collection
            // between reads.
            return player.mediaCollection;
        }
    }

    /// <summary>
    /// Same shape as mediaCollection: a null check, then one forwarding call, with its own
    /// exception key.
    /// </summary>
    [DispId(9)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPPlaylistCollection playlistCollection
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703688), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.playlistCollection;
        }
    }

    /// <summary>
    /// Returned as the control reports it. This class neither parses nor caches the text.
    /// </summary>
    [DispId(11)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string versionInfo
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703411), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.versionInfo;
        }
    }

    /// <summary>
    /// Hidden from the property grid like every interface-valued member. Each read goes to the
    /// control again.
    /// </summary>
    [DispId(7)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPNetwork network
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703397), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.network;
        }
    }

    /// <summary>
    /// Has a setter, unlike most interface-valued members here. newPlaylist returns the same
    /// IWMPPlaylist type, so a playlist built with it can be assigned directly.
    /// </summary>
    [DispId(13)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPPlaylist currentPlaylist
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703379), AxHost.ActiveXInvokeKind.PropertyGet);
            // May return null if the control holds no playlist; no default is substituted here.
            return player.currentPlaylist;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703379), AxHost.ActiveXInvokeKind.PropertySet);
            // Passes the reference straight through. Any checking of the playlist happens in the
            // control, and its exceptions are not caught here.
            player.currentPlaylist = value;
        }
    }

    /// <summary>
    /// Read-only forwarder with the usual null check, hidden from the property grid.
    /// </summary>
    [DispId(14)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPCdromCollection cdromCollection
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703353), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.cdromCollection;
        }
    }

    /// <summary>
    /// Each read is a new call to the control, so two reads can return different wrapper objects.
    /// </summary>
    [DispId(15)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPClosedCaption closedCaption
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703343), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.closedCaption;
        }
    }

    /// <summary>
    /// Read on each call. No change notification for this value is wired up in this class.
    /// </summary>
    [DispId(16)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool isOnline
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703315), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.isOnline;
        }
    }

    /// <summary>
    /// Not related to the error field or SubscribeError. This property returns the control's error
    /// interface, while SubscribeError registers handlers that RaiseError runs with EventArgs only.
    /// </summary>
    [DispId(17)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPError Error
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703296), AxHost.ActiveXInvokeKind.PropertyGet);
            // Nothing here translates the returned object into a managed exception; callers
            // inspect it through its own interface.
            return player.Error;
        }
    }

    /// <summary>
    /// Text reported by the control. RaiseStatusChange passes only EventArgs, so a handler that
    /// needs the new text reads this property.
    /// </summary>
    [DispId(18)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string status
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703548), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.status;
        }
    }

    /// <summary>
    /// The DispId is 40, far from the ids of its neighbours. As with playState, the number belongs
    /// to this member and does not follow any sequence in the file.
    /// </summary>
    [DispId(40)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPDvd dvd
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703531), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.dvd;
        }
    }

    /// <summary>
    /// A separate member from Control.Enabled, which AxHost inherits. C# names are case-sensitive,
    /// so setting this forwards to the control's own property and leaves the inherited Enabled
    /// unchanged.
    /// </summary>
    [DispId(19)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool enabled
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703525), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.enabled;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703525), AxHost.ActiveXInvokeKind.PropertySet);
            // Exceptions from the COM setter pass straight to the caller, unlike the errors that
            // CreateSink and AttachInterfaces swallow.
            player.enabled = value;
        }
    }

    /// <summary>
    /// Read and written on the control every time; this class keeps no record of whether full
    /// screen is on.
    /// </summary>
    [DispId(21)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool fullScreen
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703508), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.fullScreen;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703508), AxHost.ActiveXInvokeKind.PropertySet);
            // No check is made here first. Whether the change is accepted is up to the control,
            // and any exception it raises reaches the caller.
            player.fullScreen = value;
        }
    }

    /// <summary>
    /// Visible in the property grid but never serialized by the designer, because of the Hidden
    /// setting.
    /// </summary>
    [DispId(22)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool enableContextMenu
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703495), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.enableContextMenu;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703495), AxHost.ActiveXInvokeKind.PropertySet);
            player.enableContextMenu = value;
        }
    }

    /// <summary>
    /// A free-form string. The wrapper keeps no list of allowed values and passes null or unknown
    /// text to the control unchanged.
    /// </summary>
    [DispId(23)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string uiMode
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703471), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.uiMode;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703471), AxHost.ActiveXInvokeKind.PropertySet);
            // Getter and setter share one exception key, as every paired property here does.
            player.uiMode = value;
        }
    }

    /// <summary>
    /// Plain bool forwarder; the getter and setter both require player to be set.
    /// </summary>
    [DispId(24)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool stretchToFit
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703450), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.stretchToFit;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703450), AxHost.ActiveXInvokeKind.PropertySet);
            player.stretchToFit = value;
        }
    }

    /// <summary>
    /// Like stretchToFit, this stores nothing locally; the value lives only in the control.
    /// </summary>
    [DispId(25)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool windowlessVideo
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703439), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.windowlessVideo;
        }
        set
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703439), AxHost.ActiveXInvokeKind.PropertySet);
            player.windowlessVideo = value;
        }
    }

    /// <summary>
    /// Read-only flag forwarded from the control on each read.
    /// </summary>
    [DispId(26)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool isRemote
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703157), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.isRemote;
        }
    }

    /// <summary>
    /// The last property. Like the other interface-valued members, it is hidden from the property
    /// grid and fetched from the control again on every read.
    /// </summary>
    [DispId(27)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WMPLib.IWMPPlayerApplication playerApplication
    {
        get
        {
            if (player == null)
                throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703138), AxHost.ActiveXInvokeKind.PropertyGet);
            return player.playerApplication;
        }
    }

    /// <summary>
    /// Adds handler to openStateChange without taking a lock. The loop builds a new combined
    /// delegate from the value it last saw and publishes it only if the field still holds that
    /// value; otherwise it retries with the newer value. Adding the same handler twice makes it run
    /// twice per raise. A null handler leaves the list unchanged, because Delegate.Combine with a
    /// null operand returns the other operand.
    /// </summary>
    public void SubscribeOpenStateChange(_WMPOCXEvents_OpenStateChangeEventHandler handler)
    {
        // First read of the field. Later passes take their snapshot from CompareExchange's return
        // value instead, so a stale first read costs at most one extra pass.
        _WMPOCXEvents_OpenStateChangeEventHandler current = openStateChange;
        _WMPOCXEvents_OpenStateChangeEventHandler previous;
        // The loop ends when CompareExchange returns the same reference that was compared against,
        // which means the write took place.
        do
        {
            previous = current;
            // Delegates are immutable, so Combine returns a new list and previous stays intact;
            // with previous null, the result is just handler. Example: previous holds A and
            // handler is B, so combined holds A then B, and raises run A before B.
            var combined = (_WMPOCXEvents_OpenStateChangeEventHandler)Delegate.Combine(previous, handler);
            // CompareExchange writes combined only if openStateChange still equals previous, and
            // it returns what the field held. Example: this thread saw A, but another thread
            // stored A+C first; the call returns A+C, the loop runs again and combines A+C with B,
            // so C is kept.
            current = Interlocked.CompareExchange(ref openStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes a handler with the same lock-free retry loop as SubscribeOpenStateChange.
    /// </summary>
    public void UnsubscribeOpenStateChange(_WMPOCXEvents_OpenStateChangeEventHandler handler)
    {
        // A Subscribe call on another thread between this read and the exchange forces a retry
        // rather than being overwritten.
        _WMPOCXEvents_OpenStateChangeEventHandler current = openStateChange;
        _WMPOCXEvents_OpenStateChangeEventHandler previous;
        do
        {
            previous = current;
            // Delegate.Remove drops only the last occurrence of handler: A, B, A minus A leaves A,
            // B. If handler is absent or null, the same list comes back and the exchange succeeds
            // at once. Removing the only entry yields null, which RaiseOpenStateChange treats as
            // having no listeners.
            var remaining = (_WMPOCXEvents_OpenStateChangeEventHandler)Delegate.Remove(previous, handler);
            // Writing back a list identical to previous, when nothing was removed, still counts as
            // success and ends the loop.
            current = Interlocked.CompareExchange(ref openStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// This and every other Subscribe and Unsubscribe pair below follow the retry loop in
    /// SubscribeOpenStateChange and UnsubscribeOpenStateChange. Only the field and the delegate
    /// type differ, so any change to the pattern has to be made in all of them.
    /// </summary>
    public void SubscribePlayStateChange(_WMPOCXEvents_PlayStateChangeEventHandler handler)
    {
        // The handlers stored here are the ones RaisePlayStateChange reads and runs, in the order
        // they were added.
        _WMPOCXEvents_PlayStateChangeEventHandler current = playStateChange;
        _WMPOCXEvents_PlayStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlayStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Undoes one SubscribePlayStateChange call. If the same handler was added twice, one copy
    /// remains and still runs once per raise.
    /// </summary>
    public void UnsubscribePlayStateChange(_WMPOCXEvents_PlayStateChangeEventHandler handler)
    {
        _WMPOCXEvents_PlayStateChangeEventHandler current = playStateChange;
        _WMPOCXEvents_PlayStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlayStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Fills audioLanguageChange, which only RaiseAudioLanguageChange reads.
    /// </summary>
    public void SubscribeAudioLanguageChange(_WMPOCXEvents_AudioLanguageChangeEventHandler handler)
    {
        _WMPOCXEvents_AudioLanguageChangeEventHandler current = audioLanguageChange;
        _WMPOCXEvents_AudioLanguageChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_AudioLanguageChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref audioLanguageChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// A handler removed here while RaiseAudioLanguageChange is already running still gets that
    /// call, because the raise works on the list it read before the removal.
    /// </summary>
    public void UnsubscribeAudioLanguageChange(_WMPOCXEvents_AudioLanguageChangeEventHandler handler)
    {
        _WMPOCXEvents_AudioLanguageChangeEventHandler current = audioLanguageChange;
        _WMPOCXEvents_AudioLanguageChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_AudioLanguageChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref audioLanguageChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler-typed, so handlers get plain EventArgs from RaiseStatusChange and read the
    /// status property themselves.
    /// </summary>
    public void SubscribeStatusChange(EventHandler handler)
    {
        EventHandler current = statusChange;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref statusChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Unsubscribing a handler that was never added takes one pass: Delegate.Remove returns the
    /// same list, the exchange succeeds and the loop ends.
    /// </summary>
    public void UnsubscribeStatusChange(EventHandler handler)
    {
        EventHandler current = statusChange;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref statusChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Feeds RaiseScriptCommand. A handler added while that raise is running is first called on the
    /// next raise, because the running raise holds the earlier list.
    /// </summary>
    public void SubscribeScriptCommand(_WMPOCXEvents_ScriptCommandEventHandler handler)
    {
        _WMPOCXEvents_ScriptCommandEventHandler current = scriptCommand;
        _WMPOCXEvents_ScriptCommandEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_ScriptCommandEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref scriptCommand, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Matching uses delegate equality, meaning the same target object and the same method. A new
    /// lambda that captures variables, built again just to unsubscribe, does not match, and nothing
    /// is removed.
    /// </summary>
    public void UnsubscribeScriptCommand(_WMPOCXEvents_ScriptCommandEventHandler handler)
    {
        _WMPOCXEvents_ScriptCommandEventHandler current = scriptCommand;
        _WMPOCXEvents_ScriptCommandEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_ScriptCommandEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref scriptCommand, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Another EventHandler list. RaiseNewStream passes it EventArgs and no further data.
    /// </summary>
    public void SubscribeNewStream(EventHandler handler)
    {
        EventHandler current = newStream;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref newStream, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removing the last remaining handler sets newStream to null, and RaiseNewStream then skips
    /// the call.
    /// </summary>
    public void UnsubscribeNewStream(EventHandler handler)
    {
        EventHandler current = newStream;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref newStream, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Registers with disconnect, the list that RaiseDisconnect runs.
    /// </summary>
    public void SubscribeDisconnect(_WMPOCXEvents_DisconnectEventHandler handler)
    {
        _WMPOCXEvents_DisconnectEventHandler current = disconnect;
        _WMPOCXEvents_DisconnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DisconnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref disconnect, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Contention from another thread only costs extra passes, each building a fresh list from the
    /// value CompareExchange returned.
    /// </summary>
    public void UnsubscribeDisconnect(_WMPOCXEvents_DisconnectEventHandler handler)
    {
        _WMPOCXEvents_DisconnectEventHandler current = disconnect;
        _WMPOCXEvents_DisconnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DisconnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref disconnect, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Handlers added here get the same event object that RaiseBuffering receives, passed on
    /// unchanged.
    /// </summary>
    public void SubscribeBuffering(_WMPOCXEvents_BufferingEventHandler handler)
    {
        _WMPOCXEvents_BufferingEventHandler current = buffering;
        _WMPOCXEvents_BufferingEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_BufferingEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref buffering, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// If handler sits in the middle of the list, the others keep their order: A, B, C minus B
    /// leaves A, C.
    /// </summary>
    public void UnsubscribeBuffering(_WMPOCXEvents_BufferingEventHandler handler)
    {
        _WMPOCXEvents_BufferingEventHandler current = buffering;
        _WMPOCXEvents_BufferingEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_BufferingEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref buffering, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// These handlers are unrelated to the Error property. RaiseError passes them EventArgs only,
    /// so a handler that wants the control's error object reads Error.
    /// </summary>
    public void SubscribeError(EventHandler handler)
    {
        EventHandler current = error;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref error, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Remove is type-safe here because both the field and handler are EventHandler; the cast back
    /// from Delegate cannot fail.
    /// </summary>
    public void UnsubscribeError(EventHandler handler)
    {
        EventHandler current = error;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref error, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Adds to warning, the list that RaiseWarning runs.
    /// </summary>
    public void SubscribeWarning(_WMPOCXEvents_WarningEventHandler handler)
    {
        _WMPOCXEvents_WarningEventHandler current = warning;
        _WMPOCXEvents_WarningEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_WarningEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref warning, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes one copy of handler from warning. The retry loop repeats only if another thread
    /// changed the field during the pass.
    /// </summary>
    public void UnsubscribeWarning(_WMPOCXEvents_WarningEventHandler handler)
    {
        _WMPOCXEvents_WarningEventHandler current = warning;
        _WMPOCXEvents_WarningEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_WarningEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref warning, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// endOfStream handlers, run by RaiseEndOfStream in the order added.
    /// </summary>
    public void SubscribeEndOfStream(_WMPOCXEvents_EndOfStreamEventHandler handler)
    {
        _WMPOCXEvents_EndOfStreamEventHandler current = endOfStream;
        _WMPOCXEvents_EndOfStreamEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_EndOfStreamEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref endOfStream, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// After this returns, later calls to RaiseEndOfStream no longer reach handler. A raise that
    /// already read the list may still call it once.
    /// </summary>
    public void UnsubscribeEndOfStream(_WMPOCXEvents_EndOfStreamEventHandler handler)
    {
        _WMPOCXEvents_EndOfStreamEventHandler current = endOfStream;
        _WMPOCXEvents_EndOfStreamEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_EndOfStreamEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref endOfStream, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// positionChange handlers, run by RaisePositionChange.
    /// </summary>
    public void SubscribePositionChange(_WMPOCXEvents_PositionChangeEventHandler handler)
    {
        _WMPOCXEvents_PositionChangeEventHandler current = positionChange;
        _WMPOCXEvents_PositionChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PositionChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref positionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Same removal loop as the others; only the field and the delegate type differ.
    /// </summary>
    public void UnsubscribePositionChange(_WMPOCXEvents_PositionChangeEventHandler handler)
    {
        _WMPOCXEvents_PositionChangeEventHandler current = positionChange;
        _WMPOCXEvents_PositionChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PositionChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref positionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// markerHit handlers, run by RaiseMarkerHit.
    /// </summary>
    public void SubscribeMarkerHit(_WMPOCXEvents_MarkerHitEventHandler handler)
    {
        _WMPOCXEvents_MarkerHitEventHandler current = markerHit;
        _WMPOCXEvents_MarkerHitEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MarkerHitEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref markerHit, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// A null handler is a no-op: Delegate.Remove returns the existing list unchanged.
    /// </summary>
    public void UnsubscribeMarkerHit(_WMPOCXEvents_MarkerHitEventHandler handler)
    {
        _WMPOCXEvents_MarkerHitEventHandler current = markerHit;
        _WMPOCXEvents_MarkerHitEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MarkerHitEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref markerHit, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// durationUnitChange handlers, run by RaiseDurationUnitChange.
    /// </summary>
    public void SubscribeDurationUnitChange(_WMPOCXEvents_DurationUnitChangeEventHandler handler)
    {
        _WMPOCXEvents_DurationUnitChangeEventHandler current = durationUnitChange;
        _WMPOCXEvents_DurationUnitChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DurationUnitChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref durationUnitChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removing the only handler leaves durationUnitChange null, not an empty delegate.
    /// </summary>
    public void UnsubscribeDurationUnitChange(_WMPOCXEvents_DurationUnitChangeEventHandler handler)
    {
        _WMPOCXEvents_DurationUnitChangeEventHandler current = durationUnitChange;
        _WMPOCXEvents_DurationUnitChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DurationUnitChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref durationUnitChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// cdromMediaChange handlers, run by RaiseCdromMediaChange.
    /// </summary>
    public void SubscribeCdromMediaChange(_WMPOCXEvents_CdromMediaChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromMediaChangeEventHandler current = cdromMediaChange;
        _WMPOCXEvents_CdromMediaChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromMediaChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromMediaChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes the last matching copy; earlier duplicates of the same handler stay in place.
    /// </summary>
    public void UnsubscribeCdromMediaChange(_WMPOCXEvents_CdromMediaChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromMediaChangeEventHandler current = cdromMediaChange;
        _WMPOCXEvents_CdromMediaChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromMediaChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromMediaChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// playlistChange handlers, run by RaisePlaylistChange.
    /// </summary>
    public void SubscribePlaylistChange(_WMPOCXEvents_PlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_PlaylistChangeEventHandler current = playlistChange;
        _WMPOCXEvents_PlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// If handler is itself a multicast delegate, Remove takes out its whole invocation list only
    /// where that list appears as a contiguous run; otherwise nothing changes.
    /// </summary>
    public void UnsubscribePlaylistChange(_WMPOCXEvents_PlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_PlaylistChangeEventHandler current = playlistChange;
        _WMPOCXEvents_PlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// currentPlaylistChange handlers, run by RaiseCurrentPlaylistChange.
    /// </summary>
    public void SubscribeCurrentPlaylistChange(_WMPOCXEvents_CurrentPlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler current = currentPlaylistChange;
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentPlaylistChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Matches by target and method, like every Unsubscribe here.
    /// </summary>
    public void UnsubscribeCurrentPlaylistChange(_WMPOCXEvents_CurrentPlaylistChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler current = currentPlaylistChange;
        _WMPOCXEvents_CurrentPlaylistChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentPlaylistChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// currentPlaylistItemAvailable handlers, run by RaiseCurrentPlaylistItemAvailable.
    /// </summary>
    public void SubscribeCurrentPlaylistItemAvailable(_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler current = currentPlaylistItemAvailable;
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistItemAvailable, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Each pass that loses the race throws away the list it built and starts again from the
    /// returned value.
    /// </summary>
    public void UnsubscribeCurrentPlaylistItemAvailable(_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler current = currentPlaylistItemAvailable;
        _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentPlaylistItemAvailable, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaChange handlers, run by RaiseMediaChange.
    /// </summary>
    public void SubscribeMediaChange(_WMPOCXEvents_MediaChangeEventHandler handler)
    {
        _WMPOCXEvents_MediaChangeEventHandler current = mediaChange;
        _WMPOCXEvents_MediaChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// A removal and a subscription racing on this field both take effect, in whichever order their
    /// exchanges succeed.
    /// </summary>
    public void UnsubscribeMediaChange(_WMPOCXEvents_MediaChangeEventHandler handler)
    {
        _WMPOCXEvents_MediaChangeEventHandler current = mediaChange;
        _WMPOCXEvents_MediaChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// currentMediaItemAvailable handlers, run by RaiseCurrentMediaItemAvailable.
    /// </summary>
    public void SubscribeCurrentMediaItemAvailable(_WMPOCXEvents_CurrentMediaItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler current = currentMediaItemAvailable;
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentMediaItemAvailableEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentMediaItemAvailable, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removing a handler that is not present leaves the field as it was.
    /// </summary>
    public void UnsubscribeCurrentMediaItemAvailable(_WMPOCXEvents_CurrentMediaItemAvailableEventHandler handler)
    {
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler current = currentMediaItemAvailable;
        _WMPOCXEvents_CurrentMediaItemAvailableEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentMediaItemAvailableEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentMediaItemAvailable, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// currentItemChange handlers, run by RaiseCurrentItemChange.
    /// </summary>
    public void SubscribeCurrentItemChange(_WMPOCXEvents_CurrentItemChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentItemChangeEventHandler current = currentItemChange;
        _WMPOCXEvents_CurrentItemChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CurrentItemChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentItemChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Mirrors SubscribeCurrentItemChange with Delegate.Remove in place of Combine.
    /// </summary>
    public void UnsubscribeCurrentItemChange(_WMPOCXEvents_CurrentItemChangeEventHandler handler)
    {
        _WMPOCXEvents_CurrentItemChangeEventHandler current = currentItemChange;
        _WMPOCXEvents_CurrentItemChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CurrentItemChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentItemChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler list with no event data; RaiseMediaCollectionChange passes EventArgs.
    /// </summary>
    public void SubscribeMediaCollectionChange(EventHandler handler)
    {
        EventHandler current = mediaCollectionChange;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Once the list is empty the field is null, and RaiseMediaCollectionChange does nothing.
    /// </summary>
    public void UnsubscribeMediaCollectionChange(EventHandler handler)
    {
        EventHandler current = mediaCollectionChange;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaCollectionAttributeStringAdded handlers, run by
    /// RaiseMediaCollectionAttributeStringAdded.
    /// </summary>
    public void SubscribeMediaCollectionAttributeStringAdded(_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler current = mediaCollectionAttributeStringAdded;
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeStringAdded, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// The three attribute-string lists (added, removed, changed) are independent fields, so
    /// removing a handler from one leaves the others untouched.
    /// </summary>
    public void UnsubscribeMediaCollectionAttributeStringAdded(_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler current = mediaCollectionAttributeStringAdded;
        _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeStringAdded, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaCollectionAttributeStringRemoved handlers, run by
    /// RaiseMediaCollectionAttributeStringRemoved.
    /// </summary>
    public void SubscribeMediaCollectionAttributeStringRemoved(_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler current = mediaCollectionAttributeStringRemoved;
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeStringRemoved, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes one copy; call once per earlier Subscribe to remove a handler completely.
    /// </summary>
    public void UnsubscribeMediaCollectionAttributeStringRemoved(_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler current = mediaCollectionAttributeStringRemoved;
        _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeStringRemoved, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaCollectionAttributeStringChanged handlers, run by
    /// RaiseMediaCollectionAttributeStringChanged.
    /// </summary>
    public void SubscribeMediaCollectionAttributeStringChanged(_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler current = mediaCollectionAttributeStringChanged;
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeStringChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Lock-free removal, as in the other Unsubscribe methods.
    /// </summary>
    public void UnsubscribeMediaCollectionAttributeStringChanged(_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler current = mediaCollectionAttributeStringChanged;
        _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionAttributeStringChanged, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler list, run by RaisePlaylistCollectionChange with EventArgs only.
    /// </summary>
    public void SubscribePlaylistCollectionChange(EventHandler handler)
    {
        EventHandler current = playlistCollectionChange;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Clears to null when the last handler goes.
    /// </summary>
    public void UnsubscribePlaylistCollectionChange(EventHandler handler)
    {
        EventHandler current = playlistCollectionChange;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// playlistCollectionPlaylistAdded handlers, run by RaisePlaylistCollectionPlaylistAdded.
    /// </summary>
    public void SubscribePlaylistCollectionPlaylistAdded(_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler current = playlistCollectionPlaylistAdded;
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionPlaylistAdded, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Does not affect the Removed or SetAsDeleted playlist lists, which are separate fields.
    /// </summary>
    public void UnsubscribePlaylistCollectionPlaylistAdded(_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler current = playlistCollectionPlaylistAdded;
        _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionPlaylistAdded, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// playlistCollectionPlaylistRemoved handlers, run by RaisePlaylistCollectionPlaylistRemoved.
    /// </summary>
    public void SubscribePlaylistCollectionPlaylistRemoved(_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler current = playlistCollectionPlaylistRemoved;
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionPlaylistRemoved, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Same single-copy removal as elsewhere.
    /// </summary>
    public void UnsubscribePlaylistCollectionPlaylistRemoved(_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler current = playlistCollectionPlaylistRemoved;
        _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionPlaylistRemoved, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// playlistCollectionPlaylistSetAsDeleted handlers, run by
    /// RaisePlaylistCollectionPlaylistSetAsDeleted.
    /// </summary>
    public void SubscribePlaylistCollectionPlaylistSetAsDeleted(_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler current = playlistCollectionPlaylistSetAsDeleted;
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionPlaylistSetAsDeleted, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes handler if present; otherwise one pass and no change.
    /// </summary>
    public void UnsubscribePlaylistCollectionPlaylistSetAsDeleted(_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler handler)
    {
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler current = playlistCollectionPlaylistSetAsDeleted;
        _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playlistCollectionPlaylistSetAsDeleted, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// modeChange handlers, run by RaiseModeChange.
    /// </summary>
    public void SubscribeModeChange(_WMPOCXEvents_ModeChangeEventHandler handler)
    {
        _WMPOCXEvents_ModeChangeEventHandler current = modeChange;
        _WMPOCXEvents_ModeChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_ModeChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref modeChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Retries only under concurrent change to modeChange.
    /// </summary>
    public void UnsubscribeModeChange(_WMPOCXEvents_ModeChangeEventHandler handler)
    {
        _WMPOCXEvents_ModeChangeEventHandler current = modeChange;
        _WMPOCXEvents_ModeChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_ModeChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref modeChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaError handlers, run by RaiseMediaError. This list is separate from error and from the
    /// Error property.
    /// </summary>
    public void SubscribeMediaError(_WMPOCXEvents_MediaErrorEventHandler handler)
    {
        _WMPOCXEvents_MediaErrorEventHandler current = mediaError;
        _WMPOCXEvents_MediaErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removing from mediaError has no effect on the error list or on SubscribeError registrations.
    /// </summary>
    public void UnsubscribeMediaError(_WMPOCXEvents_MediaErrorEventHandler handler)
    {
        _WMPOCXEvents_MediaErrorEventHandler current = mediaError;
        _WMPOCXEvents_MediaErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaError, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// openPlaylistSwitch handlers, run by RaiseOpenPlaylistSwitch.
    /// </summary>
    public void SubscribeOpenPlaylistSwitch(_WMPOCXEvents_OpenPlaylistSwitchEventHandler handler)
    {
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler current = openPlaylistSwitch;
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_OpenPlaylistSwitchEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref openPlaylistSwitch, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Single-copy removal from openPlaylistSwitch.
    /// </summary>
    public void UnsubscribeOpenPlaylistSwitch(_WMPOCXEvents_OpenPlaylistSwitchEventHandler handler)
    {
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler current = openPlaylistSwitch;
        _WMPOCXEvents_OpenPlaylistSwitchEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_OpenPlaylistSwitchEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref openPlaylistSwitch, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// domainChange handlers, run by RaiseDomainChange.
    /// </summary>
    public void SubscribeDomainChange(_WMPOCXEvents_DomainChangeEventHandler handler)
    {
        _WMPOCXEvents_DomainChangeEventHandler current = domainChange;
        _WMPOCXEvents_DomainChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DomainChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref domainChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from domainChange, same loop.
    /// </summary>
    public void UnsubscribeDomainChange(_WMPOCXEvents_DomainChangeEventHandler handler)
    {
        _WMPOCXEvents_DomainChangeEventHandler current = domainChange;
        _WMPOCXEvents_DomainChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DomainChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref domainChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler list, run by RaiseSwitchedToPlayerApplication with EventArgs.
    /// </summary>
    public void SubscribeSwitchedToPlayerApplication(EventHandler handler)
    {
        EventHandler current = switchedToPlayerApplication;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref switchedToPlayerApplication, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Separate from switchedToControl; each direction has its own list.
    /// </summary>
    public void UnsubscribeSwitchedToPlayerApplication(EventHandler handler)
    {
        EventHandler current = switchedToPlayerApplication;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref switchedToPlayerApplication, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler list, run by RaiseSwitchedToControl.
    /// </summary>
    public void SubscribeSwitchedToControl(EventHandler handler)
    {
        EventHandler current = switchedToControl;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref switchedToControl, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes one copy from switchedToControl.
    /// </summary>
    public void UnsubscribeSwitchedToControl(EventHandler handler)
    {
        EventHandler current = switchedToControl;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref switchedToControl, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler list, run by RaisePlayerDockedStateChange.
    /// </summary>
    public void SubscribePlayerDockedStateChange(EventHandler handler)
    {
        EventHandler current = playerDockedStateChange;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playerDockedStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// The field becomes null after the last removal.
    /// </summary>
    public void UnsubscribePlayerDockedStateChange(EventHandler handler)
    {
        EventHandler current = playerDockedStateChange;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playerDockedStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// EventHandler list, run by RaisePlayerReconnect.
    /// </summary>
    public void SubscribePlayerReconnect(EventHandler handler)
    {
        EventHandler current = playerReconnect;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref playerReconnect, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from playerReconnect.
    /// </summary>
    public void UnsubscribePlayerReconnect(EventHandler handler)
    {
        EventHandler current = playerReconnect;
        EventHandler previous;
        do
        {
            previous = current;
            var remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref playerReconnect, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Adds to click, which only RaiseClick reads. The Click event inherited from Control is a
    /// different member and is not affected.
    /// </summary>
    public void SubscribeClick(_WMPOCXEvents_ClickEventHandler handler)
    {
        _WMPOCXEvents_ClickEventHandler current = click;
        _WMPOCXEvents_ClickEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_ClickEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref click, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes from click only; handlers on the inherited Click event stay as they are.
    /// </summary>
    public void UnsubscribeClick(_WMPOCXEvents_ClickEventHandler handler)
    {
        _WMPOCXEvents_ClickEventHandler current = click;
        _WMPOCXEvents_ClickEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_ClickEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref click, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// doubleClick handlers, run by RaiseDoubleClick.
    /// </summary>
    public void SubscribeDoubleClick(_WMPOCXEvents_DoubleClickEventHandler handler)
    {
        _WMPOCXEvents_DoubleClickEventHandler current = doubleClick;
        _WMPOCXEvents_DoubleClickEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DoubleClickEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref doubleClick, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from doubleClick.
    /// </summary>
    public void UnsubscribeDoubleClick(_WMPOCXEvents_DoubleClickEventHandler handler)
    {
        _WMPOCXEvents_DoubleClickEventHandler current = doubleClick;
        _WMPOCXEvents_DoubleClickEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DoubleClickEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref doubleClick, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// keyDown handlers, run by RaiseKeyDown. They are separate from Control's KeyDown event.
    /// </summary>
    public void SubscribeKeyDown(_WMPOCXEvents_KeyDownEventHandler handler)
    {
        _WMPOCXEvents_KeyDownEventHandler current = keyDown;
        _WMPOCXEvents_KeyDownEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_KeyDownEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref keyDown, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from keyDown.
    /// </summary>
    public void UnsubscribeKeyDown(_WMPOCXEvents_KeyDownEventHandler handler)
    {
        _WMPOCXEvents_KeyDownEventHandler current = keyDown;
        _WMPOCXEvents_KeyDownEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_KeyDownEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref keyDown, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// keyPress handlers, run by RaiseKeyPress.
    /// </summary>
    public void SubscribeKeyPress(_WMPOCXEvents_KeyPressEventHandler handler)
    {
        _WMPOCXEvents_KeyPressEventHandler current = keyPress;
        _WMPOCXEvents_KeyPressEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_KeyPressEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref keyPress, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from keyPress.
    /// </summary>
    public void UnsubscribeKeyPress(_WMPOCXEvents_KeyPressEventHandler handler)
    {
        _WMPOCXEvents_KeyPressEventHandler current = keyPress;
        _WMPOCXEvents_KeyPressEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_KeyPressEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref keyPress, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// keyUp handlers, run by RaiseKeyUp.
    /// </summary>
    public void SubscribeKeyUp(_WMPOCXEvents_KeyUpEventHandler handler)
    {
        _WMPOCXEvents_KeyUpEventHandler current = keyUp;
        _WMPOCXEvents_KeyUpEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_KeyUpEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref keyUp, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from keyUp.
    /// </summary>
    public void UnsubscribeKeyUp(_WMPOCXEvents_KeyUpEventHandler handler)
    {
        _WMPOCXEvents_KeyUpEventHandler current = keyUp;
        _WMPOCXEvents_KeyUpEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_KeyUpEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref keyUp, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mouseDown handlers, run by RaiseMouseDown. They are separate from Control's MouseDown.
    /// </summary>
    public void SubscribeMouseDown(_WMPOCXEvents_MouseDownEventHandler handler)
    {
        _WMPOCXEvents_MouseDownEventHandler current = mouseDown;
        _WMPOCXEvents_MouseDownEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MouseDownEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mouseDown, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from mouseDown.
    /// </summary>
    public void UnsubscribeMouseDown(_WMPOCXEvents_MouseDownEventHandler handler)
    {
        _WMPOCXEvents_MouseDownEventHandler current = mouseDown;
        _WMPOCXEvents_MouseDownEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MouseDownEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mouseDown, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mouseMove handlers, run by RaiseMouseMove. Every raise invokes the whole list synchronously,
    /// so slow handlers delay the caller each time.
    /// </summary>
    public void SubscribeMouseMove(_WMPOCXEvents_MouseMoveEventHandler handler)
    {
        _WMPOCXEvents_MouseMoveEventHandler current = mouseMove;
        _WMPOCXEvents_MouseMoveEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MouseMoveEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mouseMove, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from mouseMove.
    /// </summary>
    public void UnsubscribeMouseMove(_WMPOCXEvents_MouseMoveEventHandler handler)
    {
        _WMPOCXEvents_MouseMoveEventHandler current = mouseMove;
        _WMPOCXEvents_MouseMoveEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MouseMoveEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mouseMove, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mouseUp handlers, run by RaiseMouseUp.
    /// </summary>
    public void SubscribeMouseUp(_WMPOCXEvents_MouseUpEventHandler handler)
    {
        _WMPOCXEvents_MouseUpEventHandler current = mouseUp;
        _WMPOCXEvents_MouseUpEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MouseUpEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mouseUp, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from mouseUp.
    /// </summary>
    public void UnsubscribeMouseUp(_WMPOCXEvents_MouseUpEventHandler handler)
    {
        _WMPOCXEvents_MouseUpEventHandler current = mouseUp;
        _WMPOCXEvents_MouseUpEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MouseUpEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mouseUp, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// deviceConnect handlers, run by RaiseDeviceConnect.
    /// </summary>
    public void SubscribeDeviceConnect(_WMPOCXEvents_DeviceConnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceConnectEventHandler current = deviceConnect;
        _WMPOCXEvents_DeviceConnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceConnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceConnect, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from deviceConnect.
    /// </summary>
    public void UnsubscribeDeviceConnect(_WMPOCXEvents_DeviceConnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceConnectEventHandler current = deviceConnect;
        _WMPOCXEvents_DeviceConnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceConnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceConnect, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// deviceDisconnect handlers, run by RaiseDeviceDisconnect.
    /// </summary>
    public void SubscribeDeviceDisconnect(_WMPOCXEvents_DeviceDisconnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceDisconnectEventHandler current = deviceDisconnect;
        _WMPOCXEvents_DeviceDisconnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceDisconnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceDisconnect, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from deviceDisconnect.
    /// </summary>
    public void UnsubscribeDeviceDisconnect(_WMPOCXEvents_DeviceDisconnectEventHandler handler)
    {
        _WMPOCXEvents_DeviceDisconnectEventHandler current = deviceDisconnect;
        _WMPOCXEvents_DeviceDisconnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceDisconnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceDisconnect, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// deviceStatusChange handlers, run by RaiseDeviceStatusChange.
    /// </summary>
    public void SubscribeDeviceStatusChange(_WMPOCXEvents_DeviceStatusChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceStatusChangeEventHandler current = deviceStatusChange;
        _WMPOCXEvents_DeviceStatusChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceStatusChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceStatusChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from deviceStatusChange.
    /// </summary>
    public void UnsubscribeDeviceStatusChange(_WMPOCXEvents_DeviceStatusChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceStatusChangeEventHandler current = deviceStatusChange;
        _WMPOCXEvents_DeviceStatusChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceStatusChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceStatusChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// deviceSyncStateChange handlers, run by RaiseDeviceSyncStateChange.
    /// </summary>
    public void SubscribeDeviceSyncStateChange(_WMPOCXEvents_DeviceSyncStateChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler current = deviceSyncStateChange;
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceSyncStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceSyncStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from deviceSyncStateChange.
    /// </summary>
    public void UnsubscribeDeviceSyncStateChange(_WMPOCXEvents_DeviceSyncStateChangeEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler current = deviceSyncStateChange;
        _WMPOCXEvents_DeviceSyncStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceSyncStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceSyncStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// deviceSyncError handlers, run by RaiseDeviceSyncError.
    /// </summary>
    public void SubscribeDeviceSyncError(_WMPOCXEvents_DeviceSyncErrorEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncErrorEventHandler current = deviceSyncError;
        _WMPOCXEvents_DeviceSyncErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceSyncErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceSyncError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from deviceSyncError.
    /// </summary>
    public void UnsubscribeDeviceSyncError(_WMPOCXEvents_DeviceSyncErrorEventHandler handler)
    {
        _WMPOCXEvents_DeviceSyncErrorEventHandler current = deviceSyncError;
        _WMPOCXEvents_DeviceSyncErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceSyncErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceSyncError, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// createPartnershipComplete handlers, run by RaiseCreatePartnershipComplete.
    /// </summary>
    public void SubscribeCreatePartnershipComplete(_WMPOCXEvents_CreatePartnershipCompleteEventHandler handler)
    {
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler current = createPartnershipComplete;
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CreatePartnershipCompleteEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref createPartnershipComplete, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from createPartnershipComplete.
    /// </summary>
    public void UnsubscribeCreatePartnershipComplete(_WMPOCXEvents_CreatePartnershipCompleteEventHandler handler)
    {
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler current = createPartnershipComplete;
        _WMPOCXEvents_CreatePartnershipCompleteEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CreatePartnershipCompleteEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref createPartnershipComplete, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// deviceEstimation handlers, run by RaiseDeviceEstimation.
    /// </summary>
    public void SubscribeDeviceEstimation(_WMPOCXEvents_DeviceEstimationEventHandler handler)
    {
        _WMPOCXEvents_DeviceEstimationEventHandler current = deviceEstimation;
        _WMPOCXEvents_DeviceEstimationEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_DeviceEstimationEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref deviceEstimation, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from deviceEstimation.
    /// </summary>
    public void UnsubscribeDeviceEstimation(_WMPOCXEvents_DeviceEstimationEventHandler handler)
    {
        _WMPOCXEvents_DeviceEstimationEventHandler current = deviceEstimation;
        _WMPOCXEvents_DeviceEstimationEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_DeviceEstimationEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref deviceEstimation, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// cdromRipStateChange handlers, run by RaiseCdromRipStateChange.
    /// </summary>
    public void SubscribeCdromRipStateChange(_WMPOCXEvents_CdromRipStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromRipStateChangeEventHandler current = cdromRipStateChange;
        _WMPOCXEvents_CdromRipStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromRipStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromRipStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from cdromRipStateChange.
    /// </summary>
    public void UnsubscribeCdromRipStateChange(_WMPOCXEvents_CdromRipStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromRipStateChangeEventHandler current = cdromRipStateChange;
        _WMPOCXEvents_CdromRipStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromRipStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromRipStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// cdromRipMediaError handlers, run by RaiseCdromRipMediaError.
    /// </summary>
    public void SubscribeCdromRipMediaError(_WMPOCXEvents_CdromRipMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromRipMediaErrorEventHandler current = cdromRipMediaError;
        _WMPOCXEvents_CdromRipMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromRipMediaErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromRipMediaError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from cdromRipMediaError.
    /// </summary>
    public void UnsubscribeCdromRipMediaError(_WMPOCXEvents_CdromRipMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromRipMediaErrorEventHandler current = cdromRipMediaError;
        _WMPOCXEvents_CdromRipMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromRipMediaErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromRipMediaError, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// cdromBurnStateChange handlers, run by RaiseCdromBurnStateChange.
    /// </summary>
    public void SubscribeCdromBurnStateChange(_WMPOCXEvents_CdromBurnStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnStateChangeEventHandler current = cdromBurnStateChange;
        _WMPOCXEvents_CdromBurnStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromBurnStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromBurnStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from cdromBurnStateChange.
    /// </summary>
    public void UnsubscribeCdromBurnStateChange(_WMPOCXEvents_CdromBurnStateChangeEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnStateChangeEventHandler current = cdromBurnStateChange;
        _WMPOCXEvents_CdromBurnStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromBurnStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromBurnStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// cdromBurnMediaError handlers, run by RaiseCdromBurnMediaError. This list is separate from
    /// cdromBurnError.
    /// </summary>
    public void SubscribeCdromBurnMediaError(_WMPOCXEvents_CdromBurnMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler current = cdromBurnMediaError;
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromBurnMediaErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromBurnMediaError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from cdromBurnMediaError.
    /// </summary>
    public void UnsubscribeCdromBurnMediaError(_WMPOCXEvents_CdromBurnMediaErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler current = cdromBurnMediaError;
        _WMPOCXEvents_CdromBurnMediaErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromBurnMediaErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromBurnMediaError, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// cdromBurnError handlers, run by RaiseCdromBurnError.
    /// </summary>
    public void SubscribeCdromBurnError(_WMPOCXEvents_CdromBurnErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnErrorEventHandler current = cdromBurnError;
        _WMPOCXEvents_CdromBurnErrorEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_CdromBurnErrorEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cdromBurnError, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from cdromBurnError.
    /// </summary>
    public void UnsubscribeCdromBurnError(_WMPOCXEvents_CdromBurnErrorEventHandler handler)
    {
        _WMPOCXEvents_CdromBurnErrorEventHandler current = cdromBurnError;
        _WMPOCXEvents_CdromBurnErrorEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_CdromBurnErrorEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cdromBurnError, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// libraryConnect handlers, run by RaiseLibraryConnect.
    /// </summary>
    public void SubscribeLibraryConnect(_WMPOCXEvents_LibraryConnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryConnectEventHandler current = libraryConnect;
        _WMPOCXEvents_LibraryConnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_LibraryConnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref libraryConnect, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from libraryConnect.
    /// </summary>
    public void UnsubscribeLibraryConnect(_WMPOCXEvents_LibraryConnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryConnectEventHandler current = libraryConnect;
        _WMPOCXEvents_LibraryConnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_LibraryConnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref libraryConnect, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// libraryDisconnect handlers, run by RaiseLibraryDisconnect.
    /// </summary>
    public void SubscribeLibraryDisconnect(_WMPOCXEvents_LibraryDisconnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryDisconnectEventHandler current = libraryDisconnect;
        _WMPOCXEvents_LibraryDisconnectEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_LibraryDisconnectEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref libraryDisconnect, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from libraryDisconnect.
    /// </summary>
    public void UnsubscribeLibraryDisconnect(_WMPOCXEvents_LibraryDisconnectEventHandler handler)
    {
        _WMPOCXEvents_LibraryDisconnectEventHandler current = libraryDisconnect;
        _WMPOCXEvents_LibraryDisconnectEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_LibraryDisconnectEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref libraryDisconnect, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// folderScanStateChange handlers, run by RaiseFolderScanStateChange.
    /// </summary>
    public void SubscribeFolderScanStateChange(_WMPOCXEvents_FolderScanStateChangeEventHandler handler)
    {
        _WMPOCXEvents_FolderScanStateChangeEventHandler current = folderScanStateChange;
        _WMPOCXEvents_FolderScanStateChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_FolderScanStateChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref folderScanStateChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from folderScanStateChange.
    /// </summary>
    public void UnsubscribeFolderScanStateChange(_WMPOCXEvents_FolderScanStateChangeEventHandler handler)
    {
        _WMPOCXEvents_FolderScanStateChangeEventHandler current = folderScanStateChange;
        _WMPOCXEvents_FolderScanStateChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_FolderScanStateChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref folderScanStateChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// stringCollectionChange handlers, run by RaiseStringCollectionChange.
    /// </summary>
    public void SubscribeStringCollectionChange(_WMPOCXEvents_StringCollectionChangeEventHandler handler)
    {
        _WMPOCXEvents_StringCollectionChangeEventHandler current = stringCollectionChange;
        _WMPOCXEvents_StringCollectionChangeEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_StringCollectionChangeEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref stringCollectionChange, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from stringCollectionChange.
    /// </summary>
    public void UnsubscribeStringCollectionChange(_WMPOCXEvents_StringCollectionChangeEventHandler handler)
    {
        _WMPOCXEvents_StringCollectionChangeEventHandler current = stringCollectionChange;
        _WMPOCXEvents_StringCollectionChangeEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_StringCollectionChangeEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref stringCollectionChange, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaCollectionMediaAdded handlers, run by RaiseMediaCollectionMediaAdded.
    /// </summary>
    public void SubscribeMediaCollectionMediaAdded(_WMPOCXEvents_MediaCollectionMediaAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler current = mediaCollectionMediaAdded;
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionMediaAddedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionMediaAdded, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removal from mediaCollectionMediaAdded.
    /// </summary>
    public void UnsubscribeMediaCollectionMediaAdded(_WMPOCXEvents_MediaCollectionMediaAddedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler current = mediaCollectionMediaAdded;
        _WMPOCXEvents_MediaCollectionMediaAddedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionMediaAddedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionMediaAdded, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// mediaCollectionMediaRemoved handlers, the last event list, run by
    /// RaiseMediaCollectionMediaRemoved.
    /// </summary>
    public void SubscribeMediaCollectionMediaRemoved(_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler current = mediaCollectionMediaRemoved;
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler previous;
        do
        {
            previous = current;
            var combined = (_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionMediaRemoved, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// The final Unsubscribe. Any change to the compare-exchange pattern has to reach this one as
    /// well.
    /// </summary>
    public void UnsubscribeMediaCollectionMediaRemoved(_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler handler)
    {
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler current = mediaCollectionMediaRemoved;
        _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler previous;
        do
        {
            previous = current;
            var remaining = (_WMPOCXEvents_MediaCollectionMediaRemovedEventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref mediaCollectionMediaRemoved, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Forwards to the control's close. player stays set afterwards, so later property reads still
    /// reach the control instead of throwing InvalidActiveXStateException.
    /// </summary>
    public void close()
    {
        // MethodInvoke is the invoke kind used by every method here, as opposed to PropertyGet and
        // PropertySet in the properties.
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703114), AxHost.ActiveXInvokeKind.MethodInvoke);
        // Exceptions from the control pass through uncaught.
        player.close();
    }

    /// <summary>
    /// The only wrapper member whose argument goes to the control as a URL without a matching
    /// property. The value is not checked here.
    /// </summary>
    public void launchURL(string bstrURL)
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703110), AxHost.ActiveXInvokeKind.MethodInvoke);
        // Forwarded unchanged; nothing is returned.
        player.launchURL(bstrURL);
    }

    /// <summary>
    /// Asks the control for a new playlist named bstrName, filled from bstrURL. The control, not this
    /// wrapper, checks both arguments.
    /// </summary>
    public WMPLib.IWMPPlaylist newPlaylist(string bstrName, string bstrURL)
    {
        // Checks only that player is set, then forwards both strings.
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703094), AxHost.ActiveXInvokeKind.MethodInvoke);
        // Returns what the control returns without wrapping it. The result can be assigned to
        // currentPlaylist.
        return player.newPlaylist(bstrName, bstrURL);
    }

    /// <summary>
    /// Builds a media object from a URL through the control. Nothing here adds it to a playlist or
    /// collection.
    /// </summary>
    public WMPLib.IWMPMedia newMedia(string bstrURL)
    {
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703064), AxHost.ActiveXInvokeKind.MethodInvoke);
        // The returned object can be assigned to currentMedia.
        return player.newMedia(bstrURL);
    }

    /// <summary>
    /// Forwards bstrURL to the control unchanged. Null and empty strings are not checked here.
    /// </summary>
    public void openPlayer(string bstrURL)
    {
        // Throws with MethodInvoke as the kind, like close, launchURL, newPlaylist and newMedia.
        if (player == null)
            throw new AxHost.InvalidActiveXStateException(StringResources.gwx(1031703049), AxHost.ActiveXInvokeKind.MethodInvoke);
        // Forwarded as is; any exception from the control reaches the caller.
        player.openPlayer(bstrURL);
    }

    /// <summary>
    /// AxHost calls this to hook up control events. It reads player, so it depends on
    /// AttachInterfaces having stored the interface first. A later call replaces both eventSink and
    /// connectionCookie with new objects.
    /// </summary>
    protected override void CreateSink()
    {
        // Any failure in building the sink or the connection is swallowed. The host then still
        // serves properties and methods, but the control has no sink to deliver events to.
        try
        {
            // The multicaster is given this host, so it has a route back to this object.
            eventSink = new AxWindowsMediaPlayerEventMulticaster(this);
            // ConnectionPointCookie finds the connection point for _WMPOCXEvents on player and
            // attaches eventSink to it. If player is null or the lookup fails, it throws before
            // the assignment, and connectionCookie keeps its previous value, which is null on a
            // first call.
            connectionCookie = new AxHost.ConnectionPointCookie(player, eventSink, typeof(WMPLib._WMPOCXEvents));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// AxHost calls this to unhook control events. Neither field is cleared, so the sink object
    /// stays reachable until CreateSink replaces it.
    /// </summary>
    protected override void DetachSink()
    {
        // The empty catch means errors here never reach AxHost.
        try
        {
            // If CreateSink failed before setting connectionCookie, this line throws
            // NullReferenceException and the catch absorbs it, so detaching becomes a no-op.
            connectionCookie.Disconnect();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// AxHost calls this once the control instance exists. It is the only place that sets player,
    /// and every property and method depends on it.
    /// </summary>
    protected override void AttachInterfaces()
    {
        // A failed cast is swallowed, leaving player null. Every member then throws
        // InvalidActiveXStateException instead of making COM calls.
        try
        {
            // GetOcx returns the control's underlying object. The cast throws InvalidCastException
            // if that object does not implement IWMPPlayer4.
            player = (WMPLib.IWMPPlayer4)GetOcx();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Internal, so only code in this assembly can raise. Reading the field once into a local means
    /// the null check and the call use the same list: if an Unsubscribe on another thread sets the
    /// field to null in between, the call still runs on the earlier, non-null list.
    /// </summary>
    internal void RaiseOpenStateChange(object sender, _WMPOCXEvents_OpenStateChangeEvent e)
    {
        // This local is the snapshot. Handlers added after this read wait for the next raise, and
        // handlers removed after it still run this once.
        var handler = openStateChange;
        // Handlers run synchronously on the caller's thread, in subscription order, and all get
        // the same sender and e. If one throws, the remaining handlers are skipped and the
        // exception leaves this method, because nothing catches it.
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Same snapshot-then-invoke rule as RaiseOpenStateChange. It applies to every Raise method
    /// that follows.
    /// </summary>
    internal void RaisePlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
    {
        // The snapshot of playStateChange; a concurrent Subscribe or Unsubscribe cannot change
        // this local.
        var handler = playStateChange;
        // With no subscribers the field is null, and nothing is called.
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the audioLanguageChange handlers.
    /// </summary>
    internal void RaiseAudioLanguageChange(object sender, _WMPOCXEvents_AudioLanguageChangeEvent e)
    {
        var handler = audioLanguageChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Passes EventArgs, so handlers get no status text and read the status property if they need
    /// it.
    /// </summary>
    internal void RaiseStatusChange(object sender, EventArgs e)
    {
        var handler = statusChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the scriptCommand handlers with the event object as received.
    /// </summary>
    internal void RaiseScriptCommand(object sender, _WMPOCXEvents_ScriptCommandEvent e)
    {
        var handler = scriptCommand;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the newStream handlers with EventArgs.
    /// </summary>
    internal void RaiseNewStream(object sender, EventArgs e)
    {
        var handler = newStream;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the disconnect handlers.
    /// </summary>
    internal void RaiseDisconnect(object sender, _WMPOCXEvents_DisconnectEvent e)
    {
        var handler = disconnect;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the buffering handlers. Each handler sees the same e, including any change an earlier
    /// handler made to it.
    /// </summary>
    internal void RaiseBuffering(object sender, _WMPOCXEvents_BufferingEvent e)
    {
        var handler = buffering;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the handlers from SubscribeError. This has nothing to do with the Error property
    /// getter.
    /// </summary>
    internal void RaiseError(object sender, EventArgs e)
    {
        var handler = error;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the warning handlers.
    /// </summary>
    internal void RaiseWarning(object sender, _WMPOCXEvents_WarningEvent e)
    {
        var handler = warning;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the endOfStream handlers.
    /// </summary>
    internal void RaiseEndOfStream(object sender, _WMPOCXEvents_EndOfStreamEvent e)
    {
        var handler = endOfStream;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the positionChange handlers.
    /// </summary>
    internal void RaisePositionChange(object sender, _WMPOCXEvents_PositionChangeEvent e)
    {
        var handler = positionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the markerHit handlers.
    /// </summary>
    internal void RaiseMarkerHit(object sender, _WMPOCXEvents_MarkerHitEvent e)
    {
        var handler = markerHit;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the durationUnitChange handlers.
    /// </summary>
    internal void RaiseDurationUnitChange(object sender, _WMPOCXEvents_DurationUnitChangeEvent e)
    {
        var handler = durationUnitChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the cdromMediaChange handlers.
    /// </summary>
    internal void RaiseCdromMediaChange(object sender, _WMPOCXEvents_CdromMediaChangeEvent e)
    {
        var handler = cdromMediaChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playlistChange handlers.
    /// </summary>
    internal void RaisePlaylistChange(object sender, _WMPOCXEvents_PlaylistChangeEvent e)
    {
        var handler = playlistChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the currentPlaylistChange handlers.
    /// </summary>
    internal void RaiseCurrentPlaylistChange(object sender, _WMPOCXEvents_CurrentPlaylistChangeEvent e)
    {
        var handler = currentPlaylistChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the currentPlaylistItemAvailable handlers.
    /// </summary>
    internal void RaiseCurrentPlaylistItemAvailable(object sender, _WMPOCXEvents_CurrentPlaylistItemAvailableEvent e)
    {
        var handler = currentPlaylistItemAvailable;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaChange handlers.
    /// </summary>
    internal void RaiseMediaChange(object sender, _WMPOCXEvents_MediaChangeEvent e)
    {
        var handler = mediaChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the currentMediaItemAvailable handlers.
    /// </summary>
    internal void RaiseCurrentMediaItemAvailable(object sender, _WMPOCXEvents_CurrentMediaItemAvailableEvent e)
    {
        var handler = currentMediaItemAvailable;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the currentItemChange handlers.
    /// </summary>
    internal void RaiseCurrentItemChange(object sender, _WMPOCXEvents_CurrentItemChangeEvent e)
    {
        var handler = currentItemChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaCollectionChange handlers with EventArgs.
    /// </summary>
    internal void RaiseMediaCollectionChange(object sender, EventArgs e)
    {
        var handler = mediaCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaCollectionAttributeStringAdded handlers.
    /// </summary>
    internal void RaiseMediaCollectionAttributeStringAdded(object sender, _WMPOCXEvents_MediaCollectionAttributeStringAddedEvent e)
    {
        var handler = mediaCollectionAttributeStringAdded;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaCollectionAttributeStringRemoved handlers.
    /// </summary>
    internal void RaiseMediaCollectionAttributeStringRemoved(object sender, _WMPOCXEvents_MediaCollectionAttributeStringRemovedEvent e)
    {
        var handler = mediaCollectionAttributeStringRemoved;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaCollectionAttributeStringChanged handlers.
    /// </summary>
    internal void RaiseMediaCollectionAttributeStringChanged(object sender, _WMPOCXEvents_MediaCollectionAttributeStringChangedEvent e)
    {
        var handler = mediaCollectionAttributeStringChanged;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playlistCollectionChange handlers with EventArgs.
    /// </summary>
    internal void RaisePlaylistCollectionChange(object sender, EventArgs e)
    {
        var handler = playlistCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playlistCollectionPlaylistAdded handlers.
    /// </summary>
    internal void RaisePlaylistCollectionPlaylistAdded(object sender, _WMPOCXEvents_PlaylistCollectionPlaylistAddedEvent e)
    {
        var handler = playlistCollectionPlaylistAdded;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playlistCollectionPlaylistRemoved handlers.
    /// </summary>
    internal void RaisePlaylistCollectionPlaylistRemoved(object sender, _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEvent e)
    {
        var handler = playlistCollectionPlaylistRemoved;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playlistCollectionPlaylistSetAsDeleted handlers.
    /// </summary>
    internal void RaisePlaylistCollectionPlaylistSetAsDeleted(object sender, _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEvent e)
    {
        var handler = playlistCollectionPlaylistSetAsDeleted;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the modeChange handlers.
    /// </summary>
    internal void RaiseModeChange(object sender, _WMPOCXEvents_ModeChangeEvent e)
    {
        var handler = modeChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaError handlers. This list is separate from the one RaiseError runs.
    /// </summary>
    internal void RaiseMediaError(object sender, _WMPOCXEvents_MediaErrorEvent e)
    {
        var handler = mediaError;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the openPlaylistSwitch handlers.
    /// </summary>
    internal void RaiseOpenPlaylistSwitch(object sender, _WMPOCXEvents_OpenPlaylistSwitchEvent e)
    {
        var handler = openPlaylistSwitch;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the domainChange handlers.
    /// </summary>
    internal void RaiseDomainChange(object sender, _WMPOCXEvents_DomainChangeEvent e)
    {
        var handler = domainChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the switchedToPlayerApplication handlers with EventArgs.
    /// </summary>
    internal void RaiseSwitchedToPlayerApplication(object sender, EventArgs e)
    {
        var handler = switchedToPlayerApplication;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the switchedToControl handlers with EventArgs.
    /// </summary>
    internal void RaiseSwitchedToControl(object sender, EventArgs e)
    {
        var handler = switchedToControl;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playerDockedStateChange handlers with EventArgs.
    /// </summary>
    internal void RaisePlayerDockedStateChange(object sender, EventArgs e)
    {
        var handler = playerDockedStateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the playerReconnect handlers with EventArgs.
    /// </summary>
    internal void RaisePlayerReconnect(object sender, EventArgs e)
    {
        var handler = playerReconnect;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the click handlers. It does not fire the Click event inherited from Control.
    /// </summary>
    internal void RaiseClick(object sender, _WMPOCXEvents_ClickEvent e)
    {
        var handler = click;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the doubleClick handlers.
    /// </summary>
    internal void RaiseDoubleClick(object sender, _WMPOCXEvents_DoubleClickEvent e)
    {
        var handler = doubleClick;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the keyDown handlers, separate from Control's KeyDown.
    /// </summary>
    internal void RaiseKeyDown(object sender, _WMPOCXEvents_KeyDownEvent e)
    {
        var handler = keyDown;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the keyPress handlers.
    /// </summary>
    internal void RaiseKeyPress(object sender, _WMPOCXEvents_KeyPressEvent e)
    {
        var handler = keyPress;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the keyUp handlers.
    /// </summary>
    internal void RaiseKeyUp(object sender, _WMPOCXEvents_KeyUpEvent e)
    {
        var handler = keyUp;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mouseDown handlers.
    /// </summary>
    internal void RaiseMouseDown(object sender, _WMPOCXEvents_MouseDownEvent e)
    {
        var handler = mouseDown;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mouseMove handlers on the calling thread; the call returns only after every handler
    /// has finished.
    /// </summary>
    internal void RaiseMouseMove(object sender, _WMPOCXEvents_MouseMoveEvent e)
    {
        var handler = mouseMove;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mouseUp handlers.
    /// </summary>
    internal void RaiseMouseUp(object sender, _WMPOCXEvents_MouseUpEvent e)
    {
        var handler = mouseUp;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the deviceConnect handlers.
    /// </summary>
    internal void RaiseDeviceConnect(object sender, _WMPOCXEvents_DeviceConnectEvent e)
    {
        var handler = deviceConnect;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the deviceDisconnect handlers.
    /// </summary>
    internal void RaiseDeviceDisconnect(object sender, _WMPOCXEvents_DeviceDisconnectEvent e)
    {
        var handler = deviceDisconnect;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the deviceStatusChange handlers.
    /// </summary>
    internal void RaiseDeviceStatusChange(object sender, _WMPOCXEvents_DeviceStatusChangeEvent e)
    {
        var handler = deviceStatusChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the deviceSyncStateChange handlers.
    /// </summary>
    internal void RaiseDeviceSyncStateChange(object sender, _WMPOCXEvents_DeviceSyncStateChangeEvent e)
    {
        var handler = deviceSyncStateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the deviceSyncError handlers.
    /// </summary>
    internal void RaiseDeviceSyncError(object sender, _WMPOCXEvents_DeviceSyncErrorEvent e)
    {
        var handler = deviceSyncError;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the createPartnershipComplete handlers.
    /// </summary>
    internal void RaiseCreatePartnershipComplete(object sender, _WMPOCXEvents_CreatePartnershipCompleteEvent e)
    {
        var handler = createPartnershipComplete;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the deviceEstimation handlers.
    /// </summary>
    internal void RaiseDeviceEstimation(object sender, _WMPOCXEvents_DeviceEstimationEvent e)
    {
        var handler = deviceEstimation;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the cdromRipStateChange handlers.
    /// </summary>
    internal void RaiseCdromRipStateChange(object sender, _WMPOCXEvents_CdromRipStateChangeEvent e)
    {
        var handler = cdromRipStateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the cdromRipMediaError handlers.
    /// </summary>
    internal void RaiseCdromRipMediaError(object sender, _WMPOCXEvents_CdromRipMediaErrorEvent e)
    {
        var handler = cdromRipMediaError;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the cdromBurnStateChange handlers.
    /// </summary>
    internal void RaiseCdromBurnStateChange(object sender, _WMPOCXEvents_CdromBurnStateChangeEvent e)
    {
        var handler = cdromBurnStateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the cdromBurnMediaError handlers.
    /// </summary>
    internal void RaiseCdromBurnMediaError(object sender, _WMPOCXEvents_CdromBurnMediaErrorEvent e)
    {
        var handler = cdromBurnMediaError;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the cdromBurnError handlers.
    /// </summary>
    internal void RaiseCdromBurnError(object sender, _WMPOCXEvents_CdromBurnErrorEvent e)
    {
        var handler = cdromBurnError;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the libraryConnect handlers.
    /// </summary>
    internal void RaiseLibraryConnect(object sender, _WMPOCXEvents_LibraryConnectEvent e)
    {
        var handler = libraryConnect;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the libraryDisconnect handlers.
    /// </summary>
    internal void RaiseLibraryDisconnect(object sender, _WMPOCXEvents_LibraryDisconnectEvent e)
    {
        var handler = libraryDisconnect;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the folderScanStateChange handlers.
    /// </summary>
    internal void RaiseFolderScanStateChange(object sender, _WMPOCXEvents_FolderScanStateChangeEvent e)
    {
        var handler = folderScanStateChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the stringCollectionChange handlers.
    /// </summary>
    internal void RaiseStringCollectionChange(object sender, _WMPOCXEvents_StringCollectionChangeEvent e)
    {
        var handler = stringCollectionChange;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaCollectionMediaAdded handlers.
    /// </summary>
    internal void RaiseMediaCollectionMediaAdded(object sender, _WMPOCXEvents_MediaCollectionMediaAddedEvent e)
    {
        var handler = mediaCollectionMediaAdded;
        if (handler != null) handler.Invoke(sender, e);
    }

    /// <summary>
    /// Runs the mediaCollectionMediaRemoved handlers, the last Raise method. Like every other one,
    /// it reads its field once and skips the call when the field is null.
    /// </summary>
    internal void RaiseMediaCollectionMediaRemoved(object sender, _WMPOCXEvents_MediaCollectionMediaRemovedEvent e)
    {
        var handler = mediaCollectionMediaRemoved;
        if (handler != null) handler.Invoke(sender, e);
    }
}
