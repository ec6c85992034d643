/*
 * Connects to a weighbridge instrument at the configured address, republishes its readings over
 * MQTT and passes instrument alarms to subscribers of the Exception event. Start must run first,
 * because it creates and opens the instrument link and attaches both message handlers. Readings
 * are published only when the net weight string changes, and failures in Exception subscribers are
 * logged rather than raised.
 */
using System;
using System.Collections.Generic;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

public sealed class InstrumentMonitor : IService
{
	private BRIDATIXInstrumentUtil instrumentUtil;
	private readonly SysOptions options = OptionsHelper.Options;
	private string lastNetWeight = string.Empty;
	/// <summary>
	/// Add and remove retry CompareExchange until no other thread has replaced the delegate between
	/// the read and the swap, so concurrent subscriptions are not lost.
	/// </summary>
	public event EventHandler<MessageArgs> Exception
	{
		add
		{
			EventHandler<MessageArgs> eventHandler = this.exceptionHandler;
			EventHandler<MessageArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<MessageArgs> value2 = (EventHandler<MessageArgs>)global::System.Delegate.Combine(eventHandler2, value);
				eventHandler = global::System.Threading.Interlocked.CompareExchange<EventHandler<MessageArgs>>(ref this.exceptionHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler<MessageArgs> eventHandler = this.exceptionHandler;
			EventHandler<MessageArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<MessageArgs> value2 = (EventHandler<MessageArgs>)global::System.Delegate.Remove(eventHandler2, value);
				eventHandler = global::System.Threading.Interlocked.CompareExchange<EventHandler<MessageArgs>>(ref this.exceptionHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
	}

	private EventHandler<MessageArgs> exceptionHandler;
	public void Start()
	{
		LogHelper.Trace(StringResources.gwx(1031705448));
		this.instrumentUtil = new BRIDATIXInstrumentUtil();
		this.instrumentUtil.Ip = this.options.SensorUploadIP;
		this.instrumentUtil.Port = this.options.SensorUploadPort;
		this.instrumentUtil.Open();
		this.instrumentUtil.SocketMessage += new EventHandler<MessageArgs>(this.OnSocketMessage);
		this.instrumentUtil.InstrumentMessage += new EventHandler<MessageArgs>(this.OnInstrumentMessage);
	}
	private void OnInstrumentMessage(object sender, MessageArgs e)
	{
		AlarmModel alarmModel = e.Object as AlarmModel;
		// Payloads that are not AlarmModel, or whose ExceptionType is None, are dropped.
		if (alarmModel != null && alarmModel.ExceptionType != ExceptionTypeEnum.None && this.exceptionHandler != null)
		{
			try
			{
				this.exceptionHandler(this, new MessageArgs(alarmModel));
			}
			catch (System.Exception ex)
			{
				LogHelper.Error(StringResources.gwx(1031705445), new object[]
				{
					ex
				});
			}
		}
	}
	private void OnSocketMessage(object sender, MessageArgs e)
	{
		WeighBridge weighBridge = e.Object as WeighBridge;
		// lastNetWeight starts empty, so the first reading with a non-empty weight publishes; a
		// reading that changes only status fields while keeping the same weight publishes nothing.
		if (this.lastNetWeight != weighBridge.NetWeight)
		{
			this.lastNetWeight = weighBridge.NetWeight;
			var arg = new { weighBridge.SensorStatus, weighBridge.LockStatus, weighBridge.SealStatus, weighBridge.OverloadStatus, weighBridge.SteadyStatus, weighBridge.ZeroStatus, weighBridge.NetWeight, weighBridge.RtcClock, weighBridge.Sensors };
			// Both topics share the prefix, station and lane. The first carries the whole
			// serialized WeighBridge, the second only the status fields, weight, clock and
			// sensors.
			MqttBuilder.Instance.Publish(StringResources.gwx(1031705410) + this.options.stationid + this.options.LaneNum + StringResources.gwx(1031705406), Json.ToJson(weighBridge));
			MqttBuilder.Instance.Publish(StringResources.gwx(1031705410) + this.options.stationid + this.options.LaneNum + StringResources.gwx(1031705377), Json.ToJson(arg));
		}
	}
	public void Stop()
	{
	}
}
