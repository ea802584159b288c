/*
 * Shows and saves one text entry for a record identified by a colon-joined key built from
 * query-string values. On the first request InitAllKeys builds the key and keeps it in ViewState,
 * so postbacks reuse it without the query string. Page_Load then uses the key to load stored rows
 * and fill the text box. Saving deletes and reinserts the content for that key inside one
 * transaction, then reports success or the error through a client-side alert.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Transactions;

namespace UI.tsbPayAttPaidFrom.Web
{
    public partial class Default : Core.BaseForm.basePage
    {
        #region 變數宣告

        /// <summary>
        /// Set in Page_PreInit from the session; it stays 0 if the session value is missing or not
        /// an integer, because the parse error is swallowed.
        /// </summary>
        public int default_Year = 0;

        DB.tsbPayAttPaidFrom.DAT.tsbPayAttPaidFrom tsbPayAttPaidFromFun = new DB.tsbPayAttPaidFrom.DAT.tsbPayAttPaidFrom();

        public string Mod
        {
            get
            {                
                return ViewState["Mod"] as string;
            }
            set { ViewState["Mod"] = value; }
        }
        

        /// <summary>
        /// Record key kept in ViewState under "Key", so it survives postbacks; it is built once, on
        /// the first request, by InitAllKeys.
        /// </summary>
        public string Keys
        {
            get 
            {
                return ViewState["Key"] as string;
            }
            set 
            { 
                ViewState["Key"] = value; 
            }
        }

        #endregion

        protected void Page_PreInit(object sender, EventArgs e)
        {
            try
            {
                default_Year = Int32.Parse(Session["default_Year"].ToString());
            }
            catch
            { }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run before the load below, because on the first request this call is what sets
            // Keys.
            InitAllKeys();

            if (!IsPostBack)
            {
                // The 1 passed here is also passed to the delete and insert in btnSave, so loading
                // and saving address the same rows.
                DataTable dt = tsbPayAttPaidFromFun.GettsbPayAttPaidFromDT(Keys, 1);

                if (dt != null && dt.Rows.Count > 0)
                {                    
                    // DataTable.Select filter that picks the row whose tsbFieldName equals the
                    // label's text.
                    string rule = "  tsbFieldName= '{@tsbFieldName}' ";
                    string tsbFieldName = lblColumnName1.Text;

                    rule = rule.Replace("{@tsbFieldName}", tsbFieldName);

                    txtContents1.Text = dt.Select(rule)[0]["tsbContent"].ToString();                        
                }
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
        }

        private void InitAllKeys()
        {
            Keys = (Keys != null) ? Keys : "";

            if (!IsPostBack)
            {
                int acmYear = 0;
                int acmNo = 0;
                string acmwordnum = "";
                int acmNo1 = 0;
                int acpPayYear = 0;
                int acpPayNo = 0;

                // An absent parameter keeps its default: 0 for the numbers and an empty string for
                // acmwordnum.
                if (Request["acmYear"] != null)
                    acmYear = ToolsFun.StrFun.atoi(Request["acmYear"]);

                if (Request["acmNo"] != null) acmNo = ToolsFun.StrFun.atoi(Request["acmNo"]);
                if (Request["acmwordnum"] != null) acmwordnum = Request["acmwordnum"];
                if (Request["acmNo1"] != null) acmNo1 = ToolsFun.StrFun.atoi(Request["acmNo1"]);
                if (Request["acpPayYear"] != null) acpPayYear = ToolsFun.StrFun.atoi(Request["acpPayYear"]);
                if (Request["acpPayNo"] != null) acpPayNo = ToolsFun.StrFun.atoi(Request["acpPayNo"]);

                // Field order is acmYear, acmNo, acmNo1, acpPayYear, acpPayNo, acmwordnum; with no
                // parameters at all the result is "0:0:0:0:0:".
                string keystr = "{@acmYear}:{@acmNo}:{@acmNo1}:{@acpPayYear}:{@acpPayNo}:{@acmwordnum}";

                keystr = keystr.Replace("{@acmYear}", acmYear.ToString())
                    .Replace("{@acmNo}", acmNo.ToString())
                    .Replace("{@acmNo1}", acmNo1.ToString())
                    .Replace("{@acpPayYear}", acpPayYear.ToString())
                    .Replace("{@acpPayNo}", acpPayNo.ToString())
                    .Replace("{@acmwordnum}", acmwordnum);

                Keys = keystr;
                txtKeys.Text = keystr;
            }

        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            switch (e.Row.RowType)
            {
                case DataControlRowType.Header:
                    break;

                case DataControlRowType.Footer:
                    break;

                case DataControlRowType.DataRow:
                    TableCellCollection tc = e.Row.Cells;
                    // Numbers the data rows from 1 in the first cell; for example, RowIndex 0
                    // shows "1".
                    tc[0].Text = (e.Row.RowIndex + 1).ToString();
                    break;

                case DataControlRowType.EmptyDataRow:
                    break;
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> sqlDict = new Dictionary<string, string>();
            // Gathers the values of the controls inside DIV1; the insert reads the "Contents1"
            // entry, and a missing entry throws inside the try, which ends in the error alert.
            MyLibrary.WebControlExt.GetControlsValue(DIV1, sqlDict);

            // The delete and the insert commit together only if Complete is reached; any exception
            // skips it, and disposing the scope rolls both back.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {                    
                    tsbPayAttPaidFromFun.DeletePayAttPaidFrom(Keys, 1);
                    tsbPayAttPaidFromFun.InsertPayAttPaidFrom(Keys, 1, "備註", sqlDict["Contents1"]);

                    transactionScope.Complete();
                    // The setTimeout delays the success alert by 50 ms.
                    string Script = @"
setTimeout(function(){
   alert('資料更新成功！');
}, 50);
";
                    MyLibrary.JavaScriptExt.RegisterStartupJS("save", Script);
                }
                catch (Exception ex)
                {
                    string errMsg = "資料儲存發生錯誤！" + Environment.NewLine;

                    // Uses the inner exception's message when one exists and the outer one
                    // otherwise; both pass through DBConver.ToErrorMsg.
                    if (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                        errMsg += DBConver.ToErrorMsg(ex.Message);
                    }
                    else
                        errMsg += DBConver.ToErrorMsg(ex.Message);

                    MyLibrary.JavaScriptExt.Alert(errMsg);
                }
            }
            
        }
    }
}
