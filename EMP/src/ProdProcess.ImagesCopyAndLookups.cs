/*
 * Holds the product helpers that sit between the program's grids and its MySQL product tables. It
 * turns stored image names into web addresses, and it uploads, deletes or animates images on the
 * web file server. It also copies a product across its master, detail, option and per-site tables,
 * and deletes it again. It starts sales-site jobs by action and builds category, item-information
 * and export queries. Image paths come from AppData.User.ProgramCode and the homeurl settings,
 * read at each call. Most database helpers use the caller's open BeatMysql, while a few open their
 * own connection on AppData.User.UserConnProd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using C1.Win.C1FlexGrid;
using CommonLib;
using CommonData;

namespace EMP
{
    /// <summary>
    /// 상품 처리: 이미지 저장/주소, 상품 복사/삭제, 작업 시작(StartWokingDo), 분류/품목정보/조회 SQL 도우미
    /// </summary>
    public partial class ProdProcess
    {
        /// <summary>
        /// Escapes the value's string form for MySQL so it can sit inside single quotes; CodesIn
        /// builds its in-lists with it. Convert.ToString turns null into an empty string, so a null
        /// code becomes ''.
        /// </summary>
        static string EscapeSqlText(object v) { return MySqlHelper.EscapeString(Convert.ToString(v)); }

        /// <summary>
        /// 상품 이미지 이름 → 주소 (CommonLib 의 이미지 받기에도 같은 규칙)
        /// </summary>
        static ProdProcess()
        {
            // A static constructor runs once, before the first use of any ProdProcess member, so
            // DBFile.ImageUrl stays unset until this class is touched; from then on, CommonLib
            // resolves bare image names through getImageUrl.
            DBFile.ImageUrl = getImageUrl;
        }

        #region 이미지
        /// <summary>
        /// 상품 이미지 폴더 (웹 파일서버 기준): /img/{계정}_shop/
        /// </summary>
        public static string ProdImagePath { get { return string.Format("/img/{0}_shop/", AppData.User.ProgramCode); } }

        /// <summary>
        /// Base address used for writes (uploads and DELETE requests). Its trailing slash is
        /// removed so that paths starting with '/' can be appended directly.
        /// </summary>
        static string HomeUrl
        {
            get
            {
                string url = "";
                // Any exception while reading the setting is swallowed and leaves '', and a null
                // value also becomes ''.
                try { url = AppData.User.ProgramData["homeurl"]; } catch { }
                return (url ?? "").TrimEnd('/');
            }
        }

        /// <summary>
        /// Base address used for reads, taken from homeurl_read. When that setting is empty it
        /// falls back to HomeUrl, so a single-server setup needs only one setting. DelImage swaps
        /// this prefix for HomeUrl.
        /// </summary>
        static string HomeUrlRead
        {
            get
            {
                string url = "";
                try { url = AppData.User.ProgramData["homeurl_read"]; } catch { }
                return string.IsNullOrEmpty(url) ? HomeUrl : url.TrimEnd('/');
            }
        }

        /// <summary>
        /// 저장된 이미지 이름(상품 이미지 폴더 기준)을 웹 주소로. 이미 주소이거나 빈 값이면 그대로.
        /// </summary>
        public static string getImageUrl(string img)
        {
            // A null or empty name gives '' rather than a bare folder address.
            if (string.IsNullOrEmpty(img)) return "";
            // Full http/https addresses (case-insensitive) count as external images and are
            // returned unchanged, so calling this again on a result changes nothing.
            if (img.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || img.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) return img;
            // Example: with read base H and program code abc, the name '/p1.jpg' becomes H +
            // '/img/abc_shop/p1.jpg'. The leading slash is trimmed because ProdImagePath already
            // ends with one.
            return string.Format("{0}{1}{2}", HomeUrlRead, ProdImagePath, img.TrimStart('/'));
        }

        /// <summary>
        /// 행의 img1~img10 을 웹 주소로 바꾼다 (엑셀 내보내기)
        /// </summary>
        public static void getImageUrl(DataRow row)
        {
            // Only the img1 to img10 columns that exist in the table are rewritten, in place. The
            // row then holds addresses, and a second call leaves them as they are because full
            // addresses pass through.
            for (int i = 1; i <= 10; i++)
            {
                string col = "img" + i;
                if (row.Table.Columns.Contains(col))
                    row[col] = getImageUrl(Convert.ToString(row[col]));
            }
        }

        /// <summary>
        /// 이미지(로컬 파일 또는 주소)를 상품 이미지 폴더에 name 이름으로 올리고 저장 이름을 돌려준다. 실패하면 "".
        /// </summary>
        public static string SaveImage(string src, string name)
        {
            // Uploads with no resizing and errors suppressed, then strips the folder prefix so
            // only the name relative to ProdImagePath remains, which is the form getImageUrl
            // expects. A failed upload gives '', and Replace leaves it ''.
            string saved = SaveImage(src, name, ProdImagePath, 0, false);
            return saved.Replace(ProdImagePath, "");
        }

        public static string SaveImage(string src, string name, int pIdx)
        {
            return SaveImage(src, name);
        }

        /// <summary>
        /// 이미지를 dir(웹 파일서버의 폴더) 아래 name.확장자 로 올리고 dir 을 포함한 경로를 돌려준다.
        /// 같은 이름이 있으면 덮어쓴다. 실패하면 "" (throwError 이면 예외).
        /// </summary>
        public static string SaveImage(string src, string name, string dir, int maxWidth, bool throwError)
        {
            // A null or empty source returns '' before any network or file work.
            if (string.IsNullOrEmpty(src)) return "";
            string local = src;
            try
            {
                // A remote source is first downloaded to a temporary file whose extension comes
                // from the image's MIME type, so resizing and uploading always work from a local
                // path.
                if (src.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || src.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    local = AppUtils.GetTempFileName(WebFile.GetImageMimeString(src));
                    WebFile.DownloadImage(src, local);
                }
                // A maxWidth of 0 or less turns resizing off.
                if (maxWidth > 0)
                {
                    // Image.FromFile keeps the file open until disposed; the using block releases
                    // it before the upload reads the path.
                    using (var img = Image.FromFile(local))
                    {
                        // Only images wider than maxWidth shrink, and the height is scaled in
                        // integer arithmetic. Example: 1200x900 with maxWidth 600 gives
                        // 600x(900*600/1200) = 600x450. Narrower images keep their original file.
                        if (img.Width > maxWidth)
                        {
                            // The resized copy keeps the source extension and is saved in the
                            // source's RawFormat, so the upload's extension check sees the same
                            // type.
                            string resized = AppUtils.GetTempFileName(Path.GetExtension(local).TrimStart('.'));
                            using (var bmp = new Bitmap(img, maxWidth, img.Height * maxWidth / img.Width))
                                bmp.Save(resized, img.RawFormat);
                            local = resized;
                        }
                    }
                }
                // Normalises dir to one leading slash and no trailing slash: 'img/a_shop/' and
                // '/img/a_shop' both become '/img/a_shop', and null becomes '/'.
                string targetDir = "/" + (dir ?? "").Trim('/');
                // Uploads to the write base HomeUrl. Only the listed image extensions are
                // accepted, and the call returns the stored file name.
                string file = WebFile.SaveFile(HomeUrl, targetDir, local, name, new List<string> { "jpg", "jpeg", "gif", "png", "bmp" });
                // Example: '/img/a_shop' + '/' + 'p1.jpg'. For the root folder '/', TrimEnd leaves
                // '', so the result is '/p1.jpg' rather than a double slash.
                return targetDir.TrimEnd('/') + "/" + file;
            }
            catch (Exception ex)
            {
                // With throwError, the cause's message is wrapped in a new exception. Otherwise
                // any failure in download, resize or upload comes back as ''.
                if (throwError) throw new Exception("이미지 저장에 실패하였습니다. " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 저장된 상품 이미지를 지운다 (주소로 된 바깥 이미지는 그대로)
        /// </summary>
        public static void DelImage(string img)
        {
            // Names starting with 'http' are external and are never deleted; a null or empty name
            // does nothing.
            if (string.IsNullOrEmpty(img) || img.StartsWith("http", StringComparison.OrdinalIgnoreCase)) return;
            try
            {
                // Builds the read address, then swaps the read base for the write base so the
                // DELETE goes to HomeUrl. When homeurl_read is unset, both bases match and the
                // address stays as built.
                var req = WebRequest.Create(getImageUrl(img).Replace(HomeUrlRead, HomeUrl));
                req.Method = "DELETE";
                // The response is disposed at once. Any error, such as a missing file, is
                // swallowed, so deletion is best effort and callers carry on.
                using (req.GetResponse()) { }
            }
            catch { }
        }

        /// <summary>
        /// 폴더 주소 아래 파일을 모두 지운다 (옵션이미지 다시 올리기 전)
        /// </summary>
        public static void DelImageDir(string url)
        {
            // Sends one DELETE to the given address. Failures are swallowed as in DelImage, so
            // callers cannot tell whether anything was removed.
            try
            {
                var req = WebRequest.Create(url);
                req.Method = "DELETE";
                using (req.GetResponse()) { }
            }
            catch { }
        }

        /// <summary>
        /// 옵션 이미지 폴더 (상품번호별)
        /// </summary>
        public static string getOptImagePath(int number)
        {
            // Example: program code abc and number 15 give '/img/abc_opt/15', with no trailing
            // slash; getOptImageUrl adds the slash before the file name.
            return string.Format("/img/{0}_opt/{1}", AppData.User.ProgramCode, number);
        }

        /// <summary>
        /// 옵션 이미지 주소
        /// </summary>
        public static string getOptImageUrl(int number, string fileName)
        {
            // Example: read base H, program code abc, number 15 and 'red.jpg' give H +
            // '/img/abc_opt/15/red.jpg'.
            return string.Format("{0}{1}/{2}", HomeUrlRead, getOptImagePath(number), fileName);
        }

        /// <summary>
        /// 여러 이미지를 움직이는 GIF 하나로 만들어 올리고 저장 이름을 돌려준다 (상품 이미지5)
        /// </summary>
        public static string MakeAnimateGifToProdImg5(string[] imgs, string name, bool throwError)
        {
            // Frames are collected in a list so the finally block can dispose every loaded image,
            // including those loaded before a failure.
            var frames = new List<Image>();
            string gif = AppUtils.GetTempFileName("gif");
            try
            {
                // Null or empty entries are skipped, so gaps between the image slots are allowed.
                foreach (var src in imgs.Where(o => !string.IsNullOrEmpty(o)))
                {
                    string local = src;
                    // A source is downloaded when it is an address or is not an existing local
                    // file. A stored name is first turned into its web address by getImageUrl.
                    if (src.StartsWith("http", StringComparison.OrdinalIgnoreCase) || !File.Exists(src))
                    {
                        local = AppUtils.GetTempFileName(WebFile.GetImageMimeString(getImageUrl(src)));
                        WebFile.DownloadImage(getImageUrl(src), local);
                    }
                    frames.Add(Image.FromFile(local));
                }
                // With no usable image, nothing is written or uploaded and '' is returned.
                if (frames.Count == 0) return "";
                // A delay of 100 hundredths of a second shows each frame for one second. GifWriter
                // scales every frame to the first frame's size.
                GifWriter.Write(gif, frames, 100);
                // Goes through the two-argument SaveImage, so the result is a name relative to
                // ProdImagePath. A failed upload gives '' even when throwError is set, because
                // that path never throws.
                return SaveImage(gif, name);
            }
            catch (Exception ex)
            {
                if (throwError) throw new Exception("움직이는 이미지 생성 실패 " + ex.Message);
                return "";
            }
            finally
            {
                frames.ForEach(o => o.Dispose());
            }
        }

        /// <summary>
        /// 바꾼 이미지 번호를 상품 기록에 남긴다
        /// </summary>
        public static void UpdateImageEdited(BeatMysql m, string code, IEnumerable<int> imgList)
        {
            // A null or empty list writes no log entry.
            if (imgList == null || !imgList.Any()) return;
            // Example: images 1, 3 and 5 produce the message '이미지 변경 (1,3,5)' in the product log.
            AddProdLog(m, code, string.Format("이미지 변경 ({0})", string.Join(",", imgList.Select(o => o.ToString()).ToArray())), false);
        }

        /// <summary>
        /// 작업으로 판매처에 보낸 상품의 이미지 변경 표시를 지운다 (보낸 시각 기록)
        /// </summary>
        public static void UpdateImageEditedToN(BeatMysql m, IEnumerable<SlaveUniqKeys> keys, DateTime sendTime)
        {
            // A null key list counts as empty. One log entry is written per key, naming the site
            // through AppData.GetSiteName, then the site ID and the send time to the second.
            foreach (var k in keys ?? new SlaveUniqKeys[0])
                AddProdLog(m, k.code, string.Format("{0}({1}) 변경 이미지 전송 완료 ({2:yyyy-MM-dd HH:mm:ss})", AppData.GetSiteName(k.site_code), k.site_id, sendTime), false);
        }
        #endregion

        #region 상품 복사/삭제
        /// <summary>
        /// 상품(기본정보, 상세, 옵션, 판매처별 정보)을 새 상품코드로 복사하고 새 코드를 돌려준다. 코드를 못 만들면 "복사코드".
        /// </summary>
        public static string CopyProd(BeatMysql m, string code)
        {
            // Tries the suffixes _1 to _99 in order and takes the first unused code. Copying 'A'
            // when 'A_1' exists gives 'A_2', and copying 'A_1' gives 'A_1_1'.
            string newCode = "";
            for (int i = 1; i <= 99; i++)
            {
                string c = string.Format("{0}_{1}", code, i);
                if (!IsUsedProdCode(m, c)) { newCode = c; break; }
            }
            // When all 99 candidates are taken, a fixed marker string is returned instead of a
            // code, and nothing is copied.
            if (string.IsNullOrEmpty(newCode)) return "복사코드";

            DataRow src = GetProdDataMaster(m, code);
            // A missing source product returns '' after the code search, so '' means there was no
            // source row and '복사코드' means there was no free code.
            if (src == null) return "";
            // Rows are copied without their number column so the database assigns new ones, and
            // the master row gets fresh write and edit times. The master is copied first, then
            // detail, then options.
            CopyRows(m, AppData.TB_Shop, "code", code, newCode, new[] { "number" }, r =>
            {
                r["wdate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                r["edate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            });
            CopyRows(m, AppData.TB_ShopDetail, "code", code, newCode, new[] { "number" }, null);
            CopyRows(m, AppData.TB_ShopOpt, "code", code, newCode, new[] { "number" }, null);
            // 새 상품의 판매처 행을 만든 뒤 판매처마다 가격/재고/상품명/배송을 옮긴다
            UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new[] { newCode }, true);
            // The site list comes from the source product's per-site rows, and copyDetailMallInfo
            // is called once per distinct site_code. A null result skips this step without error.
            using (DataSet sites = DBQuery.GetDataSet(m, string.Format("select distinct site_code from {0} where code=@code", AppData.TB_ShopDetailMall), "sites", "@code", code))
                if (sites != null)
                    foreach (DataRow r in sites.Tables[0].Rows)
                        copyDetailMallInfo(m, Convert.ToString(r["site_code"]), code, newCode);
            // The log entry goes on the new product and names the source code.
            AddProdLog(m, newCode, string.Format("상품 [{0}] 을(를) 복사하여 등록", code), false);
            return newCode;
        }

        /// <summary>
        /// 테이블의 code 행들을 새 코드로 복사 (빼는 컬럼 제외)
        /// </summary>
        static void CopyRows(BeatMysql m, string table, string key, string oldCode, string newCode, string[] skip, Action<Dictionary<string, string>> change)
        {
            // Reads every row whose key column equals oldCode, so a product with several option
            // rows gives several inserts.
            using (DataSet ds = DBQuery.GetDataSet(m, string.Format("select * from {0} where {1}=@code", table, key), table, "@code", oldCode))
            {
                if (ds == null || ds.Tables.Count == 0) return;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var d = new Dictionary<string, string>();
                    foreach (DataColumn col in ds.Tables[0].Columns)
                    {
                        // Skipped columns and NULL values are left out of the insert, so the new
                        // row gets the column defaults for them.
                        if (skip.Contains(col.ColumnName) || row[col] is DBNull) continue;
                        // Values pass through SqlValue so that dates are written back in MySQL
                        // format.
                        d[col.ColumnName] = SqlValue(row[col]);
                    }
                    // The key is set after the column loop so every copied row points at the new
                    // code.
                    d[key] = newCode;
                    // The callback runs last and can override any copied value, as CopyProd does
                    // for wdate and edate.
                    if (change != null) change(d);
                    m.Insert(table, d, false);
                }
            }
        }

        /// <summary>
        /// 읽은 값을 그대로 다시 쓸 수 있는 문자열로 (날짜는 MySQL 형식, 0000-00-00 도 그대로)
        /// </summary>
        static string SqlValue(object v)
        {
            // A DateTime becomes 'yyyy-MM-dd HH:mm:ss', a form MySQL reads whatever the machine's
            // culture.
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            if (v is MySql.Data.Types.MySqlDateTime)
            {
                var d = (MySql.Data.Types.MySqlDateTime)v;
                // A MySqlDateTime that is not a valid .NET date, such as a zero date, is written
                // as the zero date, and GetDateTime is only called on valid values.
                return d.IsValidDateTime ? d.GetDateTime().ToString("yyyy-MM-dd HH:mm:ss") : "0000-00-00 00:00:00";
            }
            // Any other value uses its default string form; Convert.ToString gives '' for null.
            return Convert.ToString(v);
        }

        /// <summary>
        /// 상품을 지운다. 판매중인 판매처가 있으면 지우지 않고 그 사유를 돌려준다(성공은 "").
        /// </summary>
        public static string DeleteProd(BeatMysql m, string code, bool deleteImages = true)
        {
            // The default path: state check on, no site context, the default log message and no
            // skipped tables.
            return DeleteProd(m, code, deleteImages, null, null, null, null, true);
        }

        public static string DeleteProd(BeatMysql m, string code, bool deleteImages, string site_code, string site_id, string msg, string[] skipTables, bool checkState)
        {
            // An empty code returns a message before the database is touched, so no DELETE runs
            // with an empty key.
            if (string.IsNullOrEmpty(code)) return "상품코드가 없습니다.";
            try
            {
                // With checkState on, any per-site row that is selling, temporarily sold out,
                // waiting for edit or waiting for cancel blocks the delete, and the reason is
                // returned.
                if (checkState)
                {
                    int selling = DBQuery.Count(m, string.Format("select count(*) from {0} where code=@code and slave_state in ('판매중','일시품절','수정대기','취소대기')", AppData.TB_ShopDetailMall), "@code", code);
                    if (selling > 0)
                        return string.Format("[{0}] 판매처에 등록된 상품은 판매취소 후 삭제할 수 있습니다.", code);
                }
                // Images are deleted before the rows, while the master row can still be read for
                // their names; external addresses are skipped by DelImage.
                if (deleteImages)
                {
                    DataRow row = GetProdDataMaster(m, code);
                    if (row != null)
                        for (int i = 1; i <= 10; i++)
                            if (row.Table.Columns.Contains("img" + i)) DelImage(Convert.ToString(row["img" + i]));
                }
                // Clears the master, detail, option, per-site, per-site content and log tables in
                // that order. The log table is keyed by pcode and the others by code; skipTables
                // entries are left as they are.
                var tables = new[] { AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopOpt, AppData.TB_ShopDetailMall, AppData.TB_ShopDetailMallContent, AppData.TB_ShopCS };
                foreach (var table in tables)
                {
                    if (skipTables != null && skipTables.Contains(table)) continue;
                    DBQuery.Run(m, string.Format("DELETE FROM {0} WHERE {1}=@code", table, table == AppData.TB_ShopCS ? "pcode" : "code"), "@code", code);
                }
                var d = new Dictionary<string, string>();
                d["wdate"] = "__FUNC__NOW()";
                d["type"] = "상품";
                d["code"] = code;
                d["wid"] = AppData.User.UserID;
                d["msg"] = string.IsNullOrEmpty(msg) ? "상품 삭제" : msg;
                // The delete-log insert runs after all the deletes, and its failure is swallowed,
                // so a missing log entry never turns a finished delete into an error.
                try { m.Insert(AppData.TB_DeleteLog, d, false); } catch { }
                return "";
            }
            catch (Exception ex)
            {
                // Any other failure comes back as a message with the code, so callers get '' on
                // success and text otherwise.
                return string.Format("[{0}] 삭제 오류: {1}", code, ex.Message);
            }
        }
        #endregion

        #region 작업 시작
        /// <summary>
        /// 작업 자료(RunAction)에 맞는 판매처 작업을 만든다. value: 등록/수정/재등록은 세트번호, 연장은 연장일수.
        /// 이미 작업중인 상품은 DRButton 이 Yes 일 때만 포함한다.
        /// </summary>
        public static void StartWokingDo(DProdWorkingData working, DMall mall, int value, string GroupCode, bool isHighPriority, bool isDuplicate, System.Windows.Forms.DialogResult DRButton = System.Windows.Forms.DialogResult.None, int baseSetPK = 0)
        {
            // Nothing happens without a job, a sales site and at least one product code.
            if (working == null || mall == null || working.codes == null || working.codes.Length == 0) return;
            // Unless the user answered Yes, products already sending or working on any site are
            // dropped. If none remain, no connection is opened.
            if (DRButton != System.Windows.Forms.DialogResult.Yes)
            {
                // If the lookup fails, this list is empty, so no code is filtered out.
                var busy = GetAllProdCodeFromWorking();
                // working.codes is replaced on the job object, so the caller sees the filtered
                // list afterwards.
                working.codes = working.codes.Where(o => !busy.Contains(o)).ToArray();
                if (working.codes.Length == 0) return;
            }
            // One connection serves the whole dispatch and is disposed when the chosen routine
            // returns or throws.
            using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                // value is a set number for register, edit and re-register, and a day count for
                // extend; cancel, stop, restore and sync do not receive it. Only edit gets
                // baseSetPK, and sync here always fetches state, end date, stock and sale price.
                switch (working.RunAction)
                {
                    case DAction.Prod상품등록: StartRegistDo(m, working, mall, value, GroupCode, isHighPriority, isDuplicate); break;
                    case DAction.Prod상품수정: StartEditDo(m, working, mall, value, GroupCode, isHighPriority, baseSetPK, isDuplicate); break;
                    case DAction.Prod상품재등록: StartRegistReDo(m, working, mall, value, GroupCode, isHighPriority, isDuplicate); break;
                    case DAction.Prod상품취소: StartCancelDo(m, working, mall, GroupCode, isHighPriority, isDuplicate); break;
                    case DAction.Prod상품연장: StartExtentDo(m, working, mall, value, GroupCode, isHighPriority, isDuplicate); break;
                    case DAction.Prod일시품절: StartStopDo(m, working, mall, GroupCode, isHighPriority, isDuplicate); break;
                    case DAction.Prod일시품절복구: StartRestoreDo(m, working, mall, GroupCode, isHighPriority, isDuplicate); break;
                    case DAction.Prod상품동기화: StartSyncDo(m, working, mall, new string[] { "state", "reg_edate", "site_stock", "site_sprice" }, GroupCode, isHighPriority); break;
                    default:
                        // Any other action, including the NONE set by SetRunActionToDPWDByDefault,
                        // throws.
                        throw new Exception(string.Format("지원하지 않는 상품작업입니다. ({0})", working.RunAction));
                }
            }
        }

        /// <summary>
        /// 동기화 작업 (가져올 항목 목록)
        /// </summary>
        public static void StartWokingDo(DProdWorkingData working, DMall mall, string[] syncList, string GroupCode, bool isHighPriority, System.Windows.Forms.DialogResult DRButton)
        {
            // Unlike the other overload, this does not drop products already in work and runs sync
            // with the caller's field list.
            if (working == null || mall == null) return;
            using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                StartSyncDo(m, working, mall, syncList, GroupCode, isHighPriority);
        }

        /// <summary>
        /// 판매처 상태(fromState)에 맞는 기본 작업을 정한다: 등록전→등록, 등록후→수정, 품절→복구, 판매대기→등록 ...
        /// </summary>
        public static void SetRunActionToDPWDByDefault(DProdWorkingData working)
        {
            // Example: a product that is 판매중 on the site gets an edit job, one that is 일시품절 gets a
            // restore job, and any unlisted state gets NONE, which StartWokingDo rejects.
            switch (working.fromState)
            {
                case ProdState.BeforeRegist:
                case ProdState.판매대기:
                case ProdState.대기:
                    working.RunAction = DAction.Prod상품등록; break;
                case ProdState.AfterRegist:
                case ProdState.수정대기:
                case ProdState.판매중:
                    working.RunAction = DAction.Prod상품수정; break;
                case ProdState.SoldOut:
                case ProdState.일시품절:
                    working.RunAction = DAction.Prod일시품절복구; break;
                case ProdState.Registed:
                    working.RunAction = DAction.Prod상품재등록; break;
                default:
                    working.RunAction = DAction.NONE; break;
            }
        }

        /// <summary>
        /// 판매처 작업에 들어가 있는(전송중/작업중) 상품코드
        /// </summary>
        public static List<string> GetAllProdCodeFromWorking()
        {
            // Opens its own connection and gathers distinct codes in any of the three in-progress
            // states, across every site and site ID.
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                using (DataSet ds = m.GetDataSet(string.Format("select distinct code from {0} where slave_state in ('전송중','작업중','진행중')", AppData.TB_ShopDetailMall), "working"))
                {
                    return ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).ToList();
                }
            }
            catch
            {
                // Any failure gives an empty list, which StartWokingDo reads as nothing busy.
                return new List<string>();
            }
        }

        /// <summary>
        /// 판매처 아이디의 기본 세트 번호 (없으면 "0")
        /// </summary>
        public static string GetDefSetPK(DMall mall)
        {
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                {
                    // Takes the highest-numbered set flagged base_set='1' for this account, site
                    // code and site ID.
                    string pk = DBQuery.Field(m, string.Format("select number from {0} where acode=@acode and ocode=@ocode and id=@id and base_set='1' order by number desc limit 1",
                        AppData.TB_ShopSet), "@acode", AppData.User.ProgramCode, "@ocode", mall.Code, "@id", mall.ID);
                    // No set, or a failed query, gives the string '0'.
                    return string.IsNullOrEmpty(pk) ? "0" : pk;
                }
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 판매처의 기본 연장일수 (연장 규칙의 가장 긴 날; 규칙이 없으면 0)
        /// </summary>
        public static int GetDefExtendDays(DMall mall)
        {
            // Uses the largest day count configured for the site code. A missing table, a site
            // with no entry or an empty list all give 0.
            if (ExtentDaysBySite != null && ExtentDaysBySite.ContainsKey(mall.Code) && ExtentDaysBySite[mall.Code].Count > 0)
                return ExtentDaysBySite[mall.Code].Max();
            return 0;
        }

        /// <summary>
        /// 판매처 아이디에서 상태가 state 인 상품코드 (tids: 내 분류 제한, max: 0 이면 모두)
        /// </summary>
        public static string[] GetProdCodesByState(BeatMysql m, DMall mall, ProdState state, string[] tids, int max)
        {
            // Conditions are joined with 'and'. Parameters are name/value pairs in one flat list,
            // which DBQuery.In extends for the category filter.
            var where = new List<string>();
            var param = new List<object> { "@sc", mall.Code, "@sid", mall.ID };
            where.Add("c.site_code=@sc and c.site_id=@sid");
            // The grouped states stand for several stored states. BeforeRegist covers the waiting
            // states and '', AfterRegist covers selling or waiting for edit, SoldOut covers both
            // sold-out forms, and Registed covers anything once listed. Any other state must match
            // its enum name exactly.
            switch (state)
            {
                case ProdState.BeforeRegist:
                    where.Add("c.slave_state in ('판매대기','대기','')");
                    break;
                case ProdState.AfterRegist:
                    where.Add("c.slave_state in ('판매중','수정대기')");
                    break;
                case ProdState.SoldOut:
                    where.Add("c.slave_state in ('일시품절','품절')");
                    break;
                case ProdState.Registed:
                    where.Add("c.slave_state in ('판매중','판매종료','판매취소')");
                    break;
                default:
                    where.Add("c.slave_state=@state"); param.Add("@state"); param.Add(state.ToString());
                    break;
            }
            // The category filter applies only when tids has entries, and matches those numbers
            // exactly without child categories.
            if (tids != null && tids.Length > 0)
                where.Add(string.Format("a.tid in ({0})", DBQuery.In("tid", tids, param)));
            // Newest products come first. A max of 0 or less means no limit, and max 50 appends '
            // limit 50'.
            string sql = string.Format("select a.code from {0} as a inner join {1} as c on (a.code=c.code) where {2} order by a.number desc{3}",
                AppData.TB_Shop, AppData.TB_ShopDetailMall, string.Join(" and ", where.ToArray()), max > 0 ? " limit " + max : "");
            // A null or table-less result gives an empty array.
            using (DataSet ds = DBQuery.GetDataSet(m, sql, "codes", param.ToArray()))
                return ds == null || ds.Tables.Count == 0 ? new string[0] : ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).ToArray();
        }

        /// <summary>
        /// 같은 판매처 상품번호가 다른 상품에 이미 매칭되어 있는지
        /// </summary>
        public static bool IsDuplicateSiteCode(BeatMysql m, string site_code, string site_id, string slave_reg_code)
        {
            // Without a site product number there is nothing to collide with.
            if (string.IsNullOrEmpty(slave_reg_code)) return false;
            // The count includes the product's own row, so more than one means another row shares
            // the site, ID and number.
            return DBQuery.Count(m, string.Format("select count(*) from {0} where site_code=@sc and site_id=@sid and slave_reg_code=@reg",
                AppData.TB_ShopDetailMall), "@sc", site_code, "@sid", site_id, "@reg", slave_reg_code) > 1;
        }

        /// <summary>
        /// Same check from a row, but the row's own product is excluded in SQL, so any match at all
        /// counts.
        /// </summary>
        public static bool IsDuplicateSiteCode(BeatMysql m, DataRow r)
        {
            if (string.IsNullOrEmpty(Convert.ToString(r["slave_reg_code"]))) return false;
            return DBQuery.Count(m, string.Format("select count(*) from {0} where site_code=@sc and site_id=@sid and slave_reg_code=@reg and code<>@code",
                AppData.TB_ShopDetailMall), "@sc", Convert.ToString(r["site_code"]), "@sid", Convert.ToString(r["site_id"]), "@reg", Convert.ToString(r["slave_reg_code"]), "@code", Convert.ToString(r["code"])) > 0;
        }

        /// <summary>
        /// 작업 자료의 옵션 검사: 옵션형 상품인데 옵션이 없으면 실패
        /// </summary>
        public static RioTuple<bool, string> StartOptMatch(BeatMysql m, DataSet ds, DMall mall)
        {
            try
            {
                // With no 'data' table there is nothing to check, and the result is success.
                if (ds == null || !ds.Tables.Contains("data")) return new RioTuple<bool, string>(true, "");
                var data = ds.Tables["data"];
                var opt = ds.Tables.Contains("data_opt") ? ds.Tables["data_opt"] : null;
                foreach (DataRow row in data.Rows)
                {
                    // A missing opt_type column is treated as 'NONE'.
                    string type = data.Columns.Contains("opt_type") ? Convert.ToString(row["opt_type"]) : "NONE";
                    // Products without an option type pass. So does every product when the
                    // 'data_opt' table is absent, which means a missing option table never fails
                    // the check.
                    if (type == "NONE" || string.IsNullOrEmpty(type) || opt == null) continue;
                    // The first option-typed product with no option row of the same code fails the
                    // whole check with its code in the message, and later rows are not examined.
                    if (!opt.AsEnumerable().Any(o => Convert.ToString(o["code"]) == Convert.ToString(row["code"])))
                        return new RioTuple<bool, string>(false, string.Format("[{0}] 상품의 옵션정보가 없습니다. 옵션을 확인하여 주십시오.", row["code"]));
                }
                return new RioTuple<bool, string>(true, "");
            }
            catch (Exception ex)
            {
                // Exceptions become a failed result carrying the message instead of propagating.
                return new RioTuple<bool, string>(false, ex.Message);
            }
        }

        /// <summary>
        /// 판매처 상태 동기화에서 저장해도 되는 항목 (등록 상태규칙에 따라)
        /// </summary>
        public static string[] getProdSyncRule(string site_code, string StateRegist)
        {
            // A fresh list is built on each call, so removing 'state' below never affects another
            // caller.
            var rule = new List<string> { "state", "reg_edate", "site_stock", "site_sprice", "name3" };
            // 등록 후 승인이 필요한 판매처는 판매처의 상태를 그대로 받지 않는다
            if (!string.IsNullOrEmpty(StateRegist) && StateRegist.Contains("승인")) rule.Remove("state");
            return rule.ToArray();
        }

        /// <summary>
        /// API 로 상태만 바꿀 때 허용되는 상태 변경인지 (규칙표가 없으면 판매처 작업 상태 외의 변경만 허용)
        /// </summary>
        public static bool ProdOnlyChangeRuleCheck(string state, string newState)
        {
            // When the rule table has an entry for the current state, that entry alone decides
            // which new states are allowed.
            if (ProdOnlyChangeRuleForAPI != null && ProdOnlyChangeRuleForAPI.ContainsKey(state ?? ""))
                return ProdOnlyChangeRuleForAPI[state].Contains(newState);
            // Without an entry, moves into or out of an in-progress state are refused, and so is
            // no change. Example: 판매중→일시품절 is allowed, but 판매중→전송중 and 판매중→판매중 are not.
            string[] working = { "전송중", "작업중", "진행중" };
            return !working.Contains(state) && !working.Contains(newState) && state != newState;
        }

        /// <summary>
        /// 오래된 판매대기(cond_days 일 지남) 판매처 상품을 판매종료대기로
        /// </summary>
        public static void UpdateEndReadyProd(BeatMysql m, int cond_days)
        {
            // Marks selling rows whose end date is before now plus cond_days days. With cond_days
            // 3, rows ending within the next three days, or already past, become 종료대기. Zero end
            // dates are never touched.
            DBQuery.Run(m, string.Format("update {0} set slave_state='종료대기', slave_state_date=now() where slave_state='판매중' and slave_reg_edate <> '0000-00-00' and slave_reg_edate < date_add(now(), interval @days day)",
                AppData.TB_ShopDetailMall), "@days", cond_days);
        }

        /// <summary>
        /// 판매기간이 끝난 판매처 상품을 판매종료로
        /// </summary>
        public static void UpdateEndProd(BeatMysql m)
        {
            // Selling and end-waiting rows whose end date has passed become 판매종료; rows with a zero
            // end date stay as they are.
            m.Execute(string.Format("update {0} set slave_state='판매종료', slave_state_date=now() where slave_state in ('판매중','종료대기') and slave_reg_edate <> '0000-00-00' and slave_reg_edate < now()",
                AppData.TB_ShopDetailMall));
        }

        /// <summary>
        /// 판매처 상품의 마지막 적용 세트 이름
        /// </summary>
        public static void UpdateLastSetName(BeatMysql m, string code, string site_code, string site_id, string setName)
        {
            // Changes only the one row for this product on this site code and ID.
            DBQuery.Run(m, string.Format("update {0} set last_set_name=@name where code=@code and site_code=@sc and site_id=@sid",
                AppData.TB_ShopDetailMall), "@code", code, "@sc", site_code, "@sid", site_id, "@name", setName);
        }

        /// <summary>
        /// 해외(큐텐 등) 판매처 아이디마다 판매처 상품 행을 만든다
        /// </summary>
        public static void SaveDataShopDetailMall(BeatMysql m, string site_code, string code)
        {
            // Calls once per account entry whose code equals site_code, so several IDs on the same
            // site each get their own row.
            foreach (var mall in AppData.User.MasterMalls.Where(o => o.Code == site_code))
                UpdateDefaultShopDetailMall(m, mall.Code, mall.ID, ProdState.판매대기, new[] { code }, true);
        }

        /// <summary>
        /// 갤러리 수집 결과 반영: 판매처 아이디의 갤러리 노출 상품(gallery)을 수집한 상품들로 바꾼다
        /// </summary>
        public static void ProcGalleryDo(BeatMysql m, List<DProdData> data, string site_code, string site_id)
        {
            // The gallery for this site ID is cleared first and then rebuilt from data, so an
            // empty list leaves it empty.
            DBQuery.Run(m, string.Format("delete from {0} where site_code=@sc and site_id=@sid", AppData.TB_Gallery), "@sc", site_code, "@sid", site_id);
            foreach (DProdData d in data)
            {
                // insert ignore skips rows that collide on a unique key instead of failing. The
                // site product number is used when present, else the master code, and img1 fills
                // both image columns.
                DBQuery.Run(m, string.Format("insert ignore into {0} (wdate, site_code, site_id, code, name, name2, brand, maker, madein, nprice, sprice, bimg, simg, deliv) values (now(), @sc, @sid, @code, @name, @name2, @brand, @maker, @madein, @nprice, @sprice, @img, @img, @deliv)", AppData.TB_Gallery),
                    "@sc", site_code, "@sid", site_id, "@code", string.IsNullOrEmpty(d.slave_reg_code) ? d.code : d.slave_reg_code, "@name", d.name, "@name2", d.name2, "@brand", d.brand,
                    "@maker", d.maker, "@madein", d.madein, "@nprice", d.nprice, "@sprice", d.sprice, "@img", d.img1, "@deliv", d.deliv);
            }
        }
        #endregion

        #region 분류/품목/조회
        /// <summary>
        /// 내 분류 번호의 전체 이름 (상위>하위)
        /// </summary>
        public static string GetMyCateName(string tid, DataRowCollection cates, DataRow self = null)
        {
            // An empty tid or a missing row collection gives ''.
            if (string.IsNullOrEmpty(tid) || cates == null) return "";
            var names = new List<string>();
            // DataRowCollection.Find needs the table's primary key to be set; self lets a caller
            // start from a row it already holds.
            DataRow row = self ?? cates.Find(tid);
            int guard = 0;
            // Walks up at most 10 levels, so a parent cycle cannot loop forever. Names are put in
            // front, so the root comes first: with row 3 named 'B' whose parent 1 is named 'A',
            // the result is 'A>B'.
            while (row != null && guard++ < 10)
            {
                names.Insert(0, Convert.ToString(row["cname"]));
                int parent = Convert.ToInt32(row["parent"]);
                // A parent of 0 or less ends the walk, and so does a parent missing from cates,
                // because Find returns null.
                row = parent > 0 ? cates.Find(parent.ToString()) : null;
            }
            return string.Join(">", names.ToArray());
        }

        /// <summary>
        /// "상위>하위" 이름의 내 분류를 찾거나 만들어 끝 분류 번호를 돌려준다 (빈 이름은 0)
        /// </summary>
        public static int AddProdMyCate(BeatMysql m, string cateName)
        {
            // An empty name gives 0, the root's parent value.
            if (string.IsNullOrEmpty(cateName)) return 0;
            int parent = 0;
            // Each part between '>' is trimmed and blanks are skipped, so 'A > > B' is handled
            // like 'A>B'.
            foreach (var name in cateName.Split('>').Select(o => o.Trim()).Where(o => o != ""))
            {
                string num = DBQuery.Field(m, string.Format("select number from {0} where cname=@cname and parent=@parent", AppData.TB_ShopCate), "@cname", name, "@parent", parent.ToString());
                // A missing level is created under the current parent and its new insert ID is
                // taken. For 'A>B' where only A exists, B is created under A and B's number is
                // returned.
                if (string.IsNullOrEmpty(num))
                {
                    var d = new Dictionary<string, string> { { "cname", name }, { "parent", parent.ToString() }, { "rid", "0" } };
                    m.Insert(AppData.TB_ShopCate, d, false);
                    num = Convert.ToString(m.MysqlInsertID());
                }
                parent = Convert.ToInt32(num);
            }
            return parent;
        }

        /// <summary>
        /// 이름(상위>하위)으로 끝 분류 번호 (없으면 0)
        /// </summary>
        public static int GetProdMyCateLeafByName(BeatMysql m, string cateName)
        {
            // Same walk as AddProdMyCate but read-only: the first missing level returns 0, and so
            // does a null or empty name.
            int parent = 0;
            foreach (var name in (cateName ?? "").Split('>').Select(o => o.Trim()).Where(o => o != ""))
            {
                string num = DBQuery.Field(m, string.Format("select number from {0} where cname=@cname and parent=@parent", AppData.TB_ShopCate), "@cname", name, "@parent", parent.ToString());
                if (string.IsNullOrEmpty(num)) return 0;
                parent = Convert.ToInt32(num);
            }
            return parent;
        }

        /// <summary>
        /// 분류 번호와 그 하위 분류 번호들
        /// </summary>
        public static string[] GetMyCateParentAndMe(string tid)
        {
            // Breadth-first walk over child categories starting at tid. result also serves as the
            // visited set, so a number is never queued twice and cycles end.
            var result = new List<string> { tid };
            using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                var queue = new Queue<string>(result);
                while (queue.Count > 0)
                {
                    // One query per visited category, on a connection opened here.
                    using (DataSet ds = DBQuery.GetDataSet(m, string.Format("select number from {0} where parent=@parent", AppData.TB_ShopCate), "c", "@parent", queue.Dequeue()))
                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            string n = Convert.ToString(r["number"]);
                            if (!result.Contains(n)) { result.Add(n); queue.Enqueue(n); }
                        }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// 이름(상위>하위)의 분류와 그 하위 분류 번호들
        /// </summary>
        public static List<string> GetMyCateParentAndMe2(string cateName)
        {
            using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                int leaf = GetProdMyCateLeafByName(m, cateName);
                // An unknown name gives an empty list rather than the descendants of the root.
                return leaf == 0 ? new List<string>() : GetMyCateParentAndMe(leaf.ToString()).ToList();
            }
        }

        /// <summary>
        /// 표준 카테고리 코드의 이름 (대>중>소...)
        /// </summary>
        public static string getCommonCateName(BeatMysql m, string cate_code)
        {
            if (string.IsNullOrEmpty(cate_code)) return "";
            try
            {
                // Returns the first matching name, or '' when the query throws.
                return DBQuery.Field(m, string.Format("select name from {0} where code=@code limit 1", AppData.TB_FenralixCate), "@code", cate_code);
            }
            catch { return ""; }
        }

        /// <summary>
        /// 원산지 값을 자동매칭 표(원산지 매핑)로 바꾼다. 매핑이 없으면 그대로.
        /// </summary>
        public static string GetMappedAutoMadein(BeatMysql m, string madein)
        {
            // A null or empty value is returned as it is.
            if (string.IsNullOrEmpty(madein)) return madein;
            try
            {
                // The lookup uses the trimmed value, but an unmapped value is returned untrimmed.
                string mapped = DBQuery.Field(m, string.Format("select target from {0} where type='madein' and source=@source limit 1", AppData.TB_FenralixCateMap), "@source", madein.Trim());
                return string.IsNullOrEmpty(mapped) ? madein : mapped;
            }
            catch { return madein; }
        }

        /// <summary>
        /// 인증정보 번호(cert_N)의 마지막 번호
        /// </summary>
        public static int getLastCertNumber(BeatMysql m)
        {
            try
            {
                // Returns the row count of the certification table, or 0 on any error.
                return AppUtils.getInt(m.SelectFieldQuery(string.Format("select count(*) from {0}", AppData.TB_PcertInfo)));
            }
            catch { return 0; }
        }

        /// <summary>
        /// 업로드 행의 품목정보 칸(siil_data1~22, 두번째 품목은 secondInfo 코드로 siil_data_2_N)을 JSON 으로. 값이 없으면 빈 JSON.
        /// </summary>
        public static JToken SaveProdInfo(Row row, string infoCode, List<string> certifyList)
        {
            // Keys are item numbers as strings, '1' to '22', and only non-empty cells are stored.
            var detail = new JObject();
            // An infoCode starting with 'secondInfo' reads the second item's columns, so item 5
            // reads 'siil_data_2_5' instead of 'siil_data5'.
            bool second = infoCode.StartsWith("secondInfo");
            for (int i = 1; i <= 22; i++)
            {
                string col = second ? string.Format("siil_data_2_{0}", i) : string.Format("siil_data{0}", i);
                // Columns missing from the grid are skipped, so partial upload layouts work.
                if (!row.Grid.Cols.Contains(col)) continue;
                string v = Convert.ToString(row[col]).Trim();
                if (!string.IsNullOrEmpty(v)) detail[i.ToString()] = v;
            }
            // cert is added only when the code, with 'secondInfo' removed, is in certifyList and
            // the grid has a cert column; 'secondInfo12' checks '12'.
            if (certifyList != null && certifyList.Contains(infoCode.Replace("secondInfo", "")) && row.Grid.Cols.Contains("cert"))
                detail["cert"] = Convert.ToString(row["cert"]);
            return detail;
        }

        /// <summary>
        /// 행의 품목정보(siil_data JSON)를 항목 목록으로 (엑셀 내보내기). withHeader 면 품목코드를 함께.
        /// </summary>
        public static void getProdInfoData(DataRow row, ref List<Dictionary<string, string>> alInfo, bool withHeader)
        {
            // alInfo is always replaced with a new list, so whatever the caller passed in is
            // dropped.
            alInfo = new List<Dictionary<string, string>>();
            // Looks at up to five columns: siil_data, then siil_data2 to siil_data5.
            for (int n = 0; n < 5; n++)
            {
                string col = n == 0 ? "siil_data" : "siil_data" + (n + 1);
                if (!row.Table.Columns.Contains(col)) continue;
                string json = Convert.ToString(row[col]);
                if (string.IsNullOrEmpty(json)) continue;
                try
                {
                    // Each column holds an object with infoCode and an infoDetail object, and each
                    // detail property becomes one entry. JSON that fails to parse skips only that
                    // column.
                    var jo = JObject.Parse(json);
                    var d = new Dictionary<string, string>();
                    if (withHeader) d["infoCode"] = Convert.ToString(jo["infoCode"]);
                    var detail = jo["infoDetail"] as JObject;
                    if (detail != null)
                        foreach (var p in detail.Properties()) d[p.Name] = Convert.ToString(p.Value);
                    alInfo.Add(d);
                }
                catch { }
            }
        }

        /// <summary>
        /// 알달릭스(B851) 몰별 본문을 행의 aldalix_content 에 넣는다
        /// </summary>
        public static void getAldalixContent(BeatMysql m, DataRow row)
        {
            // Does nothing when the row has no aldalix_content column; query errors leave the cell
            // unchanged.
            if (!row.Table.Columns.Contains("aldalix_content")) return;
            try
            {
                row["aldalix_content"] = DBQuery.Field(m, string.Format("select content from {0} where code=@code and site_code='B851' limit 1", AppData.TB_ShopDetailMallContent), "@code", Convert.ToString(row["code"]));
            }
            catch { }
        }

        /// <summary>
        /// 옵션 자료 (그리드 표시용): 일반은 상품 옵션, 큐텐은 큐텐 옵션, 템플릿은 템플릿 상세 테이블
        /// </summary>
        public static DataSet getOptDataToType(BeatMysql m, string code, string type, TabOPTGridMode gridMode, TabOPTMode optMode, SiteIdData siteIdData = null, string site_code = "")
        {
            // Template grids read the template detail table whatever the option mode. Normal grids
            // read the Qoo10 option table in Qoo10 mode, otherwise the product option table.
            string table = gridMode != TabOPTGridMode.일반용 ? AppData.TB_ShopTplDetail : (optMode == TabOPTMode.Qoo10 ? AppData.TB_ShopOptQoo10 : AppData.TB_ShopOpt);
            string where = "code=@code and type=@type";
            // The site_code filter is added only for the Qoo10 table; @sc is still passed when it
            // is not used.
            if (!string.IsNullOrEmpty(site_code) && table == AppData.TB_ShopOptQoo10) where += " and site_code=@sc";
            var ds = new DataSet();
            // A 'templete_code:' prefix is removed from the code before the lookup, and rows are
            // ordered by rid, then number.
            DBQuery.FillDataSet(m, string.Format("select * from {0} where {1} order by rid, number asc", table, where), table, ds, "@code", (code ?? "").Replace("templete_code:", ""), "@type", type, "@sc", site_code);
            // Adds an empty table with the expected name when the fill produced none, so callers
            // get a table even when nothing was found.
            if (ds.Tables.Count == 0) ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 몰별 상세(본문/이미지) 자료: codes 는 '코드','코드' 형식 목록. 행마다 fullcode(판매처/아이디).
        /// </summary>
        public static DataTable GetProdContentData(BeatMysql m, string codes)
        {
            var param = new List<object>();
            // codes is either one code or several joined by "','", as inside an SQL in-list.
            // Example: "A','B" splits into A and B, which DBQuery.In turns into parameters.
            string list = DBQuery.In("code", codes.Contains("'") ? codes.Split(new[] { "','" }, StringSplitOptions.None) : new[] { codes }, param);
            // fullcode joins the site code and site ID with '/'.
            string sql = string.Format("select *, concat(site_code,'/',site_id) as fullcode from {0} where code in ({1}) order by code, site_code, site_id", AppData.TB_ShopDetailMallContent, list);
            // Copy gives a table that outlives the disposed DataSet; a null result gives null.
            using (DataSet ds = DBQuery.GetDataSet(m, sql, AppData.TB_ShopDetailMallContent, param.ToArray()))
                return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0].Copy();
        }

        /// <summary>
        /// 상품의 판매처별 정보
        /// </summary>
        public static DataTable GetProdSlaveData(BeatMysql m, string code)
        {
            // Rows are ordered by site code and ID, and the copy outlives the disposed DataSet.
            using (DataSet ds = DBQuery.GetDataSet(m, string.Format("select * from {0} where code=@code order by site_code, site_id", AppData.TB_ShopDetailMall), AppData.TB_ShopDetailMall, "@code", code))
                return ds.Tables[0].Copy();
        }

        /// <summary>
        /// 여러 상품의 판매처별 정보 (고른 판매처만). addFields: 마스터(t)에서 더 가져올 칸 (예: ", t.wprice1")
        /// </summary>
        public static DataTable GetProdSlaveData2(BeatMysql m, string codes, string addFields, List<DMall> malls)
        {
            var param = new List<object>();
            // codes must be joined by "','" as in GetProdContentData.
            string list = DBQuery.In("code", codes.Split(new[] { "','" }, StringSplitOptions.None), param);
            // Each chosen site adds a parameterised (code, ID) pair to a row-constructor in-list
            // inside the join condition; no sites means no site filter.
            string mallWhere = malls != null && malls.Count > 0
                ? string.Format(" and (c.site_code, c.site_id) in ({0})", string.Join(",", malls.Select(o => string.Format("({0},{1})", DBQuery.In("msc", new[] { o.Code }, param), DBQuery.In("msid", new[] { o.ID }, param))).ToArray()))
                : "";
            // Per-site sale price and stock fall back to the master values when null, and the name
            // also falls back when empty. addFields is inserted after cate_code2 as written, so it
            // must start with a comma.
            string sql = string.Format(@"select t.code, t.name, c.site_code, c.site_id, c.slave_reg_code, if(c.name3 is null or c.name3='', t.name, c.name3) as name3,
                    if(c.site_sprice is null, t.sprice, c.site_sprice) as site_sprice, if(c.site_stock is null, t.stock, c.site_stock) as site_stock,
                    c.deliv2, c.deliv_fee2, c.slave_state, c.cate_code2{3}
                from {0} as t inner join {1} as c on (t.code=c.code{4}) where t.code in ({2}) order by t.code, c.site_code, c.site_id",
                AppData.TB_Shop, AppData.TB_ShopDetailMall, list, addFields ?? "", mallWhere);
            using (DataSet ds = DBQuery.GetDataSet(m, sql, "EXPORT", param.ToArray()))
                return ds.Tables[0].Copy();
        }

        /// <summary>
        /// 상품 기록 (type: USER/SYSTEM, null 이면 모두). 표 이름은 shop_cmt.
        /// </summary>
        public static DataSet GetProdLog(BeatMysql m, string code, string type = null)
        {
            // The type filter is added only when type is given; @type is still passed either way.
            string where = "pcode=@code";
            if (!string.IsNullOrEmpty(type)) where += " and type=@type";
            var ds = new DataSet();
            // Newest entries first, with ties broken by number.
            DBQuery.FillDataSet(m, string.Format("select * from {0} where {1} order by wdate desc, number desc", AppData.TB_ShopCS, where), AppData.TB_ShopCS, ds, "@code", code, "@type", type);
            if (!ds.Tables.Contains(AppData.TB_ShopCS)) ds.Tables.Add(AppData.TB_ShopCS);
            return ds;
        }

        /// <summary>
        /// 상품의 최근 주문/문의 (판매처 아이디가 주어지면 그 판매처만; 최근 20건)
        /// </summary>
        public static DataSet GetProdLatetySearch(BeatMysql m, string code, string table, string site_code, string site_id)
        {
            // master_code is always filtered; the site code and site ID filters are each added
            // only when non-empty.
            string where = "master_code=@code";
            if (!string.IsNullOrEmpty(site_code)) where += " and site_code=@sc";
            if (!string.IsNullOrEmpty(site_id)) where += " and site_id=@sid";
            var ds = new DataSet();
            // Reads through AppData.User.UserConn on a connection opened and closed here. The
            // table name goes into the SQL as given.
            using (var mo = new BeatMysql(AppData.User.UserConn, null))
                DBQuery.FillDataSet(mo, string.Format("select * from {0} where {1} order by number desc limit 20", table, where), table, ds, "@code", code, "@sc", site_code, "@sid", site_id);
            // Adds an empty table under the requested name when the fill produced none.
            if (!ds.Tables.Contains(table)) ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 상품 미리보기 창에 넘길 값 (상품 행과 이미지 주소)
        /// </summary>
        public static Dictionary<string, string> GetProdViewPrams(BeatMysql m, string code)
        {
            // An unknown code gives an empty dictionary.
            var d = new Dictionary<string, string>();
            DataRow row = GetProdDataMaster(m, code);
            if (row == null) return d;
            foreach (DataColumn c in row.Table.Columns) d[c.ColumnName] = Convert.ToString(row[c]);
            for (int i = 1; i <= 10; i++)
                if (d.ContainsKey("img" + i)) d["img" + i + "_url"] = getImageUrl(d["img" + i]);
            return d;
        }

        /// <summary>
        /// Builds an escaped, quoted in-list, so {"A", "B"} becomes 'A','B'; a null array gives ''.
        /// </summary>
        static string CodesIn(string[] codes)
        {
            return string.Join(",", (codes ?? new string[0]).Select(o => "'" + EscapeSqlText(o) + "'").ToArray());
        }

        /// <summary>
        /// 고른 상품 내보내기 SQL (상품 + 상세)
        /// </summary>
        public static string GetMasterSQLToExport(BeatMysql m, string[] codes)
        {
            // 엑셀 양식이 읽고 채우는 열: 옵션 종류(opt_type2)와 옵션/추가옵션/키워드 글 (use_addopt 는 글로 채운다)
            return string.Format("select cast(a.use_addopt as char) as use_addopt, a.*, b.*, a.opt_type as opt_type2, '' as select_opt, '' as input_opt, a.use_addopt as use_addopt2, '' as keyword from {0} as a left join {1} as b on (a.code=b.code) where a.code in ({2}) order by a.number desc", AppData.TB_Shop, AppData.TB_ShopDetail, CodesIn(codes));
        }

        /// <summary>
        /// 고른 상품 + 판매처별 정보
        /// </summary>
        public static string GetMasterSQLToExport2(BeatMysql m, string[] codes)
        {
            // The left join keeps products with no site rows, whose site columns are null, and a
            // product appears once per site row.
            return string.Format("select a.*, c.site_code, c.site_id, c.slave_reg_code, c.name3, c.site_sprice, c.site_stock, c.slave_state from {0} as a left join {1} as c on (a.code=c.code) where a.code in ({2}) order by a.number desc, c.site_code, c.site_id", AppData.TB_Shop, AppData.TB_ShopDetailMall, CodesIn(codes));
        }

        /// <summary>
        /// 고른 상품의 해외(큐텐/엔소고) 정보
        /// </summary>
        public static string GetMasterSQLToExport3(BeatMysql m, string[] codes, string globalType)
        {
            // Only 'ENSOGO' or 'Ensogo' select the Ensogo table; any other value, including null,
            // selects Qoo10.
            string table = globalType == "ENSOGO" || globalType == "Ensogo" ? AppData.TB_ShopEnsogo : AppData.TB_ShopQoo10;
            // The inner join drops products that have no row in the chosen table.
            return string.Format("select a.code, a.name, g.* from {0} as a inner join {1} as g on (a.code=g.code) where a.code in ({2}) order by a.number desc", AppData.TB_Shop, table, CodesIn(codes));
        }

        /// <summary>
        /// 고른 상품의 한 테이블 자료
        /// </summary>
        public static string GetMasterSQLToExport4(BeatMysql m, string[] codes, string tableName)
        {
            // The table name goes into the SQL as given; rows are ordered by code.
            return string.Format("select * from {0} where code in ({1}) order by code", tableName, CodesIn(codes));
        }

        /// <summary>
        /// 고른 상품 (상품 테이블만)
        /// </summary>
        public static string GetMasterSQLToSelect(BeatMysql m, string[] codes)
        {
            // Newest products first.
            return string.Format("select * from {0} where code in ({1}) order by number desc", AppData.TB_Shop, CodesIn(codes));
        }
        #endregion
    }

    /// <summary>
    /// 여러 이미지를 GIF89a 애니메이션으로 (System.Drawing 의 GIF 인코더로 만든 프레임을 이어 붙임)
    /// </summary>
    static class GifWriter
    {
        /// <summary>
        /// Writes an animated GIF by taking each frame's System.Drawing GIF encoding and copying
        /// its image data after a single header block. delayCs is in hundredths of a second.
        /// </summary>
        public static void Write(string path, IList<Image> frames, int delayCs)
        {
            using (var fs = new FileStream(path, FileMode.Create))
            using (var bw = new BinaryWriter(fs))
            {
                bool first = true;
                // One delay block precedes each frame's image data; delayCs 100 is written low
                // byte first, as 100 then 0.
                foreach (var frame in frames)
                {
                    byte[] gif;
                    using (var ms = new MemoryStream())
                    {
                        // Each frame is redrawn at the first frame's width and height so every
                        // frame matches the screen size in the first header.
                        using (var bmp = new Bitmap(frame, frames[0].Width, frames[0].Height))
                            bmp.Save(ms, ImageFormat.Gif);
                        gif = ms.ToArray();
                    }
                    // 헤더(6)+화면기술자(7)+전역색표(768)
                    int headLen = 13 + 768;
                    if (first)
                    {
                        // Only the first frame's header block is written; later frames contribute
                        // only their image data.
                        bw.Write(gif, 0, headLen);
                        // 반복 (NETSCAPE2.0)
                        bw.Write(new byte[] { 0x21, 0xFF, 0x0B, (byte)'N', (byte)'E', (byte)'T', (byte)'S', (byte)'C', (byte)'A', (byte)'P', (byte)'E', (byte)'2', (byte)'.', (byte)'0', 0x03, 0x01, 0x00, 0x00, 0x00 });
                        first = false;
                    }
                    // 그래픽 제어 확장 (지연시간)
                    bw.Write(new byte[] { 0x21, 0xF9, 0x04, 0x00, (byte)(delayCs & 0xFF), (byte)(delayCs >> 8), 0x00, 0x00 });
                    // 이미지 기술자 + 자료 (끝의 0x3B 제외)
                    int start = headLen;
                    // Skips an 8-byte extension block that the encoder may have written before the
                    // image descriptor, so each frame carries only the delay block written above.
                    if (gif[start] == 0x21) start += 8;
                    // Copies from the image descriptor to the end, leaving out the encoder's last
                    // byte so the file ends with a single trailer.
                    bw.Write(gif, start, gif.Length - start - 1);
                }
                // Ends the file with one trailer byte after all frames; with no frames, only this
                // byte is written.
                bw.Write((byte)0x3B);
            }
        }
    }
}
