// 대용품(stand-in): 기록 프로그램의 공용 라이브러리 cspVarSetup 중 elraNia가 쓰는 형식만 둔다.
namespace cspVarSetup
{
    public class clsVarSetup
    {
        public struct SuRec
        {
        }

        ///<summary>수가 항목 (소모품 청구에 넘기는 것)</summary>
        public struct KwaSuRec
        {
            public string Code;
            public string Myung;
            public int Qty;
        }
    }
}
