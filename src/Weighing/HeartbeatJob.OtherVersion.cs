/*
 * A scheduled job that calls Register.Instance.RegisterAll under a static lock on each run, so
 * overlapping runs register one at a time. It also supplies a plugin name and opens its
 * configuration form.
 */
using System;
using System.Threading.Tasks;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Scheduler;
using Quartz;
using Weighing;
using Weighing.DataBus.Webservice;

namespace Weighing
{
	public class HeartbeatJob : ITask
	{

		private static readonly object _lock = new Object();
		public async Task Execute(IJobExecutionContext context)
		{
			lock (_lock)
			{
				Register.Instance.RegisterAll();
			}

			await Task.Run(() => { });
		}

		public string GetPluginName()
		{
			return "ud54c51f7u76d1cu4f4e";
		}

		public void OpenForm()
		{
			Commons.GetInstance().OpenTaskConfigForm("f5fc5a74_6c61_4507_a7cb_25413df19750");
		}
	}
}
