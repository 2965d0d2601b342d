using CommonData;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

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
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
                return null;
            string ss = AppUtils.GetTempFileName();
            try
            {
                FileEnc.Decrypt(FileName, ss, DProcess.FileEncKey);
                using (FileStream fs = File.Open(ss, FileMode.Open))
                {
                    return new BinaryFormatter().Deserialize(fs) as DProdResultData;
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                try { File.Delete(ss); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            pcode = null;
            msg = null;
        }
    }
}
