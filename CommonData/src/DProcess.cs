/*
 * Represents one job run: its account and group, shop settings, timing, progress, state and result
 * flags, plus delegates through which the host reads and writes the job's login cookie, state,
 * progress and results by pk. SaveFilePEW binary-serializes an instance to a temporary file,
 * encrypts that into the target path with FileEncKey and deletes the temporary copy. LoadFilePEW
 * decrypts to a temporary file and deserializes it. The process field is not serialized, so a
 * loaded instance has a null process, and Dispose tolerates that by swallowing exceptions.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


namespace CommonData
{
    [Serializable]    
    public class DProcess : IDisposable
    {
        public const string CrypKey = "YOUR_CRYPT_KEY";
        /// <summary>
        /// SaveFilePEW and LoadFilePEW both pass this key to FileEnc, so a saved file is read back
        /// with the same key.
        /// </summary>
        public const string FileEncKey = "YOUR_FILE_ENC_KEY";

        /// <summary>
        /// Callback signatures for the host side; each takes the job's pk as its first argument to
        /// say which job the call is about.
        /// </summary>
        public delegate DMallLogined ServerGetLogined(int pk);
        public delegate Object ServerGetResult(int pk);
        public delegate ProcessState ServerGetState(int pk);
        public delegate void ServerSetLogined(int pk, string cookie);
        public delegate void ServerSetProgress(int pk, int Current, int Total);
        public delegate void ServerSetResult(int pk, Object data);
        public delegate void ServerSetResultPart(int pk, int IdxOfResult, Object data);
        public delegate void ServerSetState(int pk, ProcessState newState, int Percent, string newStateMsg);

        public int pk;
        /// <summary>
        /// BinaryFormatter skips this field because a live Process is not serializable, so it is
        /// null after deserialization.
        /// </summary>
        [NonSerialized]
        public Process process;	        // Process는 시스템에서 실행 중인 프로세스에 대한 액세스를 제공합니다.
      
        public string AccountCode { get; set; }
        public string GroupCode { get; set; }
        public bool IsHighPriority { get; set; }

        public int pid { get; set; }
        public string[] jobFile { get; set; }
        public DShopInfo DShopInfo { get; set; }
        public string WorkerID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Percent { get; set; }
        public ProcessState State { get; set; }
        public string StateMsg { get; set; }
        public string LogMsg { get; set; }
        public string RunningDllFileName { get; set; }
        public string RunningDllFolderName { get; set; }
        public bool ResultProcess { get; set; }
        public ServerSetLogined SetLogined { get; set; }
        public ServerGetLogined GetLogined { get; set; }
        public ServerSetState SetStateDelegate { get; set; }
        public string scrapCookie { get; set; }
        public ServerSetResult SetResultData { get; set; }
        public ServerSetResultPart SetResultDataPart { get; set; }
        public bool isCanceled { get; set; }
        public ServerGetState GetStateDelegate { get; set; }
        public ServerGetResult GetResultData { get; set; }
        public int ErrorRestartCount { get; set; }
        public int ProgressCurrent { get; set; }
        public int ProgressTotal { get; set; }
        public string work_id { get; set; }
        public ServerSetProgress SetProgress { get; set; }
        public int part_pk { get; set; }           //솔루션진행리스트 fk
        public bool send_sms { get; set; }     //SMS 전송
        public bool send_email { get; set; }       //E-Mail 전송


        /// <summary>
        /// Field initializers run before either constructor body, so these five strings start empty
        /// in both.
        /// </summary>
        public string jobid = "";
        public string jobFilePath = "";
        public string jobType = "";
        public string jobName = "";
        public string sol_type = "";


        public bool isDuplicate { get; set; }         //중복가능실행 추가

        /// <summary>
        /// Starts in the 대기 state with both times set to now, a fresh Process and an empty
        /// DShopInfo. pid, WorkerID, AccountCode and StateMsg stay at their defaults.
        /// </summary>
        public DProcess()
        {
            State = ProcessState.대기;
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            Percent = 0;
            process = new Process();
            DShopInfo = new DShopInfo();
            ResultProcess = false;
            isCanceled = false;
            GroupCode = "";
            IsHighPriority = false;
            ErrorRestartCount = 0;
            ProgressCurrent = 0;
            ProgressTotal = 0;
            work_id = "";
            part_pk = 0;
            send_sms = false;
            send_email = false;

            isDuplicate = false;
        }

        /// <summary>
        /// Copies worker, account, group, priority and the duplicate flag from info, so info must
        /// not be null. Unlike the parameterless constructor, start and end times are
        /// DateTime.MinValue until something sets them. DShopInfo refers to the caller's object
        /// rather than a new one.
        /// </summary>
        public DProcess(int pid, Process process, DShopInfo info)
        {
            this.pid = pid;
            this.process = process;
            this.DShopInfo = info;
            State = ProcessState.대기;
            StateMsg = "대기중..";
            StartTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
            Percent = 0;
            WorkerID = info.worker_id;
            AccountCode = info.account_code;
            ResultProcess = false;
            isCanceled = false;
            GroupCode = info.group_code;
            IsHighPriority = info.isHighPriority;
            ErrorRestartCount = 0;
            ProgressCurrent = 0;
            ProgressTotal = 0;
            work_id = "";
            part_pk = 0;

            isDuplicate = info.isDuplicate;
        }

        /// <summary>
        /// Writes proc to FileName in encrypted form by way of a plain temporary file, because
        /// FileEnc.Encrypt takes a source path and a destination path. Failures when deleting the
        /// temporary or target file are ignored, but serialization and encryption exceptions reach
        /// the caller.
        /// </summary>
        public static void SaveFilePEW(DProcess proc, string FileName)
        {
            string ss = AppUtils.GetTempFileName();

            try
            {
                System.IO.File.Delete(ss);
            }
            catch (Exception) { }

            using (FileStream fs = File.Open(ss, FileMode.Create))
            {
                BinaryFormatter bf2 = new BinaryFormatter();
                bf2.Serialize(fs, proc);
            }

            try
            {
                System.IO.File.Delete(FileName);
            }
            catch (Exception) { }

            // The target was deleted just above, so Encrypt writes a new file; the plain temporary
            // copy is removed next.
            FileEnc.Encrypt(ss, FileName, FileEncKey);

            try
            {
                System.IO.File.Delete(ss);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns null for an empty name, a missing file, a failed decryption, or when Decrypt
        /// leaves no output file. Otherwise it returns the deserialized object, whose process field
        /// is null. Exceptions from deserialization or from the cast are not caught.
        /// </summary>
        public static DProcess LoadFilePEW(string FileName)
        {
            if (!String.IsNullOrEmpty(FileName))
            {
                if (System.IO.File.Exists(FileName))
                {
                    string ss = AppUtils.GetTempFileName();
                    try
                    {
                        System.IO.File.Delete(ss);
                    }
                    catch(Exception) { }
                    try
                    {
                        FileEnc.Decrypt(FileName, ss, FileEncKey);
                    }
                    catch (Exception)
                    {
                        // Any decrypted output is removed before returning null.
                        try
                        {
                            System.IO.File.Delete(ss);
                        }
                        catch (Exception) { }
                        return null;
                    }

                    if (System.IO.File.Exists(ss))
                    {
                        DProcess proc;

                        using (FileStream fs = File.Open(ss, FileMode.Open))
                        {
                            BinaryFormatter bf2 = new BinaryFormatter();
                            proc = (DProcess)bf2.Deserialize(fs);
                        }

                        try
                        {
                            System.IO.File.Delete(ss);
                        }
                        catch (Exception) { }

                        return proc;
                    }
                    else
                    {
                        return null;
                    }

                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Any exception from disposing process is swallowed, including the null reference for an
        /// instance that came from LoadFilePEW.
        /// </summary>
        public void Dispose()
        {
            try
            {
                process.Dispose();
            }
            catch
            {
            }
        }
    }
}
