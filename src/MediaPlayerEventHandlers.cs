using System;

public delegate void _WMPOCXEvents_MediaCollectionMediaAddedEventHandler(object p0, _WMPOCXEvents_MediaCollectionMediaAddedEvent p1);
public delegate void _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler(object p0, _WMPOCXEvents_MediaCollectionMediaRemovedEvent p1);
public delegate void _WMPOCXEvents_MediaErrorEventHandler(object p0, _WMPOCXEvents_MediaErrorEvent p1);
public delegate void _WMPOCXEvents_ModeChangeEventHandler(object p0, _WMPOCXEvents_ModeChangeEvent p1);
/// <summary>
/// The only handler here that takes plain EventArgs, so it carries no payload.
/// </summary>
public delegate void NotificationEventHandler(object p0, EventArgs p1);
/// <summary>
/// Every other handler pairs the sender with its own specific holder type, and subscribers must
/// match that exact signature.
/// </summary>
public delegate void _WMPOCXEvents_AudioLanguageChangeEventHandler(object p0, _WMPOCXEvents_AudioLanguageChangeEvent p1);
public delegate void _WMPOCXEvents_BufferingEventHandler(object p0, _WMPOCXEvents_BufferingEvent p1);
public delegate void _WMPOCXEvents_MouseDownEventHandler(object p0, _WMPOCXEvents_MouseDownEvent p1);
public delegate void _WMPOCXEvents_MouseMoveEventHandler(object p0, _WMPOCXEvents_MouseMoveEvent p1);
public delegate void _WMPOCXEvents_MouseUpEventHandler(object p0, _WMPOCXEvents_MouseUpEvent p1);
public delegate void _WMPOCXEvents_OpenPlaylistSwitchEventHandler(object p0, _WMPOCXEvents_OpenPlaylistSwitchEvent p1);
public delegate void _WMPOCXEvents_CdromBurnErrorEventHandler(object p0, _WMPOCXEvents_CdromBurnErrorEvent p1);
public delegate void _WMPOCXEvents_CdromBurnMediaErrorEventHandler(object p0, _WMPOCXEvents_CdromBurnMediaErrorEvent p1);
public delegate void _WMPOCXEvents_CdromBurnStateChangeEventHandler(object p0, _WMPOCXEvents_CdromBurnStateChangeEvent p1);
public delegate void _WMPOCXEvents_OpenStateChangeEventHandler(object p0, _WMPOCXEvents_OpenStateChangeEvent p1);
public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object p0, _WMPOCXEvents_PlayStateChangeEvent p1);
public delegate void _WMPOCXEvents_PlaylistChangeEventHandler(object p0, _WMPOCXEvents_PlaylistChangeEvent p1);

/// <summary>
/// Each handler receives the sender and a payload holder in place of EventArgs.
/// </summary>
public delegate void _WMPOCXEvents_LibraryDisconnectEventHandler(object p0, _WMPOCXEvents_LibraryDisconnectEvent p1);
public delegate void _WMPOCXEvents_MarkerHitEventHandler(object p0, _WMPOCXEvents_MarkerHitEvent p1);
public delegate void _WMPOCXEvents_MediaChangeEventHandler(object p0, _WMPOCXEvents_MediaChangeEvent p1);
public delegate void _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler(object p0, _WMPOCXEvents_MediaCollectionAttributeStringAddedEvent p1);
public delegate void _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler(object p0, _WMPOCXEvents_MediaCollectionAttributeStringChangedEvent p1);
public delegate void _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler(object p0, _WMPOCXEvents_MediaCollectionAttributeStringRemovedEvent p1);

/// <summary>
/// These three handlers differ only in their payload type.
/// </summary>
public delegate void _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler(object p0, _WMPOCXEvents_CurrentPlaylistItemAvailableEvent p1);
public delegate void _WMPOCXEvents_DeviceConnectEventHandler(object p0, _WMPOCXEvents_DeviceConnectEvent p1);
public delegate void _WMPOCXEvents_DeviceDisconnectEventHandler(object p0, _WMPOCXEvents_DeviceDisconnectEvent p1);

/// <summary>
/// These handlers use A_0 and A_1 as parameter names, with the same sender-and-payload shape as the
/// rest.
/// </summary>
public delegate void _WMPOCXEvents_CdromMediaChangeEventHandler(Object A_0, _WMPOCXEvents_CdromMediaChangeEvent A_1);
public delegate void _WMPOCXEvents_CdromRipMediaErrorEventHandler(Object A_0, _WMPOCXEvents_CdromRipMediaErrorEvent A_1);
public delegate void _WMPOCXEvents_CdromRipStateChangeEventHandler(Object A_0, _WMPOCXEvents_CdromRipStateChangeEvent A_1);
public delegate void _WMPOCXEvents_ClickEventHandler(Object A_0, _WMPOCXEvents_ClickEvent A_1);
public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler(Object A_0, _WMPOCXEvents_PlaylistCollectionPlaylistAddedEvent A_1);
public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler(Object A_0, _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEvent A_1);
public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler(Object A_0, _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEvent A_1);
public delegate void _WMPOCXEvents_PositionChangeEventHandler(Object A_0, _WMPOCXEvents_PositionChangeEvent A_1);

/// <summary>
/// Each handler takes its own argument type, so these delegates cannot be swapped for one another.
/// </summary>
public delegate void _WMPOCXEvents_CreatePartnershipCompleteEventHandler(object p0, _WMPOCXEvents_CreatePartnershipCompleteEvent p1);
public delegate void _WMPOCXEvents_CurrentItemChangeEventHandler(object p0, _WMPOCXEvents_CurrentItemChangeEvent p1);
public delegate void _WMPOCXEvents_CurrentMediaItemAvailableEventHandler(object p0, _WMPOCXEvents_CurrentMediaItemAvailableEvent p1);
public delegate void _WMPOCXEvents_ScriptCommandEventHandler(object p0, _WMPOCXEvents_ScriptCommandEvent p1);
public delegate void _WMPOCXEvents_StringCollectionChangeEventHandler(object p0, _WMPOCXEvents_StringCollectionChangeEvent p1);
public delegate void _WMPOCXEvents_WarningEventHandler(object p0, _WMPOCXEvents_WarningEvent p1);
public delegate void _WMPOCXEvents_CurrentPlaylistChangeEventHandler(object p0, _WMPOCXEvents_CurrentPlaylistChangeEvent p1);
