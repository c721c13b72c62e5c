// 대용품(stand-in): 기록 프로그램의 공용 라이브러리 cspModCommon 중 elraNia가 부르는 멤버만 둔다.
using System;
using System.IO;
using System.Windows.Forms;

namespace cspModCommon
{
    public class WsRec
    {
        ///<summary>약품정보 화면 선택 (1: 없음, 2: Druginfo, 그 밖: 자체 약품정보)</summary>
        public string Setup111 = "";
    }

    public static class modCommon
    {
        public static WsRec WSREC = new WsRec();

        ///<summary>
        ///프로그램 옆 clientsetup.txt 에서 "그룹 항목 값" 줄을 읽는다. 없으면 ""
        ///</summary>
        public static string clientSetupRead(string group, string item)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "clientsetup.txt");
            if (!File.Exists(path)) return "";
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(new[] { ' ' }, 3);
                if (f.Length == 3 && f[0] == group && f[1] == item) return f[2];
            }
            return "";
        }

        ///<summary>
        ///이름이 formName 인 폼이 열려 있으면 true, activate 이면 앞으로 가져온다
        ///</summary>
        public static bool FormActing(string formName, bool activate)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name != formName) continue;
                if (activate) f.Activate();
                return true;
            }
            return false;
        }
    }
}
