/*
 * Dialog for the shared GardaNix settings. On load it copies the timer interval, API domain, three
 * upload endpoints, token and ID into text boxes; Save writes them back and persists them.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.GardaNix
{
	public partial class FrmGardaNixOption : Form
	{
		/// <summary>
		/// Edits the shared GardaNix instance directly, so assignments in btnOK_Click change the
		/// live settings before SaveOptions runs, even when saving fails.
		/// </summary>
		private GardaNix _awardOption = GardaNix.Instance;

		public FrmGardaNixOption()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs on the Load event wired in InitializeComponent, so the boxes show the instance's
		/// current values each time the form opens.
		/// </summary>
		private void FrmAwardOption_Load(object sender, EventArgs e)
		{
			txtAwardFee.Text = _awardOption.TimerInterval.ToString();
			txtAwardAddress.Text = _awardOption.ApiDomain;
			txtAwardContent.Text = _awardOption.ApiDataUpload;
			txtAwardPlan.Text = _awardOption.ApiPicUpload;
			txtAwardPolicy.Text = _awardOption.ApiVideoUpload;
			txtAwardSchedule.Text = _awardOption.Token;
			txtAwardLocation.Text = _awardOption.ID;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Only the interval is converted, through ToInt32; the other six fields are stored
			// exactly as typed.
			_awardOption.TimerInterval = txtAwardFee.Text.ToInt32();
			_awardOption.ApiDomain = txtAwardAddress.Text;
			_awardOption.ApiDataUpload = txtAwardContent.Text;
			_awardOption.ApiPicUpload = txtAwardPlan.Text;
			_awardOption.ApiVideoUpload = txtAwardPolicy.Text;
			_awardOption.Token = txtAwardSchedule.Text;
			_awardOption.ID = txtAwardLocation.Text;
			// A SaveDBOptions result above zero counts as success. Otherwise the form stays open
			// so the user can retry.
			bool flag = _awardOption.SaveDBOptions() > 0;
			MessageBox.Show(flag ? "保存成功" : "保存失败");
			if (flag)
			{
				Close();
			}
		}
	}
}
