/*
 * Fills late-bound list controls from database lookups and searches a form's control tree by name.
 * Each MCombox_ method builds a SQL string and runs it through modCommon.My_SELECT on the shared
 * connection. It copies the rows into a Dictionary keyed by code and binds that through a
 * BindingSource, so the control shows Value and returns Key. Controls are passed only as object,
 * so each property set is resolved at run time, and a control without that property fails then.
 * MCombox_Saup reads the static Hanbang field, so that field must be set before it is called.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;

namespace elraNia
{
	[StandardModule]
	internal sealed class modMediInfo
	{
		///<summary>
		///기관코드
		///</summary>
		public static string YCODE;

		///<summary>
		///프린트 2줄 기재사항 설정1
		///</summary>
		public static string SETUP111;

		///<summary>
		///프린트 2줄 기재사항 설정2
		///</summary>
		public static string SETUP112;

		///<summary>
		///프린트 2줄 기재사항 설정3
		///</summary>
		public static string SETUP113;

		///<summary>
		///요양기호
		///</summary>
		public static string Yoyangkiho;

		///<summary>
		///한방여부
		///</summary>
		public static bool Hanbang;

		///<summary>
		///기관코드 COMBOX
		///</summary>
		///<param name="ComObj"></param>
		public static void MCombox_Bsbase(object ComObj)
		{
			// Only bsbase rows with bsb_index '1' are read. Each bsb_station becomes a key, so two
			// rows with the same station make Dictionary.Add throw ArgumentException.
			string SQLText = "";
			SQLText = SQLText + @"
SELECT bsb_station, bsb_stationname";
			SQLText = SQLText + @"
FROM bsbase";
			SQLText = SQLText + @"
WHERE bsb_index =  '1'";
			System.Data.DataTable dt = pelnodexModCommon.modCommon.My_SELECT(pelnodexModCommon.modCommon.myCon, SQLText, pelnodexModCommon.modCommon.WSREC.DBDir);
			// With no rows, the control keeps whatever binding it already had.
			if (dt.Rows.Count != 0)
			{
				Dictionary<string, string> source = new Dictionary<string, string>();
				int loopTo = dt.Rows.Count - 1;
				for (int row = 0; row <= loopTo; row++)
					source.Add(Conversions.ToString(dt.Rows[row]["bsb_station"]), Conversions.ToString(dt.Rows[row]["bsb_stationname"]));
				// The BindingSource exposes the dictionary's KeyValuePair entries as a list.
				// "Value" and "Key" name properties of those pairs, so the name is shown and the
				// code becomes SelectedValue.
				NewLateBinding.LateSet(ComObj, null, "DataSource", new object[]
{
					new System.Windows.Forms.BindingSource(source, null)
					}, null, null);
				NewLateBinding.LateSet(ComObj, null, "DisplayMember", new object[]
					{
						"Value"
						}, null, null);
				NewLateBinding.LateSet(ComObj, null, "ValueMember", new object[]
					{
						"Key"
						}, null, null);
			}

			dt = null;
		}

		///<summary>
		///수가그룹 추가
		///</summary>
		public static void MCombox_Group(object ComObj)
		{
			// substring(kt_code,3,2) keeps the third and fourth characters, so a code "wxyz" is
			// keyed "yz". Rows are filtered on the first two characters and skip that group's "00"
			// entry, and there is no ORDER BY.
			string SQLText = "";
			SQLText = SQLText + @"
Select substring(kt_code, 3,2) as kt_code, kt_myung";
			SQLText = SQLText + @"
from kt";
			SQLText = SQLText + @"
WHERE substring(kt_code,1,2) = '48'";
			SQLText = SQLText + @"
AND substring(kt_code, 3,2) <> '00'";
			System.Data.DataTable dt = pelnodexModCommon.modCommon.My_SELECT(pelnodexModCommon.modCommon.myCon, SQLText, pelnodexModCommon.modCommon.WSREC.DBDir);
			if (dt.Rows.Count != 0)
			{
				Dictionary<string, string> source = new Dictionary<string, string>();
				int loopTo = dt.Rows.Count - 1;
				for (int row = 0; row <= loopTo; row++)
					source.Add(Conversions.ToString(dt.Rows[row]["kt_code"]), Conversions.ToString(dt.Rows[row]["kt_myung"]));
				NewLateBinding.LateSet(ComObj, null, "DataSource", new object[]
{
					new System.Windows.Forms.BindingSource(source, null)
					}, null, null);
				NewLateBinding.LateSet(ComObj, null, "DisplayMember", new object[]
					{
						"Value"
						}, null, null);
				NewLateBinding.LateSet(ComObj, null, "ValueMember", new object[]
					{
						"Key"
						}, null, null);
			}

			dt = null;
		}

		///<summary>
		///의사선택 COMBOX
		///</summary>
		///<param name="ComObj"></param>
		///<param name="Ymd"></param>
		///<param name="All"></param>
		///<param name="Hanbang"></param>
		///<param name="Listall"></param>
		public static void MCombox_Doctor(object ComObj, string Ymd, bool All = false, bool Hanbang = false, bool Listall = false)
		{
			string SQLText = "";
			System.Data.DataTable dt;
			// Ymd is escaped before being spliced into the quoted literals below. A null Ymd
			// becomes an empty string.
			string safeYmd = Ymd == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(Ymd);
			SQLText = SQLText + @"
SELECT DISTINCT  doctor_code as Code, doctor_myung as Myung";
			SQLText = SQLText + @"
FROM doctor";
			SQLText = SQLText + @"
WHERE 1 = 1";
			// All skips the kwamok filter entirely. Otherwise the Hanbang parameter, which hides
			// the static field of the same name, picks codes below '80' or from '80' up.
			if (!All)
			{
				if (!Hanbang)
				{
					SQLText = SQLText + @"
 AND doctor_Kwamok < '80'";
				}
				else
				{
					SQLText = SQLText + @"
 AND doctor_Kwamok >= '80'";
				}
			}

			// A doctor is listed when doctor_ymd is on or before Ymd and doctor_jungji is either
			// empty or on or after Ymd.
			SQLText = SQLText + @"
  AND ((doctor_jungji = '' AND doctor_ymd <= '" + safeYmd + @"' ) ";
			SQLText = SQLText + @"
    OR ( doctor_jungji <> '' AND doctor_ymd <= '" + safeYmd + @"' AND doctor_jungji >= '" + safeYmd + @"' ))";
			SQLText = SQLText + @"
ORDER BY doctor_code";
			dt = pelnodexModCommon.modCommon.My_SELECT(pelnodexModCommon.modCommon.myCon, SQLText, pelnodexModCommon.modCommon.WSREC.DBDir);
			if (dt.Rows.Count != 0)
			{
				Dictionary<string, string> source = new Dictionary<string, string>();
				// Listall puts "00" first, so a doctor coded "00" would repeat that key and make
				// Add throw. DISTINCT covers the code and name pair, so one code stored with two
				// names also throws.
				if (Listall)
					source.Add("00", "00 전체");
				IEnumerator enumerator = default;
				try
				{
					enumerator = dt.Rows.GetEnumerator();
					while (enumerator.MoveNext())
					{
						System.Data.DataRow R1 = (System.Data.DataRow)enumerator.Current;
						// The display text is the code, a space, then the name, e.g. code "01" and
						// name "X" give "01 X".
						source.Add(Conversions.ToString(R1["Code"]), Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(R1["Code"], " "), R1["Myung"])));
					}
				}
				finally
				{
					if (enumerator is IDisposable)
						(enumerator as IDisposable).Dispose();
				}

				NewLateBinding.LateSet(ComObj, null, "DataSource", new object[]
{
					new System.Windows.Forms.BindingSource(source, null)
					}, null, null);
				NewLateBinding.LateSet(ComObj, null, "DisplayMember", new object[]
					{
						"Value"
						}, null, null);
				NewLateBinding.LateSet(ComObj, null, "ValueMember", new object[]
					{
						"Key"
						}, null, null);
				// Index 0 is the "00" entry when Listall is set, otherwise the lowest doctor_code
				// because of the ORDER BY.
				NewLateBinding.LateSet(ComObj, null, "SelectedIndex", new object[]
					{
						0
						}, null, null);
			}

			dt = null;
		}

		///<summary>
		///과목 COMBOX
		///</summary>
		public static void MCombox_Kwamok(object ComObj)
		{
			string SQLText = "";
			SQLText = SQLText + @"
SELECT mid(kt_code, 3,2) as Code, kt_myung as Myung";
			SQLText = SQLText + @"
FROM kt";
			SQLText = SQLText + @"
WHERE mid(kt_code,1,2) = '16'";
			SQLText = SQLText + @"
 AND mid(kt_code, 3,2) <> '00'";
			SQLText = SQLText + @"
ORDER BY kt_code";
			System.Data.DataTable dt = pelnodexModCommon.modCommon.My_SELECT(pelnodexModCommon.modCommon.myCon, SQLText, pelnodexModCommon.modCommon.WSREC.DBDir);
			if (dt.Rows.Count != 0)
			{
				Dictionary<string, string> source = new Dictionary<string, string>();
				int loopTo = dt.Rows.Count - 1;
				for (int row = 0; row <= loopTo; row++)
					source.Add(Conversions.ToString(dt.Rows[row]["Code"]), Conversions.ToString(dt.Rows[row]["Myung"]));
				NewLateBinding.LateSet(ComObj, null, "DataSource", new object[]
{
					new System.Windows.Forms.BindingSource(source, null)
					}, null, null);
				NewLateBinding.LateSet(ComObj, null, "DisplayMember", new object[]
					{
						"Value"
						}, null, null);
				NewLateBinding.LateSet(ComObj, null, "ValueMember", new object[]
					{
						"Key"
						}, null, null);
				// -1 leaves no item chosen after binding, unlike the doctor and business lists,
				// which select the first entry.
				NewLateBinding.LateSet(ComObj, null, "SelectedIndex", new object[]
					{
						-1
						}, null, null);
			}

			dt = null;
		}

		///<summary>
		///사업자 COMBOX
		///</summary>
		public static void MCombox_Saup(object ComObj, object LabObj)
		{
			System.Data.DataTable dt;
			string SQLText = "";
			SQLText = SQLText + @"
SELECT DISTINCT doctor_saup";
			SQLText = SQLText + @"
FROM doctor ";
			if (Hanbang)
			{
				SQLText = SQLText + @"
 WHERE doctor_kwamok >= '80' ";
			}
			else
			{
				SQLText = SQLText + @"
 WHERE doctor_kwamok < '80' ";
			}

			SQLText = SQLText + @"
 ORDER BY doctor_saup ASC ";
			dt = pelnodexModCommon.modCommon.My_SELECT(pelnodexModCommon.modCommon.myCon, SQLText, pelnodexModCommon.modCommon.WSREC.DBDir);
			// With no rows only the combo is hidden; LabObj keeps its current visibility.
			if (dt.Rows.Count == 0)
			{
				NewLateBinding.LateSet(ComObj, null, "Visible", new object[]
					{
						false
						}, null, null);
			}
			else
			{
				Dictionary<string, string> source = new Dictionary<string, string>();
				int loopTo = dt.Rows.Count - 1;
				for (int i = 0; i <= loopTo; i++)
					source.Add(Conversions.ToString(dt.Rows[i]["doctor_saup"]), Conversions.ToString(Operators.ConcatenateObject(dt.Rows[i]["doctor_saup"], " 사업자")));
				NewLateBinding.LateSet(ComObj, null, "DataSource", new object[]
{
					new System.Windows.Forms.BindingSource(source, null)
					}, null, null);
				NewLateBinding.LateSet(ComObj, null, "DisplayMember", new object[]
					{
						"Value"
						}, null, null);
				NewLateBinding.LateSet(ComObj, null, "ValueMember", new object[]
					{
						"Key"
						}, null, null);
				NewLateBinding.LateSet(ComObj, null, "SelectedIndex", new object[]
					{
						0
						}, null, null);
				// With one business, both label and combo are hidden, while index 0 still holds
				// that value as SelectedValue. With two or more, both are shown.
				if (dt.Rows.Count == 1)
				{
					NewLateBinding.LateSet(LabObj, null, "Visible", new object[]
						{
							false
							}, null, null);
					NewLateBinding.LateSet(ComObj, null, "Visible", new object[]
						{
							false
							}, null, null);
				}

				else
				{
					NewLateBinding.LateSet(LabObj, null, "Visible", new object[]
						{
							true
							}, null, null);
					NewLateBinding.LateSet(ComObj, null, "Visible", new object[]
						{
							true
							}, null, null);
				}
				dt = null;
			}
		}

		///<summary>
		///콘트롤객체 찾기 FUN
		///</summary>
		///<param name="ControlName"></param>
		///<param name="CurrentControl"></param>
		///<returns></returns>
		public static System.Windows.Forms.Control FindControlByName(string ControlName, System.Windows.Forms.Control CurrentControl)
		{
			// Searches depth first: each child's Name is compared case-sensitively before the
			// search goes into that child's own children, so the first match in Controls order
			// wins. CurrentControl itself is never compared, and no match anywhere returns null.
			IEnumerator enumerator = default;
			System.Windows.Forms.Control returnControl = null;
			try
			{
				enumerator = CurrentControl.Controls.GetEnumerator();
				while (enumerator.MoveNext())
				{
					System.Windows.Forms.Control childControl = (System.Windows.Forms.Control)enumerator.Current;
					if (Operators.CompareString(childControl.Name, ControlName, false) == 0)
					{
						returnControl = childControl;
						break;
					}

					// A null result from the subtree sends the loop on to the next sibling.
					childControl = FindControlByName(ControlName, childControl);
					if (childControl != null)
					{
						returnControl = childControl;
						break;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
					(enumerator as IDisposable).Dispose();
			}

			return returnControl;
		}
	}
}
