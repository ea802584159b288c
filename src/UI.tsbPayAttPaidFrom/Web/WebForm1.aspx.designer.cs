namespace UI.tsbPayAttPaidFrom.Web {
    
    
    public partial class WebForm1 {
        
        /// <summary>
        /// form1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將宣告從設計工具檔移至程式碼後置檔。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
