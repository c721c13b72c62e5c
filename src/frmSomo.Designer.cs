namespace elraNia
{
	partial class frmSomo
	{
		private void InitializeComponent()
		{
			this.dgvSomo = new System.Windows.Forms.DataGridView();
			this.btnRequest = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dgvSomo
			// 
			this.dgvSomo.AllowUserToAddRows = false;
			this.dgvSomo.ColumnHeadersHeight = 18;
			this.dgvSomo.Columns.Add("Code", "코드");
			this.dgvSomo.Columns.Add("Myung", "소모품");
			this.dgvSomo.Columns.Add("Qty", "수량");
			this.dgvSomo.Location = new System.Drawing.Point(0, 0);
			this.dgvSomo.Name = "dgvSomo";
			this.dgvSomo.RowTemplate.Height = 18;
			this.dgvSomo.Size = new System.Drawing.Size(700, 60);
			// 
			// btnRequest
			// 
			this.btnRequest.Location = new System.Drawing.Point(704, 16);
			this.btnRequest.Name = "btnRequest";
			this.btnRequest.Size = new System.Drawing.Size(92, 28);
			this.btnRequest.Text = "청구";
			this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
			// 
			// frmSomo
			// 
			this.ClientSize = new System.Drawing.Size(800, 60);
			this.Controls.Add(this.dgvSomo);
			this.Controls.Add(this.btnRequest);
			this.Font = new System.Drawing.Font("NanumGothic", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmSomo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "소모품 청구";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgvSomo;
		private System.Windows.Forms.Button btnRequest;
	}
}
