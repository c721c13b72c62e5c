// 대용품(stand-in): 기록 프로그램의 공용 라이브러리 pelnodexModCommon 중 elraNia가 부르는 멤버만 둔다.
using System.Data;
using MySql.Data.MySqlClient;

namespace pelnodexModCommon
{
    public class WsRec
    {
        ///<summary>데이터베이스 이름</summary>
        public string DBDir = "";
    }

    public static class modCommon
    {
        public static MySqlConnection myCon;
        public static WsRec WSREC = new WsRec();

        public static DataTable My_SELECT(MySqlConnection con, string sql, string dbDir)
        {
            if (con.State != ConnectionState.Open) con.Open();
            if (!string.IsNullOrEmpty(dbDir) && con.Database != dbDir) con.ChangeDatabase(dbDir);
            DataTable dt = new DataTable();
            new MySqlDataAdapter(sql, con).Fill(dt);
            return dt;
        }
    }
}
