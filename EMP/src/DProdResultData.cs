using CommonData;
using System;

namespace EMP
{
    /// <summary>
    /// 수집 실패 한 건 (수집기가 result 폴더에 남긴 .result 파일: 상품코드와 실패 사유)
    /// </summary>
    [Serializable]
    public class DProdResultData : IDisposable
    {
        public string pcode = "";
        public string msg = "";

        /// <summary>
        /// 수집기가 남긴 결과 파일(DProcess 파일처럼 암호화된 직렬화 파일)을 읽는다. 못 읽으면 null.
        /// </summary>
        public static DProdResultData LoadFile(string FileName)
        {
            return DProdData.LoadFile<DProdResultData>(FileName);
        }

        public void Dispose()
        {
            pcode = null;
            msg = null;
        }
    }
}
