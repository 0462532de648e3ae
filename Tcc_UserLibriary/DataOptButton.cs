/*
 * The operation tool strip of the data-management forms: one button per operation kind, each
 * raising OnEventOptTypeDel with its EventOptType. Forms hide the buttons they do not offer and
 * may show panelOptAreal, a panel right of the strip for their own controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tcc_UserLibriary
{
    public class DataOptButton : UserControl
    {
        public BindingNavigator bindingNavigator2;
        public ToolStripButton btQuery;
        public ToolStripSeparator toolStripSeparatorQuery;
        public ToolStripButton btInsert;
        public ToolStripButton btUpdate;
        public ToolStripButton btDelete;
        public ToolStripButton btSave;
        public ToolStripButton btCancel;
        public ToolStripSeparator toolStripSeparator1;
        public ToolStripButton btRefurbish;
        public ToolStripSeparator toolStripSeparator4;
        public ToolStripButton btImport;
        public ToolStripButton btExport;
        public ToolStripSeparator toolStripSeparator7;
        public ToolStripButton btPreview;
        public ToolStripButton btPrint;
        public ToolStripButton btPrintUISet;
        public ToolStripSeparator toolStripSeparator8;
        public ToolStripButton btSelect;
        /// <summary>
        /// Unlike the other buttons, btClose is private, so a form cannot reach it through a field
        /// to hide it.
        /// </summary>
        private ToolStripButton btClose;
        public Panel panelOptAreal;

        /// <summary>
        /// Each button click raises this with that button's kind; with no handler attached, a click
        /// does nothing.
        /// </summary>
        public event EventOptTypeDelegate OnEventOptTypeDel;

        public DataOptButton()
        {
            // Passing false keeps the BindingNavigator from adding its standard record-navigation
            // items, so the strip holds only the buttons and separators added below, in that
            // order.
            bindingNavigator2 = new BindingNavigator(false);
            panelOptAreal = new Panel();

            btQuery = newButton("查询", EventOptType.Query);
            toolStripSeparatorQuery = new ToolStripSeparator();
            btInsert = newButton("新增", EventOptType.Insert);
            btUpdate = newButton("修改", EventOptType.Update);
            btDelete = newButton("删除", EventOptType.Delete);
            btSave = newButton("保存", EventOptType.Save);
            btCancel = newButton("取消", EventOptType.Cancel);
            toolStripSeparator1 = new ToolStripSeparator();
            btRefurbish = newButton("刷新", EventOptType.Refurbish);
            toolStripSeparator4 = new ToolStripSeparator();
            btImport = newButton("导入", EventOptType.Import);
            btExport = newButton("导出", EventOptType.Export);
            toolStripSeparator7 = new ToolStripSeparator();
            btPreview = newButton("预览", EventOptType.Preview);
            btPrint = newButton("打印", EventOptType.Print);
            btPrintUISet = newButton("打印设置", EventOptType.PrintSet);
            toolStripSeparator8 = new ToolStripSeparator();
            btSelect = newButton("选择列", EventOptType.Column);
            btClose = newButton("关闭", EventOptType.Close);

            // Layout is suspended on both the control and the navigator while items and docking
            // are set. It is resumed inner first, then outer, so the strip is laid out once at the
            // end.
            SuspendLayout();
            bindingNavigator2.SuspendLayout();
            bindingNavigator2.Dock = DockStyle.Fill;
            bindingNavigator2.GripStyle = ToolStripGripStyle.Hidden;
            bindingNavigator2.ImageScalingSize = new Size(24, 24);
            bindingNavigator2.Items.AddRange(new ToolStripItem[] {
                btQuery, toolStripSeparatorQuery, btInsert, btUpdate, btDelete, btSave, btCancel,
                toolStripSeparator1, btRefurbish, toolStripSeparator4, btImport, btExport,
                toolStripSeparator7, btPreview, btPrint, btPrintUISet, toolStripSeparator8, btSelect, btClose });
            bindingNavigator2.Name = "bindingNavigator2";

            // Docked right at 300 pixels and hidden at first. While OtherArealVisible is true, the
            // Fill-docked navigator gets only the width left of it.
            panelOptAreal.Dock = DockStyle.Right;
            panelOptAreal.Name = "panelOptAreal";
            panelOptAreal.Width = 300;
            panelOptAreal.Visible = false;

            // The panel is added after the navigator, so docking lays it out first and the
            // Fill-docked strip takes what remains.
            Controls.Add(bindingNavigator2);
            Controls.Add(panelOptAreal);
            Name = "DataOptButton";
            Size = new Size(889, 39);
            bindingNavigator2.ResumeLayout(false);
            bindingNavigator2.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>Shows or hides the form's own area right of the buttons.</summary>
        public bool OtherArealVisible
        {
            get { return panelOptAreal.Visible; }
            set { panelOptAreal.Visible = value; }
        }

        /// <summary>
        /// Buttons show text only. Name is "bt" plus the enum name, so for example PrintSet gives
        /// "btPrintSet", which differs from the field name btPrintUISet.
        /// </summary>
        private ToolStripButton newButton(string text, EventOptType optType)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.Name = "bt" + optType;
            // The anonymous handler captures this call's optType, so each button keeps its own
            // kind.
            button.Click += delegate(object sender, EventArgs e) { raise(optType); };
            return button;
        }

        private void raise(EventOptType optType)
        {
            // The event is read into a local before the null check, so a handler removed between
            // the check and the call cannot leave a null delegate to invoke.
            EventOptTypeDelegate handler = OnEventOptTypeDel;
            if (handler != null)
            {
                handler(optType);
            }
        }
    }
}
