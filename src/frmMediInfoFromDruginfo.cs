namespace elraNia
{
	///<summary>
	///Druginfo 의 약품정보 화면 (머리말, 목록, 출력은 frmMediInfo 의 것)
	///</summary>
	public partial class frmMediInfoFromDruginfo : frmMediInfo
	{
		private const string DrugSQL = @"
SELECT di_code AS 코드, di_myung AS 약품명, di_text AS 설명
FROM druginfo";

		public frmMediInfoFromDruginfo()
		{
			InitializeComponent();
		}

		///<summary>
		///약품 찾기: Druginfo 의 약품 전체 목록
		///</summary>
		public void Environment_Setting()
		{
			dgvMedi.DataSource = Query(DrugSQL + @"
ORDER BY di_code");
		}

		///<summary>
		///환자 복약안내: 환자 줄과 medStr(쉼표로 구분한 약품코드)의 약품을 그 순서로, autoPrint 이면 바로 출력
		///</summary>
		public void PatientGuide(string patStr, string medStr, bool autoPrint)
		{
			lblPatient.Text = patStr;
			System.Data.DataTable dt = null;
			foreach (string code in medStr.Split(','))
			{
				System.Data.DataTable one = Query(DrugSQL + @"
WHERE di_code = @p", code.Trim());
				if (one.Rows.Count == 0)
					one.Rows.Add(code.Trim(), "", "");
				if (dt == null) dt = one; else dt.Merge(one);
			}
			dgvMedi.DataSource = dt;
			if (autoPrint)
				PrintMedi();
		}
	}
}
