// 기록 프로그램 자리에서 elraNia 를 불러 쓰는 예제: 연결과 설정을 넘기고 첫 인자의 일을 부른다.
//   medi 기관코드 [요양기호] | guide 환자 약품코드,약품코드 [print] | somo 코드:이름:수량 ...
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // The MEDI_DB environment variable overrides this local default connection string.
        var con = new MySql.Data.MySqlClient.MySqlConnection(Environment.GetEnvironmentVariable("MEDI_DB")
            ?? "Server=127.0.0.1;Database=medi;Uid=medi;Pwd=medi;SslMode=None;CharSet=utf8mb4");
        con.Open();
        // The tests expect Setup111 "2" to make MediInfo open frmMediInfoFromDruginfo instead of
        // frmMediInfo.
        cspModCommon.modCommon.WSREC.Setup111 = Environment.GetEnvironmentVariable("MEDI_SETUP") ?? "";
        pelnodexModCommon.modCommon.WSREC.DBDir = con.Database;
        var medi = new elraNia.clsMediInfo();
        string appPath = AppDomain.CurrentDomain.BaseDirectory;
        // Running with no arguments throws here. An unknown command does nothing, and the program
        // then ends.
        switch (args[0])
        {
            case "medi":
                medi.MediInfo(con, default, args[1], appPath, args.Length > 2 ? args[2] : "");
                break;
            case "guide":
                medi.patientMedicineGuide(con, default, args[1], args[2], appPath, args.Length > 3 && args[3] == "print");
                break;
            case "somo":
                // Each argument after the command must look like "A1:거즈:3". A missing field or a
                // non-integer quantity throws.
                var items = new cspVarSetup.clsVarSetup.KwaSuRec[args.Length - 1];
                for (int i = 1; i < args.Length; i++)
                {
                    string[] f = args[i].Split(':');
                    items[i - 1] = new cspVarSetup.clsVarSetup.KwaSuRec { Code = f[0], Myung = f[1], Qty = int.Parse(f[2]) };
                }
                medi.SomopumRequest(con, default, items);
                break;
        }
        // The message loop runs only for the first visible form, and closing that form ends it.
        // When every form is hidden, as with guide print, the program exits at once.
        foreach (Form f in Application.OpenForms)
        {
            if (!f.Visible) continue;
            f.FormClosed += (s, e) => Application.ExitThread();
            Application.Run();
            break;
        }
    }
}
