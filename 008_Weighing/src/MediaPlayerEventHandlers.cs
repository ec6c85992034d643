using System;

public delegate void _WMPOCXEvents_MediaCollectionMediaAddedEventHandler(object p0, ObjectHolder2 p1);
public delegate void _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler(object p0, ValueBox p1);
public delegate void _WMPOCXEvents_MediaErrorEventHandler(object p0, ValueHolder2 p1);
public delegate void _WMPOCXEvents_ModeChangeEventHandler(object p0, NamedToggle p1);
/// <summary>
/// The only handler here that takes plain EventArgs, so it carries no payload.
/// </summary>
public delegate void NotificationEventHandler(object p0, EventArgs p1);
/// <summary>
/// Every other handler pairs the sender with its own specific holder type, and subscribers must
/// match that exact signature.
/// </summary>
public delegate void _WMPOCXEvents_AudioLanguageChangeEventHandler(object p0, IndexHolder2 p1);
public delegate void _WMPOCXEvents_BufferingEventHandler(object p0, FlagBox p1);
public delegate void _WMPOCXEvents_MouseDownEventHandler(object p0, ChannelInfo p1);
public delegate void _WMPOCXEvents_MouseMoveEventHandler(object p0, ShortPair p1);
public delegate void _WMPOCXEvents_MouseUpEventHandler(object p0, WindowBounds p1);
public delegate void _WMPOCXEvents_OpenPlaylistSwitchEventHandler(object p0, PayloadBox p1);
public delegate void _WMPOCXEvents_CdromBurnErrorEventHandler(object p0, ListItem p1);
public delegate void _WMPOCXEvents_CdromBurnMediaErrorEventHandler(object p0, PairHolder p1);
public delegate void _WMPOCXEvents_CdromBurnStateChangeEventHandler(object p0, TypedPair p1);
public delegate void _WMPOCXEvents_OpenStateChangeEventHandler(object p0, IdHolder p1);
public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object p0, IndexHolder p1);
public delegate void _WMPOCXEvents_PlaylistChangeEventHandler(object p0, ItemInfoPair p1);

/// <summary>
/// Each handler receives the sender and a payload holder in place of EventArgs.
/// </summary>
public delegate void _WMPOCXEvents_LibraryDisconnectEventHandler(object p0, SourceHolder p1);
public delegate void _WMPOCXEvents_MarkerHitEventHandler(object p0, BoxedValue p1);
public delegate void _WMPOCXEvents_MediaChangeEventHandler(object p0, ObjectHolder p1);
public delegate void _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler(object p0, NameValuePair p1);
public delegate void _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler(object p0, TextTriple p1);
public delegate void _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler(object p0, StringPair p1);

/// <summary>
/// These three handlers differ only in their payload type.
/// </summary>
public delegate void _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler(object p0, ResourceTag p1);
public delegate void _WMPOCXEvents_DeviceConnectEventHandler(object p0, ServiceHolder p1);
public delegate void _WMPOCXEvents_DeviceDisconnectEventHandler(object p0, PlaylistTrackChangeEventArgs p1);

/// <summary>
/// These handlers use A_0 and A_1 as parameter names, with the same sender-and-payload shape as the
/// rest.
/// </summary>
public delegate void _WMPOCXEvents_CdromMediaChangeEventHandler(Object A_0, SequenceHolder2 A_1);
public delegate void _WMPOCXEvents_CdromRipMediaErrorEventHandler(Object A_0, PortBinding A_1);
public delegate void _WMPOCXEvents_CdromRipStateChangeEventHandler(Object A_0, ReaderPair A_1);
public delegate void _WMPOCXEvents_ClickEventHandler(Object A_0, CursorChangeEventArgs A_1);
public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler(Object A_0, TextHolder2 A_1);
public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler(Object A_0, TextHolder A_1);
public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler(Object A_0, TextFlag A_1);
public delegate void _WMPOCXEvents_PositionChangeEventHandler(Object A_0, CdromChangeEventArgs A_1);

/// <summary>
/// Each handler takes its own argument type, so these delegates cannot be swapped for one another.
/// </summary>
public delegate void _WMPOCXEvents_CreatePartnershipCompleteEventHandler(object p0, BarrierEventArgs p1);
public delegate void _WMPOCXEvents_CurrentItemChangeEventHandler(object p0, ValueHolder3 p1);
public delegate void _WMPOCXEvents_CurrentMediaItemAvailableEventHandler(object p0, OrderEventArgs p1);
public delegate void _WMPOCXEvents_ScriptCommandEventHandler(object p0, BatchEventArgs p1);
public delegate void _WMPOCXEvents_StringCollectionChangeEventHandler(object p0, PositionedPayload p1);
public delegate void _WMPOCXEvents_WarningEventHandler(object p0, ScriptCommandEventArgs p1);
public delegate void _WMPOCXEvents_CurrentPlaylistChangeEventHandler(object p0, PayloadHolder p1);
