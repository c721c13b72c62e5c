/*
 * A borderless form that lists supply items and writes them to the somo table. SetItems fills the
 * grid from KwaSuRec records. The request button then inserts one row per grid line, dated today
 * as yyyyMMdd, through the shared modCommon.myCon, and closes the form.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace elraNia
{
	///<summary>
	///소모품 청구
	///</summary>
	public partial class frmSomo : Form
	{
		public frmSomo()
		{
			InitializeComponent();
		}

		///<summary>
		///청구할 수가 항목 목록
		///</summary>
		public void SetItems(cspVarSetup.clsVarSetup.KwaSuRec[] wKSrec)
		{
			// Rows are appended and the grid is never cleared, so a second call adds the items
			// again.
			foreach (cspVarSetup.clsVarSetup.KwaSuRec item in wKSrec)
				dgvSomo.Rows.Add(item.Code, item.Myung, item.Qty);
		}

		///<summary>
		///청구: 목록의 항목마다 오늘 날짜로 somo 에 한 줄씩 저장하고 닫는다
		///</summary>
		private void btnRequest_Click(object sender, EventArgs e)
		{
			string SQLText = "";
			SQLText = SQLText + @"
INSERT INTO somo (somo_ymd, somo_code, somo_myung, somo_qty)";
			SQLText = SQLText + @"
VALUES (@ymd, @code, @myung, @qty)";
			// Each row is a separate insert with no transaction. If one insert throws, the rows
			// before it stay saved and the form stays open.
			foreach (DataGridViewRow row in dgvSomo.Rows)
			{
				MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(SQLText, pelnodexModCommon.modCommon.myCon);
				cmd.Parameters.AddWithValue("@ymd", DateTime.Today.ToString("yyyyMMdd"));
				cmd.Parameters.AddWithValue("@code", Conversions.ToString(row.Cells[0].Value));
				cmd.Parameters.AddWithValue("@myung", Conversions.ToString(row.Cells[1].Value));
				// A quantity cell that cannot be converted to an integer throws here.
				cmd.Parameters.AddWithValue("@qty", Conversions.ToInteger(row.Cells[2].Value));
				cmd.ExecuteNonQuery();
			}
			Close();
		}
	}
}
