namespace UI.tsbPayAttPaidFrom.Web {
    
    
    public partial class Default {
        
        /// <summary>
        /// form1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// lbltitle 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbltitle;
        
        /// <summary>
        /// DIV1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DIV1;
        
        /// <summary>
        /// txtKeys 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtKeys;
        
        /// <summary>
        /// lblColumnName1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblColumnName1;
        
        /// <summary>
        /// txtContents1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtContents1;
        
        /// <summary>
        /// btnSave 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
