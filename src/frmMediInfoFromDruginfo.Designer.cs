namespace elraNia
{
	partial class frmMediInfoFromDruginfo
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.cboGroup.Visible = false;
			// 
			// frmMediInfoFromDruginfo
			// 
			this.Name = "frmMediInfoFromDruginfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "약품정보 (Druginfo)";
			this.ResumeLayout(false);
		}
	}
}
