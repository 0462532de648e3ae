namespace ZendeVia.TccNew
{
	// Token: 0x02000214 RID: 532
	public partial class Form_Tcc_LedDebug : global::System.Windows.Forms.Form
	{
		// Token: 0x06000CB8 RID: 3256 RVA: 0x000B3344 File Offset: 0x000B1544
		private void btnOpenDev_Click(object sender, global::System.EventArgs e)
		{
			if (this.item != null)
			{
				int num = 0;
				global::System.IntPtr intPtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(32);
				int num2 = global::EPayClient.sdk.TWParkDev.TWOpen(this.item.SubItems[1].Text, 5566, intPtr, ref num);
				global::System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
				if (num2 == 0)
				{
					this.gbx__pos_voice.Enabled = true;
					this.gbx_posDevInfo.Enabled = true;
					this.gbx_posNet.Enabled = true;
					this.item.SubItems[0].Text = string.Concat(num);
					string respCode = this.readSeraiNo();
					string respCode2 = this.readVersion();
					global::Helpers.SqlHelper.ExecuteNonQuery(global::Db_Services.Db_Manager.SqlConnectString, "update Tcc_AlipayPosInfo set version = @version,seriano=@seriano where ip=@ip", new global::System.Data.SqlClient.SqlParameter[]
					{
						new global::System.Data.SqlClient.SqlParameter("@ip", this.item.SubItems[1].Text),
						new global::System.Data.SqlClient.SqlParameter("@version", respCode2),
						new global::System.Data.SqlClient.SqlParameter("@seriano", respCode)
					});
					global::Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, "设备打开成功");
				}
				else
				{
					global::Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, "设备打开失败,失败码：" + num2);
				}
			}
		}

		// Token: 0x06000CB9 RID: 3257 RVA: 0x000B34A0 File Offset: 0x000B16A0
		private void btnCloseDev_Click(object sender, global::System.EventArgs e)
		{
			if (this.item != null && int.Parse(this.item.SubItems[0].Text) > 0)
			{
				int num = global::EPayClient.sdk.TWParkDev.TWClose(int.Parse(this.item.SubItems[0].Text));
				if (num == 0)
				{
					this.item.SubItems[0].Text = "0";
					global::Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, "设备关闭成功");
				}
				else
				{
					global::Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, "设备关闭失败");
				}
			}
		}

		// Token: 0x06000CBA RID: 3258 RVA: 0x000B3518 File Offset: 0x000B1718
		private int FNetFindDeviceCallback(ref global::DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_RcvMsg ptFindDevice, global::System.IntPtr obj)
		{
			string text = global::DallaVia.SDK_PelbeLix.PelbeLix_SDK.IntToIp(global::DallaVia.SDK_PelbeLix.PelbeLix_SDK.Reverse_uint(ptFindDevice.tNetSetup.uiIPAddress));
			int num = this.listView1.Items.Count + 1;
			int num2 = 0;
			if (num > 1)
			{
				foreach (global::System.Windows.Forms.ListViewItem listViewItem in this.listView1.Items)
				{
					if (listViewItem.SubItems[1].Text.Equals(text))
					{
						num2 = 1;
						break;
					}
				}
			}
			if (num2 == 0)
			{
				this.listView1.Items.Add(new global::System.Windows.Forms.ListViewItem(new string[]
				{
					num.ToString(),
					text
				}));
			}
			return 0;
		}

		// Token: 0x06000CBD RID: 3261 RVA: 0x000B35F4 File Offset: 0x000B17F4
		private int ConnectDevice_PelbeLix(string deviceIp)
		{
			int num = global::DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_AddCamera(deviceIp);
			if (num != -1)
			{
				if (global::DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_ConnCamera(num, 30000, 1) != 0)
				{
					return -1;
				}
				global::DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_RS485Setup(num, ref this.PelbeLix_485Set);
				return num;
			}
			else
			{
				return -1;
			}
		}

		// Token: 0x06000CBE RID: 3262 RVA: 0x000B3640 File Offset: 0x000B1840
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
