/*
 * These are integration tests against a live MySQL database chosen by MEDI_DB. Before each test,
 * the constructor reseeds the tables, writes clientsetup.txt beside the binaries and resets the
 * static Setup111. Each test calls a clsMediInfo entry point, finds the form it opened by type
 * name, and checks the grid cells or PrintLines. Dispose closes every form and clears the static
 * myCon, so nothing carries over between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using elraNia;
using MySql.Data.MySqlClient;
using Xunit;

public class MediInfoTests : IDisposable
{
    readonly MySqlConnection con = new MySqlConnection(Environment.GetEnvironmentVariable("MEDI_DB")
        ?? "Server=127.0.0.1;Database=medi;Uid=medi;Pwd=medi;SslMode=None;CharSet=utf8mb4");
    readonly clsMediInfo medi = new clsMediInfo();

    public MediInfoTests()
    {
        con.Open();
        // The fixed rows here are what the assertions depend on. For example, group 02 holds only
        // M3, and druginfo holds D1 and D2.
        Sql(@"DELETE FROM bsbase; DELETE FROM kt; DELETE FROM doctor; DELETE FROM mediinfo; DELETE FROM druginfo; DELETE FROM somo;
INSERT INTO bsbase VALUES ('1','H1','행복의원'),('1','H2','두번째의원');
INSERT INTO kt VALUES ('4801','내복약'),('4802','주사약'),('1601','내과');
INSERT INTO doctor VALUES ('01','김의사','01','1','20200101',''),('02','이의사','02','2','20200101',''),('03','박의사','01','1','20200101','29991231');
INSERT INTO mediinfo VALUES ('M1','01','타이레놀','해열'),('M3','02','주사A','주사 설명');
INSERT INTO druginfo VALUES ('D1','아스피린','하루 한 번'),('D2','게보린','두통약');");
        // The tests expect "둘째 줄" as the last print line, and it is produced from this file's
        // content.
        File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "clientsetup.txt"), "0002 85 둘째 줄\n");
        // Setup111 is static and shared, so it is reset here to give every test the frmMediInfo
        // path by default.
        cspModCommon.modCommon.WSREC.Setup111 = "";
    }

    public void Dispose()
    {
        // The forms are copied first, because closing a form changes Application.OpenForms during
        // the loop.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        con.Close();
        pelnodexModCommon.modCommon.myCon = null;
    }

    void Sql(string sql) => new MySqlCommand(sql, con).ExecuteNonQuery();

    /// <summary>
    /// The lookup uses the form Name, which the designer sets to the class name, and it returns
    /// null when no such form is open.
    /// </summary>
    static T Open<T>() where T : Form => (T)Application.OpenForms[typeof(T).Name];

    static T Find<T>(Control form, string name) where T : Control => (T)modMediInfo.FindControlByName(name, form);

    static string[] Rows(Form form, int cell) =>
        Find<DataGridView>(form, "dgvMedi").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[cell].Value)).ToArray();

    [Fact]
    public void MediInfoListsChosenGroupAndPrintsHeaderAndSetupLines()
    {
        medi.MediInfo(con, default, "H2", "", "12345678");
        frmMediInfo frm = Open<frmMediInfo>();
        // Index 1 is the second group in combo order, which the assertion expects to be group 02
        // with M3 only.
        Find<ComboBox>(frm, "cboGroup").SelectedIndex = 1;
        Assert.Equal(new[] { "M3" }, Rows(frm, 0));
        Assert.Equal(3, Find<ComboBox>(frm, "cboDoctor").Items.Count);
        var lines = frm.PrintLines();
        // The subject is empty because no subject is selected, and doctor 01 comes first.
        Assert.Equal(new[] { "기관: 두번째의원", "요양기호: 12345678", "과목: ", "의사: 01 김의사", "1 사업자", "" }, lines.Take(6));
        Assert.Equal(new[] { "M3 주사A", "주사 설명", "둘째 줄" }, lines.Skip(6));
    }

    [Fact]
    public void PrintLeavesOutHiddenSaup()
    {
        // Removing the doctors of business 2 leaves too few business entries, so no business line
        // is printed.
        Sql("DELETE FROM doctor WHERE doctor_saup = '2'");
        medi.MediInfo(con, default, "H1");
        Assert.DoesNotContain("1 사업자", Open<frmMediInfo>().PrintLines());
    }

    [Fact]
    public void MediInfoSetup2ListsEveryDruginfoMedicine()
    {
        cspModCommon.modCommon.WSREC.Setup111 = "2";
        medi.MediInfo(con, default, "H1");
        frmMediInfoFromDruginfo frm = Open<frmMediInfoFromDruginfo>();
        Assert.Equal(new[] { "D1", "D2" }, Rows(frm, 0));
        Assert.False(Find<ComboBox>(frm, "cboGroup").Visible);
    }

    [Fact]
    public void GuideListsMedicinesInOrderAndUnknownWithoutText()
    {
        cspModCommon.modCommon.WSREC.Setup111 = "2";
        // The expected rows follow the given code order, and the unknown X9 is kept with empty
        // text.
        medi.patientMedicineGuide(con, default, "홍길동 45", "D2,X9,D1");
        frmMediInfoFromDruginfo frm = Open<frmMediInfoFromDruginfo>();
        Assert.Equal(new[] { "D2", "X9", "D1" }, Rows(frm, 0));
        Assert.Equal(new[] { "두통약", "", "하루 한 번" }, Rows(frm, 2));
        Assert.Contains("홍길동 45", frm.PrintLines());
    }

    [Fact]
    public void GuideAutoPrintLeavesPdfWithoutShowing()
    {
        cspModCommon.modCommon.WSREC.Setup111 = "2";
        string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        int before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Length : 0;
        medi.patientMedicineGuide(con, default, "홍길동", "D1", "", true);
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
        // Polls every 500 ms for up to 30 seconds until a new file appears in the user's PDF
        // folder.
        for (int i = 0; i < 60 && (!Directory.Exists(pdfDir) || Directory.GetFiles(pdfDir).Length == before); i++) Thread.Sleep(500);
        Assert.Equal(before + 1, Directory.GetFiles(pdfDir).Length);
    }

    [Fact]
    public void SomopumRequestSavesEachItem()
    {
        medi.SomopumRequest(con, default, new[] {
            new cspVarSetup.clsVarSetup.KwaSuRec { Code = "A1", Myung = "거즈", Qty = 3 },
            new cspVarSetup.clsVarSetup.KwaSuRec { Code = "B2", Myung = "붕대", Qty = 1 } });
        frmSomo frm = Open<frmSomo>();
        Find<Button>(frm, "btnRequest").PerformClick();
        var adapter = new MySqlDataAdapter("SELECT * FROM somo ORDER BY somo_code", con);
        var dt = new System.Data.DataTable();
        adapter.Fill(dt);
        Assert.Equal(new object[] { DateTime.Today.ToString("yyyyMMdd"), "A1", "거즈", 3 }, dt.Rows[0].ItemArray);
        // Columns after the date are joined, giving "B2 붕대 1".
        Assert.Equal("B2 붕대 1", string.Join(" ", dt.Rows[1].ItemArray.Skip(1)));
        // After the click the form has closed itself, so the lookup returns null.
        Assert.Null(Open<frmSomo>());
    }
}
