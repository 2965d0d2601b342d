/*
 * Runs one shop automation job around an embedded browser (ie, its wrapper wb and the WatiN handle
 * wie) and an HTTP client (wc), all tied to a process record (proc) and its shop info. Init, or
 * InitRe when browser objects already exist, must run first, because members such as SetLog,
 * GetCookies and SetStateMsg dereference wb, ie, info or proc. Both end in InitConfig, which
 * copies API keys and order and product settings from info.DataDataSet into the AMP and C_ fields.
 * Login cookies come from the document plus HttpOnly headers captured on responses, and can be
 * replayed into both the browser store and wc. Pop-up windows become child BaseShop instances in
 * new tabs, and CloseQueryFlag is shared between CloseQuery and the wait loops.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using DALROZA;
using CommonData;
using csExWB;
using Fiddler;
using IfacesEnumsStructsClasses;
using mshtml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using WatiN.Core;
using System.Xml.XPath;
using log4net;

namespace CommonLib
{
	public partial class BaseShop : IDisposable
	{
		/// <summary>
		/// Current job record; its pk is the key passed back in the state, result, progress and
		/// login calls made on proc.
		/// </summary>
		public DProcess proc { get; set; }

		public DShopInfo info { get; set; }

		public cEXWB ie { get; set; }

		public BeatWebBrowser wb { get; set; }

		public TabControl ParentControl { get; set; }

		/// <summary>
		/// Child shops created by AddNewWindow for pop-ups, in creation order; GetNewWindow
		/// searches this list.
		/// </summary>
		public List<BaseShop> wbs = new List<BaseShop>();

		public BeatHttp wc { get; set; }

		public bool UseFiddlerCoreProxy = false;
		private Session ss;

		public IE wie { get; set; }

		/// <summary>
		/// Session lifetime in seconds used by GetLogined; a value of zero or less is replaced with
		/// 3600 there.
		/// </summary>
		public int LoginSessionTime { get; set; }

		/// <summary>
		/// Grows by "; name=value" for each newly seen HttpOnly cookie, because document.cookie
		/// cannot return those; GetCookies appends it.
		/// </summary>
		public string HttpOnlyCookies = "";

		/// <summary>
		/// Set by CloseQuery, passed by reference to wb.LoadWait and polled by LoadWaitForAlert.
		/// </summary>
		public bool CloseQueryFlag = false;

		public string CloseQueryFlagErrorMsg { get; set; }

		public string TB_Shop = "shop";

		public string TB_ShopSlave = "shop_slave";

		public string TB_ShopDetailMall = "shop_detail_mall";

		public string TB_ShopCS = "shop_cmt";

		public string TB_ShopCount = "shop_count";

		/// <summary>
		/// These C_ defaults apply until InitConfig overwrites them from the "config" table.
		/// </summary>
		public int C_OrderSearchDate = 15;

		public int C_OrderSearchDate2 = 15;

		public int C_OrderSendDate = 0;

		/// <summary>
		/// Day offset; InitConfig may raise it according to the weekday and hour.
		/// </summary>
		public int C_OrderDelivDate = 1;

		public string C_OrderDelivMsg = "";

		public string C_OrderPriceMethod = "";

		public int C_OrderShippingDate = 1;

		public string C_OrderShippingMsg = "";

		public bool C_useOrderDelay = false;

		public int C_OrderDelayDate = 0;

		public string C_OrderDelayMsg = "";

		public bool C_useHappyCall = false;

		public int C_ProdSearchDate = 2;

		public bool C_ProdUseImgAutoSizing = false;

		public bool C_ProdUseDenyKeyword = false;

		public string C_ProdUseDenyKeywordString = "";

		public bool C_ProdUseCancelMsg = false;

		public string C_ProdUseCancelMsgString = "";

		public bool C_ProdUseEditImg = true;

		public bool C_ProdUseImg5Change = false;

		public bool C_ProdPNameCutting = true;

		public bool S_OptZeroOverErr = true;

		public string ManualCookies { get; set; }

		public string CookieBaseURL { get; set; }

		public string AMPKey { get; set; }

		public string OMPKey { get; set; }

		public string AMPProgramCode { get; set; }

		public string AMPMemberID { get; set; }

		public string AMPProgramHomeDir { get; set; }

		public string AMPProgramHomeUrl { get; set; }

		public string AMPProgramHomeUrlRead { get; set; }

		public string AMPProgramTmpDir { get; set; }

		public string AMPProgramTmpUrl { get; set; }

		public string AMPProgramType { get; set; }

		public Dictionary<string, string> SenderCodes = new Dictionary<string, string>();

		public string SenderCodeEtc { get; set; }

		public Dictionary<string, string> pcertCompany = new Dictionary<string, string>();

		public Dictionary<string, DataRow> CertInfo = new Dictionary<string, DataRow>();

		public List<DProdAuthData> authData = new List<DProdAuthData>();

		public Dictionary<string, string> authCode_List = new Dictionary<string, string>();

		public DataTable MallTable { get; set; }

		public Dictionary<string, Dictionary<string, object>> set_match_str = new Dictionary<string, Dictionary<string, object>>();

		/// <summary>
		/// Replacement pairs applied to proxied response bodies when IE10-to-IE9 mode is on, so
		/// pages request IE9 document mode instead of edge or IE10.
		/// </summary>
		public Dictionary<string, string> IE10IE9Map = new Dictionary<string, string>
		{
			{ "\"IE=edge\"", "\"IE=IE9\"" },
			{ "\"IE=EDGE\"", "\"IE=IE9\"" },
			{ "\"IE=IE10\"", "\"IE=IE9\"" }
		};

		private string DelimeterFN = "\n";

		public Dictionary<string, bool> image_edit_info = new Dictionary<string, bool>();
		/// <summary>
		/// Backs AESEnc and AESDec.
		/// </summary>
		public DALROZA.DALROZA AES = new DALROZA.DALROZA();

        public BaseShop()
		{
			// Reads log_config.xml from the working directory; every instance, pop-up children
			// included, runs this again.
			log4net.Config.XmlConfigurator.Configure(new FileInfo("log_config.xml"));
		}

		/// <summary>
		/// Zips wc.requestInfos with a PEW snapshot of proc, uploads the zip to S3, and logs a
		/// presigned link valid for three days before logging the formatted message. Any failure
		/// returns from the catch without writing either log line. The finally block still deletes
		/// both local files, ignoring delete errors.
		/// </summary>
		public void Logger(string format, params object[] args)
		{
			string bkpfile = "";
			string presignfile = "";
			string tmpWorkId = "";
			try
			{
				// Names look like AccountCode_pk_yyyyMMddHHmmssfff; the object key is the local
				// file name.
				bkpfile = string.Format("{0}_{1}_{2}.{3}", proc.AccountCode, proc.pk, DateTime.Now.ToString("yyyyMMddHHmmssfff"), "zip");
				presignfile = string.Format("{0}_{1}_{2}.{3}", proc.AccountCode, proc.pk, DateTime.Now.ToString("yyyyMMddHHmmssfff"), "pew");
				DProcess.SaveFilePEW(proc, presignfile);
				CompressGzipFile(wc.requestInfos, bkpfile, presignfile);
				TransferUtilityUploadRequest fileTransferUtilityRequest = new TransferUtilityUploadRequest
				{
					BucketName = bucketName,
					Key = bkpfile,
					FilePath = bkpfile
				};
				fileTransferUtility.Upload(fileTransferUtilityRequest);
				GetPreSignedUrlRequest preSignedUrlRequest = new GetPreSignedUrlRequest
				{
					BucketName = bucketName,
					Key = bkpfile,
					Expires = DateTime.Now.AddDays(3.0)
				};

				// Work-type jobs are tagged with the job id, others with the account code.
				if(info.isWorkType)
				{
					tmpWorkId = proc.jobid;
				}
				else
				{
					tmpWorkId = proc.AccountCode;
				}

				format = string.Format("[{0}] {1}", tmpWorkId, format);
				log.InfoFormat("[{0}] {1}", tmpWorkId, S3Client.GetPreSignedURL(preSignedUrlRequest));
				log.InfoFormat(format, args);
			}
			catch
			{
				return;
			}
            finally
            {
				try
				{
					File.Delete(bkpfile);
				}
				catch
				{
				}
				try
				{
					File.Delete(presignfile);
				}
				catch
				{
				}
				tmpWorkId = null;
				presignfile = null;
				bkpfile = null;
			}
		}

		/// <summary>
		/// Reuses a browser and HTTP client supplied by the caller. Unlike Init, it attaches no
		/// browser event handlers, so HttpOnly capture and pop-up tabs are not wired. p must not be
		/// null.
		/// </summary>
		public void InitRe(DProcess p, BeatWebBrowser wb, BeatHttp wc)
		{
			proc = p;
			info = proc.DShopInfo;
			this.wb = wb;
			this.wc = wc;
			ie = wb.wb;
			wie = wb.GetWatinIE();

			InitConfig();
		}

		public string AESEnc(string enc)
		{
			return AES.EncryptString(enc);
		}

		public string AESDec(string dec)
		{
			return AES.DecryptString(dec);
		}

		/// <summary>
		/// Fiddler handlers attach to static FiddlerApplication events, so every call adds one more
		/// handler to each.
		/// </summary>
		public void Init(DProcess p, bool UseFiddlerProxy, bool UseIE10ToIE9)
		{
			UseFiddlerCoreProxy = UseFiddlerProxy;
			if (UseFiddlerCoreProxy)
			{
				AppUtils.SetFiddlerMyProcess();
				FiddlerApplication.BeforeRequest += delegate (Session o)
				{
					// Buffering the response lets the BeforeResponse handler change the body
					// before it reaches the browser.
					o.bBufferResponse = true;
				};
				if (UseIE10ToIE9 && AppUtils.isIE10)
				{
					FiddlerApplication.BeforeResponse += delegate (Session o)
					{
						// Removes content and transfer encodings so the text replacements see a
						// plain body.
						o.utilDecodeResponse();
						IE10IE9Map.ToList().ForEach(delegate (KeyValuePair<string, string> vv)
						{
							o.utilReplaceInResponse(vv.Key, vv.Value);
						});
					};
				}
			}

			Init(p);
		}

		/// <summary>
		/// Always creates a fresh browser and HTTP client. With a null p it stops there, without
		/// shop settings, event handlers or config.
		/// </summary>
		public void Init(DProcess p)
		{
			wb = new BeatWebBrowser();
			wc = new BeatHttp();
			ie = wb.wb;
			wie = wb.GetWatinIE();

			if (p == null)
				return;

			proc = p;
			info = proc.DShopInfo;

			wc.setEncoding(info.encoding);

			// Images are only switched on here, in debug mode.
			if (info.debugMode)
				ie.DownloadImages = true;

			ie.ProtocolHandlerBeginTransaction += new ProtocolHandlerBeginTransactionEventHandler(ie_ProtocolHandlerBeginTransaction);
			// The response hook collects HttpOnly cookies into HttpOnlyCookies.
			ie.ProtocolHandlerOnResponse += new ProtocolHandlerOnResponseEventHandler(ie_ProtocolHandlerOnResponse);

			// Each pop-up gets a new BaseShop in its own tab. That browser is registered as a
			// browser and returned through ee.browser, so the pop-up opens inside it. On failure a
			// message box is shown, the window is cancelled and the error is logged.
			ie.NewWindow2 += delegate (object sender, NewWindow2EventArgs ee)
			{
				try
				{
					BaseShop asd = AddNewWindow() as BaseShop;
					cEXWB curIee = asd.wb.wb;
					if (curIee.RegisterAsBrowser == false)
					{
						curIee.RegisterAsBrowser = true;
					}
					ee.browser = curIee.WebbrowserObject;
				}
				catch (Exception ee2)
				{
					System.Windows.Forms.MessageBox.Show(ee2.Message);
					ee.Cancel = true;
					SetLog("새창 띄우기 오류" + " - " + ee2.Message);
				}
			};

			// Leaves new-window requests allowed; the NewWindow2 handler above then hosts them.
			WBNewWindowNo(false);

			InitConfig();

		}

		/// <summary>
		/// The two try blocks are independent, and a throw stops reading at that field.
		/// amp_program_code is read without a column check, so if it is missing the fields after
		/// it, MallTable included, keep their defaults.
		/// </summary>
		private void InitConfig()
		{
			try
			{
				DataRow api = this.info.DataDataSet.Tables["api"].Rows[0];
				this.AMPKey = ((!api.Table.Columns.Contains("amp_key")) ? "" : Convert.ToString(api["amp_key"]));
				this.OMPKey = ((!api.Table.Columns.Contains("omp_key")) ? "" : Convert.ToString(api["omp_key"]));
				this.AMPProgramCode = Convert.ToString(api["amp_program_code"]);
				this.AMPProgramType = ((!api.Table.Columns.Contains("amp_program_type")) ? "" : Convert.ToString(api["amp_program_type"]));
				this.AMPProgramHomeDir = ((!api.Table.Columns.Contains("amp_program_homedir")) ? "" : Convert.ToString(api["amp_program_homedir"]));
				this.AMPProgramHomeUrl = ((!api.Table.Columns.Contains("amp_program_homeurl")) ? "" : Convert.ToString(api["amp_program_homeurl"]));
				this.AMPProgramHomeUrlRead = ((!api.Table.Columns.Contains("amp_program_homeurl_read")) ? "" : Convert.ToString(api["amp_program_homeurl_read"]));
				this.AMPProgramTmpDir = ((!api.Table.Columns.Contains("amp_program_tmpdir")) ? "" : Convert.ToString(api["amp_program_tmpdir"]));
				this.AMPProgramTmpUrl = ((!api.Table.Columns.Contains("amp_program_tmpurl")) ? "" : Convert.ToString(api["amp_program_tmpurl"]));
				this.AMPMemberID = ((!api.Table.Columns.Contains("amp_member_id")) ? "" : Convert.ToString(api["amp_member_id"]));
				this.MallTable = this.info.DataDataSet.Tables["MallTable"];
			}
			catch (Exception)
			{
			}
			try
			{
				DataTable config = this.info.DataDataSet.Tables["config"];
				DataRow cfg1 = config.Rows[0];
				this.C_OrderSearchDate = Convert.ToInt32(cfg1["OrderSearchDate"]);
				this.C_OrderSearchDate2 = Convert.ToInt32(cfg1["OrderSearchDate2"]);
				this.C_OrderDelivDate = Convert.ToInt32(cfg1["OrderDelivDate"]);
				// A zero offset is left alone. Otherwise at most one weekday branch matches, and
				// only when the hour has reached that day's threshold and its flag is on. For
				// example, OrderDelivDate -1 on a Tuesday at 15:00 with OrderDelivDate1_1 = 14
				// becomes 0 and then 1. A Friday match adds 3, landing on Monday.
				if (this.C_OrderDelivDate != 0)
				{
					if ((int)DateTime.Now.DayOfWeek >= 1 && (int)DateTime.Now.DayOfWeek < 5 && Convert.ToInt32(DateTime.Now.Hour) >= Convert.ToInt32(cfg1["OrderDelivDate1_1"]) && Convert.ToBoolean(cfg1["OrderDelivDate1"]))
					{
						if (this.C_OrderDelivDate == -1)
						{
							this.C_OrderDelivDate = 0;
						}
						this.C_OrderDelivDate++;
					}
					if (DateTime.Now.DayOfWeek == DayOfWeek.Friday && Convert.ToInt32(DateTime.Now.Hour) >= Convert.ToInt32(cfg1["OrderDelivDate2_1"]) && Convert.ToBoolean(cfg1["OrderDelivDate2"]))
					{
						if (this.C_OrderDelivDate == -1)
						{
							this.C_OrderDelivDate = 0;
						}
						this.C_OrderDelivDate += 3;
					}
					if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday && Convert.ToInt32(DateTime.Now.Hour) >= Convert.ToInt32(cfg1["OrderDelivDate3_1"]) && Convert.ToBoolean(cfg1["OrderDelivDate3"]))
					{
						if (this.C_OrderDelivDate == -1)
						{
							this.C_OrderDelivDate = 0;
						}
						this.C_OrderDelivDate += 2;
					}
					if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday && Convert.ToInt32(DateTime.Now.Hour) >= Convert.ToInt32(cfg1["OrderDelivDate4_1"]) && Convert.ToBoolean(cfg1["OrderDelivDate4"]))
					{
						if (this.C_OrderDelivDate == -1)
						{
							this.C_OrderDelivDate = 0;
						}
						this.C_OrderDelivDate++;
					}
				}
				this.C_OrderDelivMsg = Convert.ToString(cfg1["OrderDelivMsg"]);
				this.C_OrderPriceMethod = Convert.ToString(cfg1["OrderPriceMethod"]);
				this.C_OrderSendDate = Convert.ToInt32(cfg1["OrderSendDate"]);
				this.C_OrderShippingDate = Convert.ToInt32(cfg1["OrderShippingDate"]);
				this.C_OrderShippingMsg = Convert.ToString(cfg1["OrderShippingMsg"]);
				// An empty shipping message falls back to a fixed default text.
				this.C_OrderShippingMsg = ((!(this.C_OrderShippingMsg != "")) ? "감사합니다." : this.C_OrderShippingMsg);
				this.C_useOrderDelay = Convert.ToBoolean(cfg1["useOrderDelay"]);
				this.C_OrderDelayDate = Convert.ToInt32(cfg1["OrderDelayDate"]);
				this.C_OrderDelayMsg = Convert.ToString(cfg1["OrderDelayMsg"]);
				// Optional column; if it is missing the field stays false and reading continues.
				try
				{
					this.C_useHappyCall = Convert.ToBoolean(cfg1["useHappyCall"]);
				}
				catch
				{
				}
				// Gallery settings go into info.ConfigExData rather than fields.
				this.info.ConfigExData["C_ProdUseGallery"] = Convert.ToBoolean(cfg1["ProdUseGallery"]);
				this.info.ConfigExData["C_ProdUseGalleryType"] = Convert.ToString(cfg1["ProdUseGalleryType"]);
				this.C_ProdUseDenyKeyword = Convert.ToBoolean(cfg1["ProdUseDenyKeyword"]);
				this.C_ProdUseDenyKeywordString = Convert.ToString(cfg1["ProdUseDenyKeywordString"]);
				this.C_ProdUseCancelMsg = Convert.ToBoolean(cfg1["ProdUseCancelMsg"]);
				this.C_ProdUseCancelMsgString = Convert.ToString(cfg1["ProdUseCancelMsgString"]);
				this.C_ProdUseImg5Change = Convert.ToBoolean(cfg1["ProdUseImg5Change"]);
				this.C_ProdUseEditImg = Convert.ToBoolean(cfg1["ProdUseEditImg"]);
				try
				{
					this.C_ProdSearchDate = Convert.ToInt32(cfg1["ProdSearchDate"]);

					//신규, 직접 등록 시간이 따로 있었던걸 통합함
					if (this.C_ProdSearchDate == 0 && config.Columns.Contains("ProdSearchDirectDate"))
					{
						this.C_ProdSearchDate = Convert.ToInt32(cfg1["ProdSearchDirectDate"]);
					}
				}
				catch
				{
				}
                try
                {
					this.C_ProdPNameCutting = Convert.ToBoolean(cfg1["usePNameCutting"]);
                }
                catch 
                {
                }
			}
			catch (Exception)
			{
			}
			// Runs outside both try blocks, so wb and info must be set.
			this.SetLog("실행된DLL: " + this.info.running_dll_path);
		}

		/// <summary>
		/// Uses a cookie saved by an earlier login if it is still inside LoginSessionTime. The
		/// cookie is written to the browser for CookieBaseURL and to wc, then the shop module's
		/// CheckLogin decides. info.isLogined is already true before that check returns.
		/// </summary>
		public bool CanUseAllreadyLoginInfo(IShop dll)
		{
			string logined = this.GetLogined();
			if (logined != null)
			{
				this.SetLoginCookie(this.CookieBaseURL, logined, true);
				return dll.CheckLogin();
			}
			return false;
		}

		/// <summary>
		/// Each call adds another handler, and handlers from earlier calls stay attached.
		/// </summary>
		public void WBNewWindowNo(bool p)
		{
			this.ie.WBEvaluteNewWindow += delegate (object sender, EvaluateNewWindowEventArgs ee12)
			{
				ee12.Cancel = p;
			};
		}

		private void ie_ProtocolHandlerBeginTransaction(object sender, ProtocolHandlerBeginTransactionEventArgs e)
		{
		}

		/// <summary>
		/// Takes the first name=value pair from a Set-Cookie line that has HttpOnly later on the
		/// same line. For example, "Set-Cookie: SID=abc; path=/; HttpOnly" adds "SID=abc". Only one
		/// match per header block is taken, and the Contains check skips pairs already present as
		/// text. Errors, such as null headers, are ignored.
		/// </summary>
		private void ie_ProtocolHandlerOnResponse(object sender, ProtocolHandlerOnResponseEventArgs e)
		{
			try
			{
				Match match = Regex.Match(e.ResponseHeaders, "Set-Cookie: ([^ ]*=[^ ]*);.*HttpOnly");
				if (match.Success && !this.HttpOnlyCookies.Contains(match.Groups[1].Value))
				{
					this.wb.Log($"HttpOnly 쿠키가 감지되어 추가됨 {match.Groups[0].Value}");
					this.HttpOnlyCookies = this.HttpOnlyCookies + "; " + match.Groups[1].Value;
				}
				match = Regex.Match(e.RedirectHeaders, "Set-Cookie: ([^ ]*=[^ ]*);.*HttpOnly");
				if (match.Success && !this.HttpOnlyCookies.Contains(match.Groups[1].Value))
				{
					this.wb.Log(string.Format("HttpOnly 쿠키가 감지되어 추가됨(2) {0}", match.Groups[0].Value));
					this.HttpOnlyCookies = this.HttpOnlyCookies + "; " + match.Groups[1].Value;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// bw controls only the browser's WinINet store; ManualCookies, wc and the logged-in flag
		/// are always set.
		/// </summary>
		public void SetLoginCookie(string domain, string cookie, bool bw)
		{
			this.ManualCookies = cookie;
			if (bw)
			{
				this.SetCookies(domain, cookie);
			}
			this.wc.setCookie(cookie);
			this.info.isLogined = true;
		}

		public string GetCookies()
		{
			return this.GetCookies(this.ie.GetActiveDocument().cookie);
		}

		/// <summary>
		/// Normalizes each segment: "a=b" stays as it is, a bare "flag" becomes "flag=", and
		/// segments with several '=' are kept unchanged. For example, "x=1; y" plus "; SID=abc"
		/// gives "x=1; y=; SID=abc".
		/// </summary>
		public string GetCookies(string cookie)
		{
			cookie += this.HttpOnlyCookies;
			if (cookie != "")
			{
				string[] arr = cookie.Split(';');
				for (int i = 0; i < arr.Length; i++)
				{
					arr[i] = arr[i].Trim();
					string[] nameValue = arr[i].Split('=');
					if (nameValue.Length == 2)
					{
						arr[i] = string.Format("{0}={1}", nameValue[0], nameValue[1]);
					}
					else if (nameValue.Length == 1)
					{
						arr[i] = string.Format("{0}=", arr[i]);
					}
					else
					{
						arr[i] = arr[i];
					}
				}
				cookie = string.Join("; ", arr);
				cookie = cookie.Trim();
			}
			return cookie;
		}

		/// <summary>
		/// Trims names and values and keeps the first occurrence of a name. Segments containing
		/// more than one '=' are dropped. A null input throws.
		/// </summary>
		public Dictionary<string, string> GetCookies2(string cookie)
		{
			Dictionary<string, string> dic = new Dictionary<string, string>();
			if (cookie.Trim() != "")
			{
				string[] arr = cookie.Split(';');
				for (int i = 0; i < arr.Length; i++)
				{
					arr[i] = arr[i].Trim();
					string[] nameValue = arr[i].Split('=');
					if (nameValue.Length == 2 && !Enumerable.Contains(dic.Keys, nameValue[0].Trim()))
					{
						dic.Add(nameValue[0].Trim(), nameValue[1].Trim());
					}
					else if (nameValue.Length == 1 && !Enumerable.Contains(dic.Keys, nameValue[0].Trim()))
					{
						dic.Add(nameValue[0].Trim(), "");
					}
				}
			}
			return dic;
		}

		/// <summary>
		/// Splits each pair at the first '=' only, so "t=a=b" sets t to "a=b". Each pair goes
		/// through InternetSetCookie, with domain as the URL.
		/// </summary>
		public void SetCookies(string domain, string cookie)
		{
			string[] arr = cookie.Split(';');
			for (int i = 0; i < arr.Length; i++)
			{
				arr[i] = arr[i].Trim();
				List<string> parts = arr[i].Split('=').ToList<string>();
				string name = parts[0];
				parts.RemoveAt(0);
				IntPtr str = Marshal.StringToHGlobalUni(string.Join("=", parts.ToArray()));
				WinApis.InternetSetCookie(domain, name, str);
			};
		}

		public UserControl GetBrowserObject()
		{
			this.wb.Dock = DockStyle.Fill;
			return this.wb;
		}

		public void SetParentTabControl(TabControl ct)
		{
			this.ParentControl = ct;
		}

		/// <summary>
		/// The child goes through Init(proc), so it gets its own pop-up and cookie handlers.
		/// ParentControl must already be set. The tab title counts existing children plus one.
		/// </summary>
		public object AddNewWindow()
		{
			TabPage tp = new TabPage($"새창({wbs.Count + 1})");
			BaseShop shop = new BaseShop();
			shop.Init(proc);
			shop.SetParentTabControl(ParentControl);
			tp.Controls.Add(shop.GetBrowserObject());
			wbs.Add(shop);
			ParentControl.TabPages.Add(tp);
			return shop;
		}

		/// <summary>
		/// Returns the idx-th child (zero-based) whose current URL contains url. If there are too
		/// few matches, ElementAt throws and null is returned.
		/// </summary>
		public BaseShop GetNewWindow(string url, int idx)
		{
			try
			{
				BaseShop window;
				window = wbs.Where(o => o.wb.wb.WebbrowserObject.LocationURL.Contains(url)).ElementAt(idx);
				if (window != null)
				{
					return window;
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Logging out stores a null cookie for this pk.
		/// </summary>
		public void SetLogined(bool logined, string cookie)
		{
			string cookie2;
			if (logined)
			{
				cookie2 = cookie;
			}
			else
			{
				string cookie1 = null;
				cookie2 = cookie1;
			}
			proc.SetLogined(proc.pk, cookie2);
		}

		/// <summary>
		/// Returns the saved cookie only while now is before login_time plus LoginSessionTime. For
		/// example, a login at 10:00 with the 3600-second default is valid until 11:00.
		/// </summary>
		public string GetLogined()
		{
			DMallLogined logined = proc.GetLogined(proc.pk);
			if (LoginSessionTime <= 0)
			{
				LoginSessionTime = 3600;
			}
			if (logined != null)
			{
				DateTime t1 = DateTime.Now;
				DateTime t2 = logined.login_time.AddSeconds(LoginSessionTime);
				if (t1 < t2)
				{
					return logined.cookie;
				}
			}
			return null;
		}

		public void SetStateMsg(ProcessState State, string StateMsg)
		{
			// Adds 5 and caps at 90, so 40 becomes 45 and 87 becomes 90. After SetProgress sets
			// Percent to -1, this gives 4.
			int percent = proc.Percent < 90 ? proc.Percent + 5 : 90;
			wb.Log($"[{State.ToString()}:{percent.ToString()}%] {StateMsg}");
			proc.SetStateDelegate(proc.pk, State, percent, StateMsg);
		}

		public void SetStateMsg(ProcessState State, string StateMsg, int percent)
		{
			// Explicit percentages are capped at 95. The message is MySQL-escaped before it goes
			// into the work log SQL.
			percent = percent < 95 ? percent : 95;
			wb.Log($"[{State.ToString()}:{percent.ToString()}%] {StateMsg}");
			if (info.SaveWorkLog)
			{
				using (BeatMysql m = new BeatMysql(info.UserConnLog))
				{
					AddWorkLog(m, proc.work_id, $"state_msg='{MySql.Data.MySqlClient.MySqlHelper.EscapeString(StateMsg ?? "")}'", null);
				}
			}
			proc.SetStateDelegate(proc.pk, State, percent, StateMsg);
		}

		public void SetLog(string msg)
		{
			wb.Log(msg);
		}

		/// <summary>
		/// Delivers the result first, then optionally logs each row of the first table. Only
		/// info.action[0] is consulted. Order confirmation rows go to TB_WorkLogOrder and the other
		/// listed actions to TB_WorkLogCS; shipping rows are logged only for one program code.
		/// Logging errors are swallowed after the result has been delivered.
		/// </summary>
		public void SetResultObject(object data)
		{
			proc.ResultProcess = false;
			proc.SetResultData(proc.pk, data);
			try
			{
				if (info.SaveWorkLog && data != null)
				{
					using (BeatMysql m = new BeatMysql(info.UserConnLog))
					{
						Dictionary<string, string> ff = new Dictionary<string, string>();
						switch (info.action[0])
						{
							case DAction.주문확인:
							case DAction.결제완료:
							case DAction.확인요청:
							case DAction.상품준비중:
							case DAction.발송지연확인:
								((data as DataSet).Tables[0]).AsEnumerable().ToList().ForEach(o => AddWorkLog(m, proc.work_id, o, ref ff, info.action[0] == DAction.주문확인 ? TB_WorkLogOrder : TB_WorkLogCS));
								break;
							case DAction.발송처리:
								if (AMPProgramCode == "amp_alnonor017")
								{
									((data as DataSet).Tables[0]).AsEnumerable().ToList().ForEach(o => AddWorkLog(m, proc.work_id, o, ref ff, TB_WorkLogOrder));
								}
								break;
						}
					}
				}
			}
			catch
			{
			}
		}

		public void SetResultObjectPart(int IdxOfResult, object data)
		{
			// The callback is skipped when no delegate is set, data is null or the index is
			// negative.
			if (proc.SetResultDataPart != null && data != null && IdxOfResult >= 0)
			{
				proc.SetResultDataPart(proc.pk, IdxOfResult, data);
			}
			try
			{
				if (info.SaveWorkLog && data != null)
				{
					using (BeatMysql m = new BeatMysql(info.UserConnLog))
					{
						string name = data.GetType().Name;

						// Dispatches on the runtime type name, and logs only success and failure
						// states.
						switch (name)
						{
							case "DProdWorkingCompleteData":
								DProdWorkingCompleteData d = (DProdWorkingCompleteData)data;
								if (d.state == DProdWorkingCompleteState.성공 || d.state == DProdWorkingCompleteState.실패)
								{
									AddWorkLogProd(m, proc.work_id, d.code, d.slave_reg_code, d.msg, d.state.ToString(), d.site_code, d.site_id);
								}
								break;
							case "DProdSyncWorkingCompleteData":
								DProdSyncWorkingCompleteData d2 = (DProdSyncWorkingCompleteData)data;
								if (d2.state == DProdWorkingCompleteState.성공 || d2.state == DProdWorkingCompleteState.실패)
								{
									AddWorkLogProd(m, proc.work_id, d2.code, d2.slave_reg_code, d2.msg, d2.state.ToString(), d2.site_code, d2.site_id);
								}
								break;
						}
					}
				}
			}
			catch
			{
			}
		}

		public void CloseQuery(ProcessState state, string msg)
		{
			this.CloseQueryFlag = true;
			SetStateMsg(state, msg);
		}

		/// <summary>
		/// Hands CloseQueryFlag to wb.LoadWait by reference, then waits on WatiN's completion
		/// check.
		/// </summary>
		public void LoadWait()
		{
			this.wb.LoadWait(ref this.CloseQueryFlag);
			this.wie.WaitForComplete();
		}

		/// <summary>
		/// maxTime is in milliseconds, polled every 100 ms, with at least one poll. Math.Round on a
		/// decimal rounds halves to even, so 250 gives 2 polls and 350 gives 4. A local flag is
		/// used, so CloseQuery does not cut the first wait short. A timeout returns without error.
		/// </summary>
		public void LoadWait(string FindString, decimal maxTime, FindCase case1)
		{
			bool closeFlag = false;
			this.wb.LoadWait(ref closeFlag);
			int sleepTime = 100;
			if (maxTime < sleepTime)
			{
				maxTime = sleepTime;
			}
			maxTime = Math.Round(maxTime / sleepTime);
			for (int i = 0; i < maxTime; i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if (case1 == FindCase.위치에서찾기)
				{
					if (this.ie.LocationUrl.Contains(FindString))
					{
						this.LoadWait();
						return;
					}
				}
				else if (case1 == FindCase.HTML내용에서찾기 && GetHTMLSource(false).Contains(FindString))
				{
					this.LoadWait();
					return;
				}
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(sleepTime);
			}
		}

		/// <summary>
		/// Returns CloseQueryFlagErrorMsg once CloseQuery has set the flag, without resetting it.
		/// Otherwise it throws after timeout/100 polls.
		/// </summary>
		public string LoadWaitForAlert(decimal timeout)
		{
			int sleepTime = 100;
			if (timeout < sleepTime)
			{
				timeout = sleepTime;
			}
			timeout = Math.Round(timeout / sleepTime);
			for (int i = 0; i < timeout; i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if (this.CloseQueryFlag)
				{
					return this.CloseQueryFlagErrorMsg;
				}
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(sleepTime);
			}
			throw new Exception("LoadWaitForAlert Error");
		}

		/// <summary>
		/// Always throws; the stack trace and source are included only when dev_dll_path is set.
		/// </summary>
		public void ThrowError(Exception ee)
		{
			if (!string.IsNullOrEmpty(info.dev_dll_path))
			{
				throw new Exception($"{ee.Message}\r\n{ee.StackTrace}\r\n{ee.Source}");
			}
			else
			{
				throw new Exception(ee.Message);
			}
		}

		public void CheckProdNameLength(int MyShopPNameLength, ref string MyPName, bool IsByte)
		{
			CheckProdNameLength(MyShopPNameLength, ref MyPName, IsByte, true);
		}

		/// <summary>
		/// Length is counted in bytes of Encoding.Default when IsByte is true, otherwise in
		/// characters. With cutting on, the name is truncated. With cutting off, an over-long name
		/// throws a message labelled as product name or promo text.
		/// </summary>
		public void CheckProdNameLength(int MyShopPNameLength, ref string MyPName, bool IsByte, bool IsPName)
		{
			string lenstr = "byte";
			if (!IsByte)
			{
				lenstr = "자";
			}
			// Non-breaking spaces are converted before measuring, so they count as normal spaces.
			MyPName = MyPName.Replace("\u00A0", " ");
			if (this.C_ProdPNameCutting)
			{
				if (IsByte)
				{
					byte[] temp1 = Encoding.Default.GetBytes(MyPName);
					if (temp1.Length > MyShopPNameLength)
					{
						MyPName = Encoding.Default.GetString(temp1, 0, MyShopPNameLength);
						// A byte cut can split a multi-byte character, which decodes as a trailing
						// '?'; that character is removed.
						if (MyPName.Substring(MyPName.Length - 1) == "?")
						{
							MyPName = MyPName.Substring(0, MyPName.Length - 1);
						}
					}
				}
				else if (MyPName.Length > MyShopPNameLength)
				{
					MyPName = MyPName.Substring(0, MyShopPNameLength);
				}
			}
			else
			{
				int mylen = IsByte ? Encoding.Default.GetBytes(MyPName).Length : MyPName.Length;
				var title = "상품명";
				if (!IsPName)
				{
					title = "홍보문구";
				}

				if (MyShopPNameLength < mylen)
				{
					throw new Exception(string.Format("{3} 길이가 쇼핑몰에서 허용한 길이보다 깁니다. (쇼핑몰 허용: {0} {2} / 현재 {3}: {1} {2})", new object[] { MyShopPNameLength, mylen, lenstr, title }));
				}
			}
		}

		public void Dispose(bool disposing)
		{
			Dispose();
		}

		/// <summary>
		/// ie and wb.wb refer to the same control after Init, and wb is disposed last. Errors are
		/// ignored.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.ie.Dispose();
				this.wb.wb.Dispose();
				this.wc = null;
				this.wb.Dispose();
			}
			catch (Exception)
			{
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Percent is set to -1 before the callback, which affects the next automatic SetStateMsg
		/// step.
		/// </summary>
		public void SetProgress(int Current, int Max)
		{
			try
			{
				if (proc.SetProgress != null)
				{
					proc.Percent = -1;
					proc.SetProgress(proc.pk, Current, Max);
				}
			}
			catch
			{
			}
		}
	}
}
