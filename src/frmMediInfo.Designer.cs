namespace elraNia
{
	partial class frmMediInfo
	{
		private void InitializeComponent()
		{
			this.cboBsbase = new System.Windows.Forms.ComboBox();
			this.cboKwamok = new System.Windows.Forms.ComboBox();
			this.cboDoctor = new System.Windows.Forms.ComboBox();
			this.lblSaup = new System.Windows.Forms.Label();
			this.cboSaup = new System.Windows.Forms.ComboBox();
			this.cboGroup = new System.Windows.Forms.ComboBox();
			this.lblPatient = new System.Windows.Forms.Label();
			this.dgvMedi = new System.Windows.Forms.DataGridView();
			this.btnPrint = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cboBsbase
			// 
			this.cboBsbase.Location = new System.Drawing.Point(12, 12);
			this.cboBsbase.Name = "cboBsbase";
			this.cboBsbase.Size = new System.Drawing.Size(180, 21);
			// 
			// cboKwamok
			// 
			this.cboKwamok.Location = new System.Drawing.Point(200, 12);
			this.cboKwamok.Name = "cboKwamok";
			this.cboKwamok.Size = new System.Drawing.Size(120, 21);
			// 
			// cboDoctor
			// 
			this.cboDoctor.Location = new System.Drawing.Point(328, 12);
			this.cboDoctor.Name = "cboDoctor";
			this.cboDoctor.Size = new System.Drawing.Size(140, 21);
			// 
			// lblSaup
			// 
			this.lblSaup.Location = new System.Drawing.Point(476, 15);
			this.lblSaup.Name = "lblSaup";
			this.lblSaup.Size = new System.Drawing.Size(50, 18);
			this.lblSaup.Text = "사업자";
			// 
			// cboSaup
			// 
			this.cboSaup.Location = new System.Drawing.Point(528, 12);
			this.cboSaup.Name = "cboSaup";
			this.cboSaup.Size = new System.Drawing.Size(120, 21);
			// 
			// cboGroup
			// 
			this.cboGroup.Location = new System.Drawing.Point(656, 12);
			this.cboGroup.Name = "cboGroup";
			this.cboGroup.Size = new System.Drawing.Size(132, 21);
			this.cboGroup.SelectedValueChanged += new System.EventHandler(this.cboGroup_SelectedValueChanged);
			// 
			// lblPatient
			// 
			this.lblPatient.Location = new System.Drawing.Point(12, 42);
			this.lblPatient.Name = "lblPatient";
			this.lblPatient.Size = new System.Drawing.Size(776, 18);
			// 
			// dgvMedi
			// 
			this.dgvMedi.AllowUserToAddRows = false;
			this.dgvMedi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvMedi.Location = new System.Drawing.Point(12, 66);
			this.dgvMedi.Name = "dgvMedi";
			this.dgvMedi.ReadOnly = true;
			this.dgvMedi.Size = new System.Drawing.Size(776, 360);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(688, 434);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(100, 28);
			this.btnPrint.Text = "출력";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// frmMediInfo
			// 
			this.ClientSize = new System.Drawing.Size(800, 474);
			this.Controls.Add(this.cboBsbase);
			this.Controls.Add(this.cboKwamok);
			this.Controls.Add(this.cboDoctor);
			this.Controls.Add(this.lblSaup);
			this.Controls.Add(this.cboSaup);
			this.Controls.Add(this.cboGroup);
			this.Controls.Add(this.lblPatient);
			this.Controls.Add(this.dgvMedi);
			this.Controls.Add(this.btnPrint);
			this.Font = new System.Drawing.Font("NanumGothic", 9F);
			this.Name = "frmMediInfo";
			this.Text = "약품정보";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ComboBox cboBsbase;
		private System.Windows.Forms.ComboBox cboKwamok;
		private System.Windows.Forms.ComboBox cboDoctor;
		private System.Windows.Forms.Label lblSaup;
		private System.Windows.Forms.ComboBox cboSaup;
		protected System.Windows.Forms.ComboBox cboGroup;
		protected System.Windows.Forms.Label lblPatient;
		protected System.Windows.Forms.DataGridView dgvMedi;
		private System.Windows.Forms.Button btnPrint;
	}
}
