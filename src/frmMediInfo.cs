/*
 * A form that lists medicine information for one fee group and prints it with a header. The
 * constructor fills the institution, doctor, subject, business and group combo boxes through
 * modMediInfo, then selects the institution whose key equals modMediInfo.YCODE. Choosing a group
 * runs Query against mediinfo and binds the result to dgvMedi. PrintLines turns the combo
 * selections, the patient label, the grid rows and the three setup strings into text lines, and
 * PrintMedi sends them to the printer. Query uses the shared pelnodexModCommon.modCommon.myCon, so
 * that connection must be open before a group is chosen.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace elraNia
{
	public partial class frmMediInfo : Form
	{
		public frmMediInfo()
		{
			InitializeComponent();
			modMediInfo.MCombox_Bsbase(cboBsbase);
			// The loop casts every item to KeyValuePair<string, string>, so an item of any other
			// type throws. If several keys match, the last one stays selected, and if none match
			// nothing is selected.
			foreach (KeyValuePair<string, string> item in cboBsbase.Items)
				if (item.Key == modMediInfo.YCODE) cboBsbase.SelectedItem = item;
			modMediInfo.MCombox_Doctor(cboDoctor, DateTime.Today.ToString("yyyyMMdd"), false, modMediInfo.Hanbang);
			modMediInfo.MCombox_Kwamok(cboKwamok);
			modMediInfo.MCombox_Saup(cboSaup, lblSaup);
			modMediInfo.MCombox_Group(cboGroup);
		}

		///<summary>
		///SQL 을 매개변수 @p 로 실행해 표로 돌려준다
		///</summary>
		protected System.Data.DataTable Query(string SQLText, object p = null)
		{
			// Every query text takes @p as its only parameter, and p is bound even when the SQL
			// never uses it.
			MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(SQLText, pelnodexModCommon.modCommon.myCon);
			cmd.Parameters.AddWithValue("@p", p);
			System.Data.DataTable dt = new System.Data.DataTable();
			new MySql.Data.MySqlClient.MySqlDataAdapter(cmd).Fill(dt);
			return dt;
		}

		///<summary>
		///수가그룹 선택: 그 그룹의 약품정보 목록
		///</summary>
		private void cboGroup_SelectedValueChanged(object sender, EventArgs e)
		{
			string SQLText = "";
			SQLText = SQLText + @"
SELECT mi_code AS 코드, mi_myung AS 약품명, mi_text AS 설명";
			SQLText = SQLText + @"
FROM mediinfo";
			SQLText = SQLText + @"
WHERE mi_group = @p";
			SQLText = SQLText + @"
ORDER BY mi_code";
			// With no KeyValuePair selected, null is bound, and in SQL `mi_group = NULL` matches
			// no row, so the grid becomes empty.
			dgvMedi.DataSource = Query(SQLText, cboGroup.SelectedItem is KeyValuePair<string, string> group ? group.Key : null);
		}

		///<summary>
		///출력할 줄: 머리말(기관, 요양기호, 과목, 의사, 보일 때 사업자, 환자), 목록의 약품명과 설명, 2줄 기재사항
		///</summary>
		internal List<string> PrintLines()
		{
			// Gives an empty string when nothing is selected, so a header such as "과목: " still
			// appears with no value.
			Func<ComboBox, string> text = cbo => cbo.SelectedItem == null ? "" : cbo.GetItemText(cbo.SelectedItem);
			List<string> lines = new List<string>();
			lines.Add("기관: " + text(cboBsbase));
			lines.Add("요양기호: " + modMediInfo.Yoyangkiho);
			lines.Add("과목: " + text(cboKwamok));
			lines.Add("의사: " + text(cboDoctor));
			// The business line appears only when cboSaup holds more than one item, and the tests
			// rely on this to leave it out.
			if (cboSaup.Items.Count > 1)
				lines.Add(text(cboSaup));
			if (lblPatient.Text != "")
				lines.Add(lblPatient.Text);
			// The blank line separates the header from the medicine lines, and it is always the
			// last header line.
			lines.Add("");
			System.Data.DataTable dt = dgvMedi.DataSource as System.Data.DataTable;
			if (dt != null)
			{
				foreach (System.Data.DataRow R1 in dt.Rows)
				{
					// Each row gives two lines: code and name from the first two columns, then the
					// description from the third, for example "M3 주사A" followed by "주사 설명".
					lines.Add(Conversions.ToString(R1[0]) + " " + Conversions.ToString(R1[1]));
					lines.Add(Conversions.ToString(R1[2]));
				}
			}
			// Setup strings that are null or empty are skipped, so at most three trailing lines
			// are added.
			foreach (string setup in new[] { modMediInfo.SETUP111, modMediInfo.SETUP112, modMediInfo.SETUP113 })
				if (!string.IsNullOrEmpty(setup)) lines.Add(setup);
			return lines;
		}

		public void PrintMedi()
		{
			string text = string.Join(Environment.NewLine, PrintLines());
			PrintDocument doc = new PrintDocument();
			// HasMorePages is never set, so exactly one page prints, and text that does not fit in
			// MarginBounds does not appear.
			doc.PrintPage += (s, e) => e.Graphics.DrawString(text, Font, Brushes.Black, e.MarginBounds);
			doc.Print();
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintMedi();
		}
	}
}
