/*
 * Fills the forms' combo boxes and list views from the constant tables (Pub_ConstItemInfo:
 * ItemCode as value, ItemName as text), the operators and the grid's columns, and answers the
 * card-class questions on card type codes (hex text such as "3B"). It also carries two pieces of
 * shared state: whether closing the program asks first, and the open monitoring window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;

namespace Tcc_UserLibriary
{
    public static class ConstItemDataMng
    {
        // Card type codes of each class, as Pub_ConstItemService.InitConst writes them.
        private static readonly string[] MonthCardCodes = { "32", "3B", "3C", "3D" };
        private static readonly string[] FreeCardCodes = { "41", "3E" };
        private static readonly string[] SaveCardCodes = { "33", "34", "35", "3A" };
        private static readonly string[] TempCardCodes = { "36", "37", "38", "39", "43", "44", "45", "46" };

        /// <summary>Whether closing the main window asks for confirmation first.</summary>
        public static bool ShowCloseConfirmDialog = true;

        /// <summary>The monitoring window while it is open.</summary>
        public static Form onLineForm;

        /// <summary>First characters of a plate (province abbreviations).</summary>
        public static string[] VehicleNoFirstChs = {
            "京", "津", "沪", "渝", "冀", "豫", "云", "辽", "黑", "湘", "皖", "鲁", "新", "苏", "浙", "赣",
            "鄂", "桂", "甘", "晋", "蒙", "陕", "吉", "闽", "贵", "粤", "青", "藏", "川", "宁", "琼" };

        #region 下拉框
        /// <summary>The constants of one kind, e.g. "VehicleModel".</summary>
        public static void InitComboBox(ComboBox comboBox, string itemKind)
        {
            InitComboBox(comboBox, itemKind, false);
        }

        /// <summary>likeQuery takes every kind whose name contains itemKind ("UserType": fixed and temporary).</summary>
        public static void InitComboBox(ComboBox comboBox, string itemKind, bool likeQuery)
        {
            InitComboBox(comboBox, Pub_ConstItemService.ReadInfoList(itemKind, likeQuery), "ItemCode", "ItemName");
        }

        public static void InitComboBox(ComboBox comboBox, IList dataSource, string valueMember, string displayMember)
        {
            comboBox.DataSource = null;
            comboBox.DisplayMember = displayMember;
            comboBox.ValueMember = valueMember;
            comboBox.DataSource = dataSource;
        }

        /// <summary>Plain text items, e.g. VehicleNoFirstChs.</summary>
        public static void InitComboBox(ComboBox comboBox, string[] items)
        {
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>Constants of a kind after an empty "all" entry (empty value).</summary>
        public static void InitDevComboBox(ComboBox comboBox, string itemKind)
        {
            List<Pub_ConstItemInfo> items = Pub_ConstItemService.ReadInfoList(itemKind) ?? new List<Pub_ConstItemInfo>();
            items.Insert(0, new Pub_ConstItemInfo(string.Empty, "所有型号", itemKind));
            InitComboBox(comboBox, items, "ItemCode", "ItemName");
        }

        /// <summary>"所有操作员" (value "-1") and every operator (value OptCode).</summary>
        public static void InitOptComboBox(ComboBox comboBox)
        {
            InitComboBox(comboBox, optionList("-1"), "Key", "Value");
        }

        /// <summary>As InitOptComboBox, but the "所有操作员" entry has its text as value.</summary>
        public static void InitOptComboBox_Ex(ComboBox comboBox)
        {
            InitComboBox(comboBox, optionList("所有操作员"), "Key", "Value");
        }

        private static List<KeyValuePair<string, string>> optionList(string allValue)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>(allValue, "所有操作员"));
            using (Db_Service db = new Db_Service())
            {
                foreach (Pub_OptInfo opt in db.Pub_OptInfoTable.OrderBy(p => p.OptCode).ToList())
                {
                    list.Add(new KeyValuePair<string, string>(opt.OptCode, opt.OptName));
                }
            }
            return list;
        }

        /// <summary>"所有车类" (empty value) and every fixed and temporary card type.</summary>
        public static void InitUserTypeComBox(ComboBox comboBox)
        {
            List<Pub_ConstItemInfo> items = userTypeList();
            items.Insert(0, new Pub_ConstItemInfo(string.Empty, "所有车类", "UserType"));
            InitComboBox(comboBox, items, "ItemCode", "ItemName");
        }

        /// <summary>
        /// As InitUserTypeComBox with the four classes between: "-1" free, "-2" monthly, "-3"
        /// stored value, "-4" temporary (the reports turn them into their code lists).
        /// </summary>
        public static void InitAllUserTypeComBox(ComboBox comboBox)
        {
            List<Pub_ConstItemInfo> items = userTypeList();
            items.InsertRange(0, new[] {
                new Pub_ConstItemInfo(string.Empty, "所有车类", "UserType"),
                new Pub_ConstItemInfo("-1", "免费车", "UserType"),
                new Pub_ConstItemInfo("-2", "月租车", "UserType"),
                new Pub_ConstItemInfo("-3", "储值车", "UserType"),
                new Pub_ConstItemInfo("-4", "临时车", "UserType") });
            InitComboBox(comboBox, items, "ItemCode", "ItemName");
        }

        /// <summary>The fixed card types (monthly and free).</summary>
        public static void InitFixUserComboBox(ComboBox comboBox)
        {
            InitComboBox(comboBox, "FixUserType");
        }

        private static List<Pub_ConstItemInfo> userTypeList()
        {
            List<Pub_ConstItemInfo> items = new List<Pub_ConstItemInfo>();
            items.AddRange(Pub_ConstItemService.ReadInfoList("FixUserType") ?? new List<Pub_ConstItemInfo>());
            items.AddRange(Pub_ConstItemService.ReadInfoList("TempUserType") ?? new List<Pub_ConstItemInfo>());
            return items;
        }

        /// <summary>Visitor release states: -1 all, 0 not released, 1 released.</summary>
        public static void InitReleaseStateComboBox(ComboBox comboBox)
        {
            InitComboBox(comboBox, stateList("未放行", "已放行"), "Key", "Value");
        }

        /// <summary>Visitor approval states: -1 all, 0 not approved, 1 approved, 2 refused.</summary>
        public static void InitExamStateComboBox(ComboBox comboBox)
        {
            InitComboBox(comboBox, stateList("未审批", "已审批", "审批未通过"), "Key", "Value");
        }

        private static List<KeyValuePair<int, string>> stateList(params string[] names)
        {
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            list.Add(new KeyValuePair<int, string>(-1, "全部"));
            for (int i = 0; i < names.Length; i++)
            {
                list.Add(new KeyValuePair<int, string>(i, names[i]));
            }
            return list;
        }

        /// <summary>
        /// The grid's visible columns (caption shown, property name as value) except those
        /// named in excludeColumns.
        /// </summary>
        public static void initColumnCombobox(ComboBox comboBox, DataGridPager dataGridPager, params string[] excludeColumns)
        {
            fillColumnCombobox(comboBox, dataGridPager, c => !excludeColumns.Contains(c.DataPropertyName));
        }

        /// <summary>Only the visible grid columns named in includeColumns.</summary>
        public static void initincludeColumnCombobox(ComboBox comboBox, DataGridPager dataGridPager, params string[] includeColumns)
        {
            fillColumnCombobox(comboBox, dataGridPager, c => includeColumns.Contains(c.DataPropertyName));
        }

        private static void fillColumnCombobox(ComboBox comboBox, DataGridPager dataGridPager, Func<DataGridViewColumn, bool> take)
        {
            List<KeyValuePair<string, string>> list = dataGridPager.CurDataGridView.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName) && take(c))
                .OrderBy(c => c.DisplayIndex)
                .Select(c => new KeyValuePair<string, string>(c.DataPropertyName, c.HeaderText)).ToList();
            InitComboBox(comboBox, list, "Key", "Value");
        }
        #endregion

        #region 车类列表
        /// <summary>One unchecked row per constant, its code in Tag.</summary>
        public static void InitListView(ListView listView, List<Pub_ConstItemInfo> items)
        {
            listView.Items.Clear();
            listView.CheckBoxes = true;
            if (items == null)
            {
                return;
            }
            foreach (Pub_ConstItemInfo item in items)
            {
                ListViewItem row = new ListViewItem(item.ItemName);
                row.Tag = item.ItemCode;
                listView.Items.Add(row);
            }
        }

        /// <summary>Ticks the rows whose code is in cardTypes (codes as bytes: "3B" is 59); null clears all.</summary>
        public static void SetListViewCardTypes(ListView listView, byte[] cardTypes)
        {
            foreach (ListViewItem row in listView.Items)
            {
                byte code;
                row.Checked = cardTypes != null && tryCode(row, out code) && cardTypes.Contains(code);
            }
        }

        /// <summary>The codes of the ticked rows, as bytes.</summary>
        public static byte[] GetListViewCardTypes(ListView listView)
        {
            List<byte> codes = new List<byte>();
            foreach (ListViewItem row in listView.Items)
            {
                byte code;
                if (row.Checked && tryCode(row, out code))
                {
                    codes.Add(code);
                }
            }
            return codes.ToArray();
        }

        private static bool tryCode(ListViewItem row, out byte code)
        {
            code = 0;
            string text = row.Tag as string;
            return !string.IsNullOrEmpty(text) && byte.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out code);
        }
        #endregion

        #region 车类判断
        public static bool IsMonthCard(string cardTypeCode)
        {
            return isIn(MonthCardCodes, cardTypeCode);
        }

        public static bool IsFreeCard(string cardTypeCode)
        {
            return isIn(FreeCardCodes, cardTypeCode);
        }

        public static bool IsSaveCard(string cardTypeCode)
        {
            return isIn(SaveCardCodes, cardTypeCode);
        }

        public static bool IsTempCard(string cardTypeCode)
        {
            return isIn(TempCardCodes, cardTypeCode);
        }

        private static bool isIn(string[] codes, string cardTypeCode)
        {
            return cardTypeCode != null && codes.Contains(cardTypeCode.Trim().ToUpperInvariant());
        }
        #endregion

        /// <summary>Display name of a payment kind code (MoneyChargeKind), e.g. "04" 微信支付.</summary>
        public static string ChargePayType(string chargeKind)
        {
            return Pub_ConstItemService.GetItemName("MoneyChargeKind", chargeKind);
        }

        /// <summary>Whether the text is an IPv4 address written as four numbers 0-255.</summary>
        public static bool CheckIpAddress(string ipAddress)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                return false;
            }
            string[] parts = ipAddress.Trim().Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                int value;
                if (part.Length == 0 || part.Length > 3 || !part.All(char.IsDigit) || !int.TryParse(part, out value) || value > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>KeyPress handler that lets only digits and Backspace through.</summary>
        public static void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }
    }
}
