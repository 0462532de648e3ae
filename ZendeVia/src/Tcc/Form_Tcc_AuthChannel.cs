/*
 * 授权车道: opened by the whitelist sync of Form_Tcc_ReadVehicleNo. It lists the lanes; on OK the
 * checked lanes' IDs go into Form_Tcc_ReadVehicleNo.authChannelList, which the sync grants the
 * vehicles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Lists every lane read by Tcc_ChannelInfoService; OK needs at least one lane checked.
    /// </summary>
    public class Form_Tcc_AuthChannel : Form
    {
        private CheckedListBox listChannel;
        private Button btnOk;
        private Button btnCancel;

        public Form_Tcc_AuthChannel()
        {
            InitializeComponent();
            // The using block disposes the service once the lane list has been read.
            using (Tcc_ChannelInfoService service = new Tcc_ChannelInfoService())
            {
                foreach (Tcc_ChannelInfo channel in service.ReadAllInfoList())
                {
                    // Wrapping each lane keeps its Tcc_ChannelInfo with the item, while the list
                    // shows the lane name through ToString.
                    this.listChannel.Items.Add(new ChannelItem(channel));
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.listChannel.CheckedItems.Count == 0)
            {
                SysMessageBox.ShowMessageBoxStop(this, "请选择要授权的车道！");
                return;
            }
            // Adds to the shared static list on Form_Tcc_ReadVehicleNo without clearing it first,
            // so IDs already there stay.
            foreach (ChannelItem item in this.listChannel.CheckedItems)
            {
                Form_Tcc_ReadVehicleNo.authChannelList.Add(item.Channel.ChannelID);
            }
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// CheckedListBox displays each item's ToString, which is why this wrapper overrides it.
        /// </summary>
        private class ChannelItem
        {
            public readonly Tcc_ChannelInfo Channel;

            public ChannelItem(Tcc_ChannelInfo channel)
            {
                this.Channel = channel;
            }

            public override string ToString()
            {
                return this.Channel.ChannelName;
            }
        }

        private void InitializeComponent()
        {
            this.listChannel = new CheckedListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.listChannel.CheckOnClick = true;
            this.listChannel.Location = new Point(12, 12);
            this.listChannel.Size = new Size(280, 220);

            this.btnOk.Location = new Point(116, 244);
            this.btnOk.Size = new Size(80, 27);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(212, 244);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "取消";

            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 283);
            this.Controls.Add(this.listChannel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "授权车道";
            this.ResumeLayout(false);
        }
    }
}
