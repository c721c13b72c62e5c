/*
 * Opens the medicine-information forms on request, setting the shared MySQL connection in
 * modCommon before any form is created. MediInfo also stores the code and kiho in modMediInfo and
 * caches three client setup values there. Which form opens depends on the trimmed
 * modCommon.WSREC.Setup111 value. "1" opens nothing, and "2" uses frmMediInfoFromDruginfo.
 * SomopumRequest always opens frmSomo, whatever that value is.
 */
using cspModCommon;
using cspVarSetup;
using System;
using System.Windows.Forms;

namespace elraNia
{
    public class clsMediInfo
    {
        public clsMediInfo()
        {
        }

        public void MediInfo(MySql.Data.MySqlClient.MySqlConnection tCon, cspVarSetup.clsVarSetup.SuRec wSuRec, string syCode, string tappPath = "", string yKiho = "")
        {
            pelnodexModCommon.modCommon.myCon = tCon;
            modMediInfo.YCODE = syCode;
            modMediInfo.Yoyangkiho = yKiho;
            // Reads keys "84" to "86" of setup group "0002" and keeps them next to the code and
            // number stored above.
            modMediInfo.SETUP111 = modCommon.clientSetupRead("0002", "84");
            modMediInfo.SETUP112 = modCommon.clientSetupRead("0002", "85");
            modMediInfo.SETUP113 = modCommon.clientSetupRead("0002", "86");

            // Trimming lets " 2 " pick the same branch as "2". An empty or unknown value falls
            // through to frmMediInfo.
            switch (Microsoft.VisualBasic.Strings.Trim(modCommon.WSREC.Setup111))
            {
                case "1":
                    break;
                case "2":
                    {
                        var frm = new frmMediInfoFromDruginfo();
                        // Environment_Setting runs before Show, so the form is set up before it
                        // appears.
                        frm.Environment_Setting();
                        frm.Show();
                        break;
                    }
                default:
                    {
                        var frm = new frmMediInfo();
                        frm.Show();
                        break;
                    }
            }
        }

        public void patientMedicineGuide(MySql.Data.MySqlClient.MySqlConnection tCon, cspVarSetup.clsVarSetup.SuRec wSuRec, string patStr, string medStr, string tappPath = "", bool autoPrint = false)
        {
            pelnodexModCommon.modCommon.myCon = tCon;
            // There is no default branch here, so any value other than "2" opens no form.
            switch (Microsoft.VisualBasic.Strings.Trim(modCommon.WSREC.Setup111))
            {
                case "1":
                    break;

                case "2":
                    {
                        var frm = new frmMediInfoFromDruginfo();
                        // PatientGuide receives autoPrint before any visibility change. With
                        // autoPrint set, the form is never shown in either branch below.
                        frm.PatientGuide(patStr, medStr, autoPrint);
                        if (modCommon.FormActing("frmMediInfoFromDruginfo", true))
                        {
                            if (autoPrint) frm.Visible = false;
                            if (!autoPrint) frm.Show();
                        }
                        else
                        {
                            // This branch runs only when FormActing returns false. A visible form
                            // is moved to the top-left corner, 0,0, before it is shown.
                            if (!autoPrint)
                            {
                                frm.Left = 0;
                                frm.Top = 0;
                            }
                            else
                            {
                                frm.Visible = false;
                            }
                            if (!autoPrint) frm.Show();
                        }

                        break;
                    }
            }
        }

        public void SomopumRequest(MySql.Data.MySqlClient.MySqlConnection tCon, cspVarSetup.clsVarSetup.SuRec wSuRec, cspVarSetup.clsVarSetup.KwaSuRec[] wKSrec)
        {
            pelnodexModCommon.modCommon.myCon = tCon;
            {
                var frm = new frmSomo();
                // The items are loaded before Show, and the form is placed at left 0 and top 1020.
                frm.SetItems(wKSrec);
                frm.Left = 0;
                frm.Top = 1020;
                frm.Show();
            }
        }
    }
}
