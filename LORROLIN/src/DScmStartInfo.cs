/*
 * Hands a mall login session's settings to a separate LORROLIN.exe process through an encrypted
 * file. The constructor copies each argument into a serializable property. Start serializes the
 * instance with BinaryFormatter, encrypts the bytes with FileEnc under FileEncKey and launches the
 * executable beside this assembly with the file path as its argument. LoadFilePSI reverses this:
 * it decrypts to a scratch file and deserializes through StartInfoBinder, which admits only listed
 * types. Saving and loading must use the same key and class layout for a file to round-trip.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;

using CommonData;
using System.Reflection;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Runtime.Serialization;


namespace LORROLIN
{
    [Serializable]
    public class DScmStartInfo
    {
        public string site_code { get; set; }
        public string dll_code { get; set; }
        public string id { get; set; }
        public string id2 { get; set; }
        public string pw { get; set; }
        public string etc { get; set; }
        public string etc2 { get; set; }
        public string etc3 { get; set; }
        public string etc4 { get; set; }
        public string etc5 { get; set; }
        public string etc6 { get; set; }
        public string site_name { get; set; }
        public string nick { get; set; }
        public MovePageType MoveType { get; set; }
        public string[] args { get; set; }
        public bool UseLocalBrowser { get; set; }
        public bool UseChromeBrowser { get; set; }
        /// <summary>
        /// Travels in the serialized file; the binder admits it because DataTable comes from
        /// System.Data and is not a DataSet.
        /// </summary>
        public DataTable MallTable { get; set; }

        /// <summary>
        /// Folder holding LORROLIN.exe; it stays empty until Start first resolves it from this
        /// assembly's location.
        /// </summary>
        private string exePath = "";

        /// <summary>
        /// Used by both SaveFilePSI and LoadFilePSI, so a file encrypted under one value cannot be
        /// read under another.
        /// </summary>
        private static string FileEncKey = "YOUR_FILE_ENC_KEY";

        /// <summary>
        /// Decides which types BinaryFormatter may create while LoadFilePSI reads a file.
        /// </summary>
        private sealed class StartInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the type without throwing. An unknown name gives null and falls through
                // to the exception, which stops deserialization.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && IsAllowedType(type))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in start info: " + typeName);
            }

            private static bool IsAllowedType(Type type)
            {
                // Strips array ranks, so args (string[]) is checked as string.
                while (type.IsArray)
                {
                    type = type.GetElementType();
                }
                // Besides DScmStartInfo, enums, primitives and the listed value types, anything
                // from DataTable's assembly passes except DataSet and its subclasses. A new
                // property of any other type must be added here, or LoadFilePSI throws
                // SerializationException for every file containing it.
                return type == typeof(DScmStartInfo)
                    || type.IsEnum
                    || type.IsPrimitive
                    || type == typeof(string)
                    || type == typeof(decimal)
                    || type == typeof(DateTime)
                    || type == typeof(TimeSpan)
                    || type == typeof(Version)
                    || type == typeof(Guid)
                    || type == typeof(DBNull)
                    || (type.Assembly == typeof(DataTable).Assembly && !typeof(DataSet).IsAssignableFrom(type));
            }
        }

        public DScmStartInfo(string site_code, string id, string id2, string pw, string etc, string etc2, string etc3, string etc4, string etc5, string etc6,
            string site_name, string nick, MovePageType MoveType, string[] args, bool UseLocalBrowser,
            bool UseChromeBrowser, DataTable MallTable, string dll_code)
        {

            this.site_code = site_code;
            this.dll_code = dll_code;
            this.id = id;
            this.id2 = id2;
            this.pw = pw;
            this.etc = etc;
            this.etc2 = etc2;
            this.etc3 = etc3;
            this.etc4 = etc4;
            this.etc5 = etc5;
            this.etc6 = etc6;
            
            this.site_name = site_name;
            this.nick = nick;
            this.MoveType = MoveType;
            this.args = args;
            this.UseLocalBrowser = UseLocalBrowser;
            this.UseChromeBrowser = UseChromeBrowser;
            this.MallTable = MallTable;
           
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Start()
        {
            try
            {

                // The file is written before the process starts, and its path is the only
                // command-line argument the child receives.
                string stempFile = AppUtils.GetTempFileName("psi");
                SaveFilePSI(this, stempFile);

               // Cached after the first call, so later Start calls reuse the resolved folder.
               if (string.IsNullOrEmpty(this.exePath))
               {
                    this.exePath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
               }

                // Exceptions from saving or launching are caught and discarded, and Start returns
                // normally either way.
                Process.Start(Path.Combine(this.exePath, "LORROLIN.exe"), stempFile);

            }
            catch { }
        }
        /// <summary>
        /// Runs Start on a new single-threaded-apartment thread and returns without waiting for it.
        /// </summary>
        public void StartAsync()
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    this.Start();
                }
                catch { }
            });

            thread.SetApartmentState(ApartmentState.STA); //<= STA로 설정
            thread.Start();
        }

        /// <summary>
        /// Works in three steps: it writes plain serialized bytes to a scratch file, encrypts that
        /// file into FileName, then removes the scratch file. Failed deletes are ignored, but
        /// serialization or encryption errors propagate to the caller.
        /// </summary>
        public static void SaveFilePSI(DScmStartInfo proc, string FileName)
        {
            string tempFile = AppUtils.GetTempFileName();
            try
            {
                File.Delete(tempFile);
            }
            catch (Exception ex) { }

            using (Stream stream = File.Open(tempFile, FileMode.Create))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bformatter.Serialize(stream, proc);
            }

            try
            {
                File.Delete(FileName);
            }
            catch (Exception ex) { }


            FileEnc.Encrypt(tempFile, FileName, FileEncKey);


            try
            {
                File.Delete(tempFile);
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Returns null for a null or empty name, a missing file, a failed decryption or a
        /// decryption that wrote no output; otherwise it returns the deserialized instance.
        /// </summary>
        public static DScmStartInfo LoadFilePSI(string FileName)
        {
            if (!string.IsNullOrEmpty(FileName))
            {
                if (File.Exists(FileName))
                {
                    string tempFile = AppUtils.GetTempFileName();


                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch (Exception ex) { }



                    try
                    {
                        // Decrypts into the scratch file; on any error the partial output is
                        // removed before returning null.
                        FileEnc.Decrypt(FileName, tempFile, FileEncKey);
                    }
                    catch (Exception ex)
                    {

                        try
                        {
                            File.Delete(tempFile);
                        }
                        catch (Exception ex2) { }

                        return null;
                    }

                    if (!File.Exists(tempFile))
                    {
                        return null;
                    }

                    DScmStartInfo proc;
                    using (Stream stream = File.Open(tempFile, FileMode.Open))
                    {
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // The binder limits which types the stream may name; see IsAllowedType.
                        bformatter.Binder = new StartInfoBinder();

                        // Errors here, including the binder's SerializationException, are not
                        // caught. The cast throws InvalidCastException if the root object is
                        // another allowed type.
                        proc = (DScmStartInfo)bformatter.Deserialize(stream);
                    }

                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch (Exception ex) { }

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
    }
}
