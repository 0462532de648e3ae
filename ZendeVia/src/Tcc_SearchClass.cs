/*
 * Builds a SQL WHERE fragment from up to seven UI rows. Each row holds a field, an operator and a
 * typed value, and rows are joined by and/or. The caller passes display names, column names, table
 * and alias through InitCondtion, which starts a one-shot timer. Load fills the operator and
 * and/or lists; the timer tick reads column types with a schema-only query and binds the field
 * lists. The selection handlers unlock each row only after the row above is set, and clearing a
 * link cascades down the rows. On confirm, GetCondtionInfo walks the rows through GetTempConetion,
 * and the caller reads the text back through searchwhere.
 */
using Db_Models;
using Db_Services;
using Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ZendeVia
{
       
    public partial class Tcc_SearchClass : Form
    {
        /// <summary>
        /// Set while lists are bound in code, so the field-box SelectedIndexChanged handlers return
        /// at once instead of reacting to DataSource and SelectedIndex changes made by the form
        /// itself.
        /// </summary>
        bool LoadFlag = false ;
        /// <summary>
        /// CLR type names of the queried columns by position, e.g. "System.DateTime"; a field's
        /// position in EnList indexes this array, which picks the editor shown and the way the
        /// value is written into the SQL.
        /// </summary>
        string[] FilesType;

        /// <summary>
        /// Comma-separated display names, paired by position with the comma-separated column names
        /// in ShowEnList; both must be non-empty before the timer binds anything.
        /// </summary>
        private string ShowChList = "";
        private string ShowEnList = "";
        /// <summary>
        /// Table queried for column types; if empty, the timer tick stops with a title message and
        /// the condition group stays disabled.
        /// </summary>
        private string TablleName = "";
        /// <summary>
        /// Prefixed verbatim to every column name in the condition, so a value such as "a." gives
        /// "a.Name"; it must carry its own separator.
        /// </summary>
        private string TBAliasName = "";
        /// <summary>
        /// Result read by the caller; only the confirm button sets it, so leaving through the exit
        /// button keeps the previous value, which is empty on a fresh form.
        /// </summary>
        private string SearchWhere = "";
        /// <summary>
        /// Each GetFielsNameInfo call appends every column item here, so after the timer binds the
        /// seven field boxes the list holds each column seven times; InitFilesName binds it as it
        /// stands.
        /// </summary>
        private List<Pub_ConstItemInfo> FilesList = new List<Pub_ConstItemInfo>();

        public Tcc_SearchClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the condition built at confirm time, e.g. " 1 = 1" when the first row is left on
        /// the all-records entry.
        /// </summary>
        public string searchwhere {
            get { return SearchWhere; }
        }       

        /// <summary>
        /// 条件窗口初始化
        /// </summary>
        /// <param name="ChList"></param>
        /// <param name="EnList"></param>
        /// <param name="TbName"></param>
        /// <param name="AliasName"></param>
        public void InitCondtion(string ChList,string EnList, string TbName, string AliasName) {
            ShowChList = ChList;
            ShowEnList = EnList;
            TablleName = TbName;
            TBAliasName = AliasName; 
            this.timer1.Interval = 200;
            this.timer1.Enabled = true; 
        }
       
 
        /// <summary>
        /// 窗口加载 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tcc_SearchClass_Load(object sender, EventArgs e)
        {
            // LoadFlag covers the whole setup, so no field-box handler reacts while the and/or and
            // operator lists are bound.
            LoadFlag = true ;
            // Every row starts with an empty, disabled text box in view and its date picker
            // hidden; DisplayTextOrTime swaps them once a field is chosen.
            this.Dt1Timer.Visible = false ;
            this.Dt2Timer.Visible = false;
            this.Dt3Timer.Visible = false;
            this.Dt4Timer.Visible = false;
            this.Dt5Timer.Visible = false;
            this.Dt6Timer.Visible = false;
            this.Dt7Timer.Visible = false;

            this.Txt1Value.Visible = true;
            this.Txt1Value.Text = "";
            this.Txt1Value.Enabled = false;

            this.Txt2Value.Visible = true;
            this.Txt2Value.Text = "";
            this.Txt2Value.Enabled = false;

            this.Txt3Value.Visible = true;
            this.Txt3Value.Text = "";
            this.Txt3Value.Enabled = false;

            this.Txt4Value.Visible = true;
            this.Txt4Value.Text = "";
            this.Txt4Value.Enabled = false;

            this.Txt5Value.Visible = true;
            this.Txt5Value.Text = "";
            this.Txt5Value.Enabled = false;

            this.Txt6Value.Visible = true;
            this.Txt6Value.Text = "";
            this.Txt6Value.Enabled = false;

            this.Txt7Value.Visible = true;
            this.Txt7Value.Text = "";
            this.Txt7Value.Enabled = false;


            // Operators and links are bound here, before the timer binds the fields; all start
            // disabled and are enabled row by row by the selection handlers.
            this.loadCbOpChar(this.Cb1OpChar);
            this.loadCbOpChar(this.Cb2OpChar);
            this.loadCbOpChar(this.Cb3OpChar);
            this.loadCbOpChar(this.Cb4OpChar);
            this.loadCbOpChar(this.Cb5OpChar);
            this.loadCbOpChar(this.Cb6OpChar);
            this.loadCbOpChar(this.Cb7OpChar);
            loadCbAndOrInfo(this.Cb7AndOr);
            loadCbAndOrInfo(this.Cb6AndOr);
            loadCbAndOrInfo(this.Cb5AndOr);
            loadCbAndOrInfo(this.Cb4AndOr);
            loadCbAndOrInfo(this.Cb3AndOr);
            loadCbAndOrInfo(this.Cb2AndOr);

            LoadFlag = false ;
        }

        /// <summary>
        /// 清除已经选择的内容
        /// </summary>
        private void InitClear()
        {
            // Index 0 of the first field box is the all-records entry; if this changes the
            // selection, CbFiles1Name_SelectedIndexChanged runs and also clears row one's editors.
            this.CbFiles1Name.SelectedIndex = 0;            
            
            // Setting a link to its blank entry fires its handler, which clears that row and
            // resets the next link, so rows two to seven empty in a chain; the explicit resets
            // below cover links already at index 0, which raise no event.
            this.Cb2AndOr.SelectedIndex = 0;            
                       
            this.Cb3AndOr.SelectedIndex = 0;
         
            this.Cb4AndOr.SelectedIndex = 0;
          
            this.Cb5AndOr.SelectedIndex = 0;
          
            this.Cb6AndOr.SelectedIndex = 0;
           
            this.Cb7AndOr.SelectedIndex = 0;


            // Links stay disabled until a field is picked in the row above, whose field handler
            // enables the next one.
            this.Cb2AndOr.Enabled = false;           
            this.Cb3AndOr.Enabled = false;        
            this.Cb4AndOr.Enabled = false;        
            this.Cb5AndOr.Enabled = false;        
            this.Cb6AndOr.Enabled = false;        
            this.Cb7AndOr.Enabled = false;        
        }

        /// <summary>
        /// 关系位
        /// </summary>
        /// <param name="InitBox"></param>
        private void loadCbAndOrInfo(ComboBox InitBox) {
            // Index 0 is a blank "None" entry meaning the row is unused; the handlers and
            // GetTempConetion treat any index below 1 as no link, and ItemCode "and" or "or" is
            // inserted into the SQL as the joiner.
            InitBox.Items.Clear();
            InitBox.Enabled = false;
            List<Pub_ConstItemInfo> MyMode = new List<Pub_ConstItemInfo>();
            Pub_ConstItemInfo mymd = new Pub_ConstItemInfo();
            mymd.ItemName = "";
            mymd.ItemCode = "None";
            MyMode.Add(mymd);
            mymd = new Pub_ConstItemInfo();
            mymd.ItemName = "并且";
            mymd.ItemCode = "and";
            MyMode.Add(mymd);
            mymd = new Pub_ConstItemInfo();
            mymd.ItemName = "或者";
            mymd.ItemCode = "or";
            MyMode.Add(mymd);

            // SelectedValue then returns ItemCode, which GetTempConetion reads; ItemName is what
            // the user sees.
            InitBox.ValueMember = "ItemCode";
            InitBox.DisplayMember = "ItemName";
            InitBox.DataSource = MyMode;
            InitBox.SelectedIndex = 0;
        }
        /// <summary>
        /// 显示可查信息的字段
        /// </summary>
        /// <param name="FilesBox"></param>
        private void InitFilesName(ComboBox FilesBox)
        {
            // A box that already has items is left unchanged.
            if (FilesBox.Items.Count > 0) { return; }
            if (FilesList != null )
            {
                // LoadFlag keeps the field handlers quiet while binding; selecting -1 leaves no
                // field chosen.
                LoadFlag = true;
                List<Pub_ConstItemInfo> lstr = FilesList;

                FilesBox.ValueMember = "ItemCode";
                FilesBox.DisplayMember = "ItemName";
                FilesBox.DataSource = lstr;
                FilesBox.SelectedIndex = -1;
                FilesBox.Enabled = true;
                LoadFlag = false;
            }
            else
            {
                FilesBox.DataSource = null;
                FilesBox.Enabled = false ;
            }
        }

        /// <summary>
        /// 加载操作符
        /// </summary>
        /// <param name="CbOp"></param>
        private void loadCbOpChar(ComboBox CbOp)
        {
            // Box starts disabled with "=" selected; the row's field handler enables it.
            CbOp.Enabled = false ;
             
                CbOp.Items.Clear();
    
                List<Pub_ConstItemInfo> MyMode = new List<Pub_ConstItemInfo>();

                // ItemCode is inserted verbatim between column and value in the SQL; ItemName is
                // the label shown.
                Pub_ConstItemInfo TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "等于";
                TempInfo.ItemCode = "=";                
                MyMode.Add(TempInfo);

                TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "大于";
                TempInfo.ItemCode = ">";
                MyMode.Add(TempInfo);

                TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "大于等于";
                TempInfo.ItemCode = ">=";
                MyMode.Add(TempInfo);

                TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "小于";
                TempInfo.ItemCode = "<";
                MyMode.Add(TempInfo);

                TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "小于等于";
                TempInfo.ItemCode = "<=";
                MyMode.Add(TempInfo);

                TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "不等于";
                TempInfo.ItemCode = "<>";
                MyMode.Add(TempInfo);

                // Both "like" and "not like" contain "like", which GetTempConetion finds with
                // IndexOf to wrap text values in % wildcards, e.g. abc becomes '%abc%'.
                TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "包含";
                TempInfo.ItemCode = "like";
                MyMode.Add(TempInfo);

                 TempInfo = new Pub_ConstItemInfo();
                TempInfo.ItemName = "不包含";
                TempInfo.ItemCode = "not like";
                MyMode.Add(TempInfo);
             
                CbOp.ValueMember = "ItemCode";
                CbOp.DisplayMember = "ItemName";
                CbOp.DataSource = MyMode;
                CbOp.SelectedIndex = 0 ;             
         
        }
        /// <summary>
        /// 计时器事件 加载显示名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        { 
            // LoadFlag is set first so binding the seven field boxes triggers no handler work; on
            // the early returns below, groupBox1, disabled in the designer, stays disabled and
            // only the title shows the reason.
            LoadFlag = true;
            // Disabling the timer inside its own tick makes the work run once.
            timer1.Enabled = false;
            this.BtnClear.Enabled = false;

            if (TablleName.Length == 0)
            {
                this.Text = "数据表未指定";
                return;
            }
            if ((ShowChList.Length == 0) || (ShowEnList.Length == 0))
            {
                this.Text = "要查询的(中文)字段未指定";
                return;
            }

            // "top 0" returns no rows, only the result's column schema, so the column types are
            // read without loading data; the column list and table name are concatenated as given.
            string TbSql = "select top 0 " + ShowEnList + " from " + TablleName;
            DataTable dt= SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString,TbSql);
            // A null result is reported as a missing table, and a result with no columns as
            // missing fields.
            if(dt==null){
            this.Text = "指定的数据表不存在";
             return ;
            }
            if (dt.Columns.Count == 0) {
                this.Text = "指定的数据表无指定字段内容";
                return;
            }
            // Types are stored in result column order, which matches EnList order when each entry
            // names one column, e.g. "Name,Dt" gives System.String then System.DateTime.
            FilesType = new string[dt.Columns.Count];
            for (int i = 0; i < dt.Columns.Count; i++) {
                FilesType[i] = dt.Columns[i].DataType.ToString();
            }
            // Rows seven to two get only the columns. Row one, bound last with first 0, also gets
            // the all-records entry at index 0, so its indexes run one ahead of the other rows.
            GetFielsNameInfo(this.CbFiles7Name,6);
            GetFielsNameInfo(this.CbFiles6Name,5);
            GetFielsNameInfo(this.CbFiles5Name,4);
            GetFielsNameInfo(this.CbFiles4Name,3);
            GetFielsNameInfo(this.CbFiles3Name,2);
            GetFielsNameInfo(this.CbFiles2Name,1);
            GetFielsNameInfo(this.CbFiles1Name, 0);

            this.BtnClear.Enabled = true;
            this.groupBox1.Enabled = true;
            LoadFlag = false;
        }
        /// <summary>
        /// 初始化查询项目内容
        /// </summary>
        /// <param name="CbFn"></param>
        private void GetFielsNameInfo(ComboBox CbFn,int first)
        {
           // Display names and column names are paired by position: with ChList "Title" and EnList
           // "Name,Qty" the items are (Name, Title) and (Qty, Qty), because a missing display name
           // falls back to the column name.
           string[] ChList = ShowChList.Split(new char[] { ',' });
           string[] EnList = ShowEnList.Split(new char[] { ',' });
          
            int Chlen= ChList.Length;
            int Enlen = EnList.Length;
             
            int i = 0;
            List<Pub_ConstItemInfo> MyMode = new List<Pub_ConstItemInfo>();

            // The loop runs over EnList, so extra display names beyond the column count are
            // ignored.
            for (i = 0; i < Enlen; i++)
            {
                Pub_ConstItemInfo mym = new Pub_ConstItemInfo();
                mym.ItemCode = EnList[i];
                if (i < Chlen)
                {
                    mym.ItemName = ChList[i];
                }
                else
                {
                    mym.ItemName = EnList[i];
                }
                MyMode.Add(mym);
                FilesList.Add(mym);
            }
            // Row one gets the "All" entry and is selected and enabled at once; the other rows
            // start unselected and disabled until their link is set.
            if (first == 0)
            {
                Pub_ConstItemInfo mym = new Pub_ConstItemInfo();
                mym.ItemName = "所有记录";
                mym.ItemCode = "All";
                MyMode.Insert(0, mym);                              

                CbFn.ValueMember = "ItemCode";
                CbFn.DisplayMember = "ItemName";
                CbFn.DataSource = MyMode;
                CbFn.SelectedIndex = 0;
                CbFn.Enabled = true ;
            }
            else
            {
                CbFn.ValueMember = "ItemCode";
                CbFn.DisplayMember = "ItemName";
                CbFn.DataSource = MyMode;
                CbFn.SelectedIndex = -1;
                CbFn.Enabled = false;
            }


        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            InitClear();
        }

        private void Cb2AndOr_SelectedIndexChanged(object sender, EventArgs e)
        {  
            // Choosing and or or unlocks this row's field box; the operator and value are unlocked
            // later by the field handler.
            if (Cb2AndOr.SelectedIndex > 0)
            {                
                this.CbFiles2Name.Enabled = true ;
            }
            else
            {
                 // Resetting the next link first fires its handler, so clearing row two also
                 // clears rows three to seven in a chain; then this row's field, operator and
                 // value are emptied and disabled.
                 this.Cb3AndOr.SelectedIndex = 0;
                 this.Cb2OpChar.Enabled = false;
                 this.CbFiles2Name.SelectedIndex = -1;
                 this.CbFiles2Name.Enabled = false;
                 this.Dt2Timer.Visible = false;
                 this.Txt2Value.Visible = true; 
                 this.Txt2Value.Enabled = false;
                 this.Txt2Value.Text = "";
            }
        }

        private void Cb3AndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Cb3AndOr.SelectedIndex>0){                
                this.CbFiles3Name.Enabled = true ;            
            }else{
                // Same chain as row two: resets the next link before clearing this row.
                this.Cb4AndOr.SelectedIndex = 0;                
                this.CbFiles3Name.SelectedIndex = -1;
                this.CbFiles3Name.Enabled = false;     
                this.Cb3OpChar.Enabled = false;
                this.Dt3Timer.Visible = false;
                 this.Txt3Value.Visible = true; 
                 this.Txt3Value.Enabled = false;
                 this.Txt3Value.Text = "";
            }
        }

        private void Cb4AndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Cb4AndOr.SelectedIndex>0){
                
                this.CbFiles4Name.Enabled = true ;
              
            }else{
                // Cascades to row five before clearing this row.
                this.Cb5AndOr.SelectedIndex = 0;                
                this.CbFiles4Name.SelectedIndex = -1;
                this.CbFiles4Name.Enabled = false;
                  this.Cb4OpChar.Enabled = false;
                  this.Dt4Timer.Visible = false;
                 this.Txt4Value.Visible = true; 
                 this.Txt4Value.Enabled = false;
                 this.Txt4Value.Text = "";
            }
        }

        private void Cb5AndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Cb5AndOr.SelectedIndex>0){
                
                this.CbFiles5Name.Enabled = true ;
            }else{
                // Cascades to row six before clearing this row.
                this.Cb6AndOr.SelectedIndex = 0;                
                this.CbFiles5Name.SelectedIndex = -1;
                this.CbFiles5Name.Enabled = false;
                 this.Cb5OpChar.Enabled = false;
                 this.Dt5Timer.Visible = false;
                 this.Txt5Value.Visible = true; 
                 this.Txt5Value.Enabled = false;
                 this.Txt5Value.Text = "";
            }
        }

        private void Cb6AndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Cb6AndOr.SelectedIndex>0){
                
                this.CbFiles6Name.Enabled = true;
              
            }else{
                // Cascades to row seven before clearing this row.
                this.Cb7AndOr.SelectedIndex = 0;       
                this.CbFiles6Name.SelectedIndex = -1;
                this.CbFiles6Name.Enabled = false;
                 this.Cb6OpChar.Enabled = false;
                 this.Dt6Timer.Visible = false;
                 this.Txt6Value.Visible = true; 
                 this.Txt6Value.Enabled = false; 
                 this.Txt6Value.Text = "";
            }
        }

        private void Cb7AndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Cb7AndOr.SelectedIndex>0){
              
                this.CbFiles7Name.Enabled = true ;
            }else{
                // Row seven is the last, so its reset has no next link to cascade to.
                this.CbFiles7Name.SelectedIndex = -1;
                this.CbFiles7Name.Enabled = false;  
                this.Cb7OpChar.Enabled = false;
                this.Dt7Timer.Visible = false;
                 this.Txt7Value.Visible = true; 
                 this.Txt7Value.Enabled = false;
                 this.Txt7Value.Text = "";
            }
        }

        private void CbFiles1Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns during programmatic binding. Setting LoadFlag here stops InitClear, which
            // sets this box back to index 0, from re-entering this handler.
            if (LoadFlag) return;
            LoadFlag = true;
            // Index 0 is the all-records entry, which clears all rows and row one's value.
            if (CbFiles1Name.SelectedIndex == 0)
            {
                InitClear();
                this.Cb1OpChar.Enabled = false;
                this.Dt1Timer.Visible = false;
                this.Txt1Value.Visible = true; 
                this.Txt1Value.Enabled = false;
                this.Txt1Value.Text = "";
            }
            else
            {
                this.Cb1OpChar.Enabled = true;
                this.Cb2AndOr.Enabled = true;

                // Subtracts 1 for the all-records entry: the second column, at index 2 in this
                // box, uses FilesType[1].
                DisplayTextOrTime(CbFiles1Name.SelectedIndex - 1, this.Dt1Timer, this.Txt1Value);
                           
            }
            LoadFlag = false;
        }       

        private void CbFiles2Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These rows have no extra entry, so the index is the column position directly; a
            // reset to -1 by the link handler lands in the else branch and disables the operator.
            if (this.LoadFlag) return;            
            if (CbFiles2Name.SelectedIndex >= 0)
            {
                this.Cb2OpChar.Enabled = true;
                // Picking a field unlocks the next row's link, which is how the chain of rows
                // grows.
                this.Cb3AndOr.Enabled = true;                
                 
                DisplayTextOrTime(CbFiles2Name.SelectedIndex, this.Dt2Timer, this.Txt2Value);
            }
            else { 
                this.Cb2OpChar.Enabled = false;
            }
        }



        private void CbFiles3Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LoadFlag) return;
            // Same as row two, without an else branch for a reset to -1.
            if (CbFiles3Name.SelectedIndex >= 0)
            {
                this.Cb3OpChar.Enabled = true;
                this.Cb4AndOr.Enabled = true;

                DisplayTextOrTime(CbFiles3Name.SelectedIndex, this.Dt3Timer, this.Txt3Value);
            }
        }

        private void CbFiles4Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LoadFlag) return;
            if (CbFiles4Name.SelectedIndex >= 0)
            {
                this.Cb4OpChar.Enabled = true;
                this.Cb5AndOr.Enabled = true;
                DisplayTextOrTime(CbFiles4Name.SelectedIndex, this.Dt4Timer, this.Txt4Value);
            }
        }

        private void CbFiles5Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LoadFlag) return;
            if (CbFiles5Name.SelectedIndex >= 0)
            {
                this.Cb5OpChar.Enabled = true;
                this.Cb6AndOr.Enabled = true;
                DisplayTextOrTime(CbFiles5Name.SelectedIndex, this.Dt5Timer, this.Txt5Value);
            }
        }

        private void CbFiles6Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LoadFlag) return;
            if (CbFiles6Name.SelectedIndex >= 0)
            {
                this.Cb6OpChar.Enabled = true;
                this.Cb7AndOr.Enabled = true;
                DisplayTextOrTime(CbFiles6Name.SelectedIndex,this.Dt6Timer,this.Txt6Value);
            }
        }

        private void CbFiles7Name_SelectedIndexChanged(object sender, EventArgs e)
        {
             if (this.LoadFlag) return;
             if (CbFiles7Name.SelectedIndex >= 0)
            {
                // Last row: there is no next link to enable.
                this.Cb7OpChar.Enabled = true;
                DisplayTextOrTime(CbFiles7Name.SelectedIndex,this.Dt7Timer,this.Txt7Value);
            }
        }
        /// <summary>
        /// 根据类型决定显示文本还是时间
        /// </summary>
        /// <param name="k"></param>
        /// <param name="ShowPk"></param>
        /// <param name="ShowCb"></param>
        private void DisplayTextOrTime(int k, DateTimePicker ShowPk,TextBox ShowCb) {

            // Does nothing until the timer has read the column types.
            if ((FilesType != null)&&(FilesType.Length>0))
            {
                // An index past the end is clamped to the last column.
                if (k >= FilesType.Length) k = FilesType.Length - 1 ;
                string tps = FilesType[k];
                // Only System.DateTime gets the picker, preset to now; any other type, e.g.
                // System.Int32 or System.String, gets an emptied text box.
                switch (tps)
                {
                    case "System.DateTime":
                        {
                            ShowPk.Visible = true;
                            ShowPk.Enabled = true;
                            ShowPk.Value = DateTime.Now;
                            ShowCb.Visible = false;
                            ShowCb.Enabled = false; 
                        } 
                        break;
                    default:
                        {
                            ShowPk.Visible = false;
                            ShowPk.Enabled = false; 
                            ShowCb.Visible = true;
                            ShowCb.Enabled = true;
                            ShowCb.Text = "";
                        }
                        break;
                }

            }
        }
       
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK closes the modal form; the caller then reads searchwhere.
            SearchWhere = GetCondtionInfo();
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 查询条件
        /// </summary>
        /// <returns></returns>
        private string GetCondtionInfo()
        {

            string sqlCon = "" ;
            // Row one on the all-records entry yields " 1 = 1", which every row satisfies, and the
            // other rows are ignored.
            if (CbFiles1Name.Text.Equals("所有记录")) return " 1 = 1";
            // Row one passes no link box, so the text starts with no leading and/or.
            sqlCon = GetTempConetion(null, this.CbFiles1Name, this.Cb1OpChar, this.Dt1Timer, this.Txt1Value);
            // Later rows are appended in order, and GetTempConetion returns "" for a row whose
            // link is blank. Example: row one Name = abc, and row two "and" Price > 5 on a decimal
            // column with alias "a.", give " a.Name = 'abc' and  a.Price > 5".
            if (Cb2AndOr.SelectedIndex < 0) {
                return sqlCon;
            }

            sqlCon += GetTempConetion(Cb2AndOr, CbFiles2Name, Cb2OpChar, Dt2Timer, Txt2Value);

            if (Cb3AndOr.SelectedIndex < 0)
            {
                return sqlCon;
            }

            sqlCon += GetTempConetion(Cb3AndOr, CbFiles3Name, Cb3OpChar, Dt3Timer, Txt3Value);

            if (Cb4AndOr.SelectedIndex < 0)
            {
                return sqlCon;
            }

            sqlCon += GetTempConetion(Cb4AndOr, CbFiles4Name, Cb4OpChar, Dt4Timer, Txt4Value);
            if (Cb5AndOr.SelectedIndex < 0)
            {
                return sqlCon;
            }

            sqlCon += GetTempConetion(Cb5AndOr, CbFiles5Name, Cb5OpChar, Dt5Timer, Txt5Value);
            if (Cb6AndOr.SelectedIndex < 0)
            {
                return sqlCon;
            }

            sqlCon += GetTempConetion(Cb6AndOr, CbFiles6Name, Cb6OpChar, Dt6Timer, Txt6Value);
            if (Cb7AndOr.SelectedIndex < 0)
            {
                return sqlCon;
            }

            sqlCon += GetTempConetion(Cb7AndOr, CbFiles7Name, Cb7OpChar, Dt7Timer, Txt7Value);

            return sqlCon;
        }
        /// <summary>
        /// 根据界面构建sql变量
        /// </summary>
        /// <param name="CbLj">逻辑变量</param>
        /// <param name="FilesName">字段名编辑值</param>
        /// <param name="CbOp">操作符编辑值</param>
        /// <param name="DtTimer">时间值编辑值</param>
        /// <param name="CvValues">输入值编辑</param>
        /// <returns></returns>
        private string GetTempConetion(ComboBox CbLj,ComboBox FilesName,ComboBox CbOp,DateTimePicker DtTimer,TextBox CvValues){
             string Result = "";
             string tbField = "";
             string OpName = "";
             string tbValue = "";
             string yj = "";
             int j = 0;
             int IndexLk = -1; 
            // With a link box, the field index equals the column index; row one has no link box
            // and subtracts its all-records entry.
            if (CbLj != null)
            {
                // A blank link means the row is unused, so it adds nothing.
                if (CbLj.SelectedIndex < 1) {                 
                    return "";
                }
                j = FilesName.SelectedIndex ;
                // The link is padded with spaces, e.g. " and ", so it separates from the previous
                // fragment.
                yj = " " + CbLj.SelectedValue.ToString()+" ";
            }
            else
            {
                j = FilesName.SelectedIndex - 1;
            }

            // No field chosen (-1), or row one on all-records (0 - 1), yields an empty fragment.
            if (j < 0) return "";

            // The column comes from the field's ItemCode, with the alias prefixed directly.
            tbField = this.TBAliasName + FilesName.SelectedValue.ToString();
            OpName = CbOp.SelectedValue.ToString();

            IndexLk = OpName.IndexOf("like");

            // Single quotes are doubled inside the literal, so O'Neil becomes O''Neil.
            string safeText = CvValues.Text.Replace("'", "''");
            decimal numValue;

             // The column type picks how the value is written.
             switch (this.FilesType[j]) { 
                 case "System.DateTime" :
                            // The date comes from the picker and the text box is not read; a like
                            // operator gets no % wrapping here.
                            tbValue = "'" + DtTimer.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";                
                     break ;
                 case "System.Decimal" :
                 case "System.Double" :
                 case "System.Single" :
                            // Parsed with invariant culture and Float style, so "12.50" is written
                            // bare as 12.50; text that fails to parse, e.g. empty, is written as
                            // NULL instead (like keeps it quoted as a pattern), and like gets no %
                            // here.
                            if (decimal.TryParse(CvValues.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out numValue))
                            {
                                tbValue = numValue.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                tbValue = IndexLk < 0 ? "NULL" : "'" + safeText + "'";
                            }
                          break ;
                 // All other types, integers and strings included, are quoted; like and not like
                 // wrap the value in %.
                 default :
                     if(IndexLk<0){
                        tbValue ="'" + safeText + "'";
                     }else{
                         tbValue = "'%"+safeText +"%'" ;
                     }
                     break;
             }

           // yj is empty for row one, so each fragment starts with a space, e.g. " a.Name =
           // 'abc'".
           Result = yj + " " + tbField + " " + OpName + " " + tbValue;
           return Result ;
        }

    }
}
