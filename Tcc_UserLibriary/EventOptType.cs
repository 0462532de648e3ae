/*
 * The operation kinds a data-management form handles, and the delegates its shared controls
 * (DataOptButton, DataGridPager, the department and module trees) raise.
 * FormBaseInfo casts a kind below 10 straight to Db_Services.DataOptType, so Query, Insert, Update
 * and Delete keep that enum's numbering (Browse/Query 0, Insert 1, Update 2, Delete 3); every other
 * kind starts at 10, so raising it leaves the form's mode as it was (a Save still knows whether it
 * inserts or updates). When the base form asks its form to read the data again (after a refresh
 * or a cancel) it raises Query, which also puts the form back in query mode.
 */
using System;
using System.Windows.Forms;

namespace Tcc_UserLibriary
{
    public enum EventOptType
    {
        Query = 0,                  //查询
        Insert = 1,                 //新增
        Update = 2,                 //修改
        Delete = 3,                 //删除
        Save = 10,                  //保存
        Cancel,                     //取消
        Refurbish,                  //刷新
        Import,                     //导入
        Export,                     //导出
        Preview,                    //打印预览
        Print,                      //打印
        PrintSet,                   //打印设置
        Column,                     //选择显示列
        Close,                      //关闭
        /// <summary>An edit field lost focus or took Enter: its value goes into the current grid row.</summary>
        MngFormDataLeave
    }

    public delegate void EventOptTypeDelegate(EventOptType eventOptType);
    public delegate void EventRowChange();
    public delegate void EventPageChange(EventArgs e);
    public delegate void EventCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns);
    public delegate void EventColumnVisibleChange();
    public delegate void EventTreeNodeChange(TreeNode treeNode);
}
