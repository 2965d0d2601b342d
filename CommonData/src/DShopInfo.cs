/*
 * Carries one shop job's settings between components: site identity and login fields, edit flags,
 * status labels, product codes, a data set, connection strings and loose extra data. The
 * constructor gives defaults to only part of these. Two static helpers turn any
 * BinaryFormatter-serializable object into a byte array and back. setGzipDataSet serializes, gzips
 * and prepends a 4-byte length, and getGzipDataSet reads that length, decompresses and
 * deserializes. Both swallow exceptions rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Remoting.Messaging;

namespace CommonData
{
    [Serializable]
    public class DShopInfo
    {
        public bool debugMode { get; set; }
        public bool devPC { get; set; }
        /// <summary>
        /// Created empty by the constructor; AddAction appends to it.
        /// </summary>
        public List<DAction> action { get; set; }
        public string account_code { get; set; }
        public string ProgramVersion { get; set; }
        public string ProgramLevel { get; set; }
        public string worker_id { get; set; }
        public string dev_dll_path { get; set; }
        public string running_dll_path { get; set; }
        public string RunningDllFolderName { get; set; }

        public string site_code { get; set; }
        public string dll_code { get; set; }
        public string site_name { get; set; }
        public string encoding { get; set; }
        public string id { get; set; }
        public string id2 { get; set; }
        public string pw { get; set; }
        public string etc { get; set; }
        public string etc2 { get; set; }
        public string etc3 { get; set; }
        public string etc4 { get; set; }
        public string etc5 { get; set; }
        public string etc6 { get; set; }
        public string global_yn { get; set; }
        public bool isLogined { get; set; }
        public string service_mode { get; set; }
        public string single_yn { get; set; }

        public bool isWorkType { get; set; }       //작업모드 
        public bool isEditName { get; set; }       //상품명수정 체크여부
        public bool isEditPrice { get; set; }      //판매가격수정 체크여부
        public bool isEditOpt { get; set; }        //옵션수정 체크여부
        public bool isEditAddopt { get; set; }     //추가옵션수정 체크여부
        public bool isEditContent { get; set; }    //상품상세수정 체크여부
        public bool isEditImage { get; set; }      //대표이미지변경 체크여부

        public string StateRegist { get; set; }       //신규등록
        public string StateEdit { get; set; }         //상품수정
        public string StateRegistre { get; set; }     //연동등록
        public string StateExtent { get; set; }       //연동연장
        public string StateRestore { get; set; }      //복원중지
        public string CopyStateRefund { get; set; }   //연동제외
        public string CopyStateCancel { get; set; }   //연동삭제
        public string CopyStateExchange { get; set; } //판매중지

        public string[] prod_codes { get; set; }
        public string[] sku_codes { get; set; }
        public DataSet DataDataSet { get; set; }
        public string DataDataSetFileName { get; set; }
        public object result { get; set; }
        public string resultFileName { get; set; }

        public object dummy1 { get; set; }
        public object dummy2 { get; set; }
        public object dummy3 { get; set; }
        public object dummy4 { get; set; }
        public object dummy5 { get; set; }
        public string[] syncList { get; set; }
        public string fromState { get; set; }

        public Dictionary<string, string> AMPUserInfo { get; set; }

        /// <summary>
        /// Created empty by the constructor, so entries can be added without a null check.
        /// </summary>
        public Dictionary<string, object> ConfigExData { get; set; }
        public string group_code { get; set; }
        public bool isHighPriority { get; set; }
        public object WorkingStartParams { get; set; }

        public string SetNo { get; set; }

        public string Desc { get; set; }

        public string UserConn { get; set; }

        public string UserConnProd { get; set; }

        public string UserConnLog { get; set; }

        public bool SaveWorkLog { get; set; }

        public string LOCAL_IP { get; set; }

        public string work_type { get; set; }

        public bool isErp { get; set; }

        public bool isLeaders { get; set; }

        public string Version { get; set; }


        public bool isDuplicate { get; set; }         //중복가능실행 추가

        /// <summary>
        /// Defaults cover only the members set here; id, pw, the site fields, status labels, code
        /// arrays, DataDataSet and the rest stay null or false.
        /// </summary>
        public DShopInfo()
        {
            action = new List<DAction>();
            debugMode = false;
            devPC = false;
            isLogined = false;
            isHighPriority = false;
            WorkingStartParams = null;
            SetNo = "";
            Desc = "";

            ConfigExData = new Dictionary<string, object>();

            UserConn = "";
            UserConnProd = "";
            UserConnLog = "";

            ProgramLevel = "";
            ProgramVersion = "";
            SaveWorkLog = false;
            LOCAL_IP = "";

            work_type = "";

            isErp = false;
            isLeaders = false;

            Version = "";

            isDuplicate = false;
        }

        public void AddAction(DAction a)
        {
            action.Add(a);
        }

        /// <summary>
        /// Output layout: bytes 0 to 3 hold the uncompressed serialized length as BitConverter
        /// writes an Int32 (machine byte order), followed by the gzip data. For example, an object
        /// that serializes to 1000 bytes and compresses to 300 gives a 304-byte array whose prefix
        /// encodes 1000. Any failure, such as an unserializable object, returns null.
        /// </summary>
        public static byte[] setGzipDataSet(object obj)
        {
            byte[] rBuffer = null;
            try
            {
                byte[] buf = null;

                BinaryFormatter bf = new BinaryFormatter();
                using (MemoryStream stream = new MemoryStream())
                {
                    // 1. 일반 .NET 객체를 Binary 데이터로 직렬화한다.
                    bf.Serialize(stream, obj);
                    buf = stream.ToArray();
                }

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // 2. 직렬화된 데이터를 압축한다.
                    using (GZipStream gz = new GZipStream(memoryStream, CompressionMode.Compress, true))
                    {
                        gz.Write(buf, 0, buf.Length);
                    }

                    // Rewinds so the compressed bytes can be read from the start.
                    memoryStream.Position = 0;
                    var compressedData = new byte[memoryStream.Length];
                    // Stops at the first read that returns bytes. One Read on a MemoryStream
                    // returns all remaining bytes up to the requested count, so one pass normally
                    // fills the array.
                    for (int i = 0; i < 5; i++)  // 5번 시도해본다...
                    {
                        if (memoryStream.Read(compressedData, 0, compressedData.Length) > 0)
                            break;
                    }

                    // 3. Offset ~ 원래 데이터의 길이 저장.
                    rBuffer = new byte[compressedData.Length + 4];
                    Buffer.BlockCopy(compressedData, 0, rBuffer, 4, compressedData.Length);
                    // The length prefix is written after the payload copy but into bytes 0 to 3,
                    // which that copy left free.
                    Buffer.BlockCopy(BitConverter.GetBytes(buf.Length), 0, rBuffer, 0, 4);
                }
            }
            catch (Exception)
            {
            }

            return rBuffer;
        }

        /// <summary>
        /// Reverses setGzipDataSet and expects its layout. Returns null for null input or for any
        /// failure before deserialization; if Deserialize itself throws, the result is the bare
        /// object assigned just before it.
        /// </summary>
        public static object getGzipDataSet(byte[] gzBuffer)
        {
            object rData = null;

            try
            {
                if (gzBuffer != null)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // The prefix sizes the output buffer; an input shorter than four bytes
                        // throws here and yields null.
                        int dataLength = BitConverter.ToInt32(gzBuffer, 0);
                        memoryStream.Write(gzBuffer, 4, gzBuffer.Length - 4);

                        var buffer = new byte[dataLength];
                        memoryStream.Position = 0;
                        using (var gzStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                        {
                            // One Read call decompresses into the buffer sized by the prefix.
                            gzStream.Read(buffer, 0, buffer.Length);
                        }

                        using (System.IO.MemoryStream fmemoryStream = new System.IO.MemoryStream(buffer))
                        {
                            fmemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                            rData = new Object();
                            BinaryFormatter binaryFormatter = new BinaryFormatter();
                            // Passing a null HeaderHandler deserializes without processing
                            // remoting headers.
                            rData = binaryFormatter.Deserialize(fmemoryStream,(HeaderHandler)null);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return rData;
        }
    }
}
