/*
 * Collects form field values into a parameterSet, either from a live WatiN form or by parsing raw
 * HTML with Html Agility Pack; ListingType.중복값수정 routes every field through Edit instead of Add.
 * Order-collection XML, fetched over HTTP or given inline, is checked for errors and handed to
 * DOrderData.FromPHPXMLData. Proxy submits point a form at a fixed relay address, split the echoed
 * body with GetProxyParams, and return the fields or replay them through the shared BeatHttp
 * client wc with the browser cookie. ProxySubmitByFiddler tags a form with a GUID hidden field and
 * registers a BeforeRequest handler from MakePostUploadFiddlerHandler, which stores the matching
 * session in ss; the handler is removed in finally. Shared state includes ie, wb, wc, ss, info and
 * CloseQueryFlag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

using WatiN.Core;
using csExWB;
using System.Xml;
using CommonData;
using System.Data;
using System.Text.RegularExpressions;
using IfacesEnumsStructsClasses;
using Fiddler;
using System.Threading;
using System.Web;
using HtmlAgilityPack;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        /// <summary>
        /// WatiN 폼에서 입력값 추출
        /// </summary>
        /// <param name="f"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public parameterSet GetFormValues(Form f, ListingType type)
        {
            // Fields are gathered in a fixed order: text fields, select lists, checked radios,
            // then checked boxes, each one passing through the same Add or Edit choice.
            parameterSet vdata = new parameterSet();
            try
            {
                // Unnamed controls are skipped, since HTML never posts a control without a name.
                f.TextFields.Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    // Each field has its own try, so one failing field is dropped and the rest are
                    // still collected.
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.Name, o.Value);
                        }
                        else
                        {
                            vdata.Add(o.Name, o.Value);
                        }
                    }
                    catch 
                    {
                    }
                });

                f.SelectLists.Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            // Takes the first selected option's value. A list with no selected
                            // option makes First throw, and the inner catch leaves that select
                            // out.
                            vdata.Edit(o.Name, o.Options.Where(o2 => o2.Selected.Equals(true)).Select(o2 => o2.Value).First());
                        }
                        else
                        {
                            vdata.Add(o.Name, o.Options.Where(o2 => o2.Selected.Equals(true)).Select(o2 => o2.Value).First());
                        }
                    }
                    catch
                    {
                    }
                });

                // Only checked radios are read, so each radio group contributes the value
                // attribute of its chosen button.
                f.RadioButtons.Where(o => !string.IsNullOrEmpty(o.Name) && o.Checked.Equals(true)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.Name, o.GetAttributeValue("value"));
                        }
                        else
                        {
                            vdata.Add(o.Name, o.GetAttributeValue("value"));
                        }
                    }
                    catch
                    {
                    }
                });

                // Every checked box is passed on, so several boxes sharing one name each reach Add
                // or Edit in turn.
                f.CheckBoxes.Where(o => !string.IsNullOrEmpty(o.Name) && o.Checked.Equals(true)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.Name, o.GetAttributeValue("value"));
                        }
                        else
                        {
                            vdata.Add(o.Name, o.GetAttributeValue("value"));
                        }
                    }
                    catch
                    {
                    }
                });
            }
            catch
            {
            }

            // Returns whatever was collected before any failure; the result is never null, only
            // possibly empty.
            return vdata;
        }

        /// <summary>
        /// Html Agility Pack 으로 분석된 결과에서 Parameter 추출 (원본 html 에 별다른 오류 없어야 가능..)
        /// </summary>
        /// <param name="res"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public parameterSet GetFormValues(string res, ListingType type)
        {
            parameterSet vdata = new parameterSet();
            try
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                // The HTML is parsed as given; each XPath group below reads from this one
                // document.
                doc.LoadHtml(res);


                // When a group has no matching node, SelectNodes yields null and the exception
                // reaches the outer catch, so later groups are not read and the partial set is
                // returned.
                doc.DocumentNode.SelectNodes("//input[@type='hidden']").Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {

                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            // Key and value come from the name and value attributes, each
                            // defaulting to an empty string when absent.
                            vdata.Edit(o.GetAttributeValue("name", ""), o.GetAttributeValue("value", ""));
                        }
                        else
                        {
                            vdata.Add(o.GetAttributeValue("name", ""), o.GetAttributeValue("value", ""));
                        }
                    }
                    catch
                    {
                    }
                });

                doc.DocumentNode.SelectNodes("//input[@type='text']").Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.GetAttributeValue("name", ""), o.GetAttributeValue("value", ""));
                        }
                        else
                        {
                            vdata.Add(o.GetAttributeValue("name", ""), o.GetAttributeValue("value", ""));
                        }
                    }
                    catch
                    {
                    }
                });

                doc.DocumentNode.SelectNodes("//select").Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            // Reads the option that carries a selected attribute; if none does,
                            // SelectSingleNode gives null and the inner catch drops this select.
                            vdata.Edit(o.GetAttributeValue("name", ""), o.SelectSingleNode("./option[@selected]").GetAttributeValue("value", ""));
                        }
                        else
                        {
                            vdata.Add(o.GetAttributeValue("name", ""), o.SelectSingleNode("./option[@selected]").GetAttributeValue("value", ""));
                        }
                    }
                    catch
                    {
                    }
                });

                doc.DocumentNode.SelectNodes("//input[@type='radio'][@selected]").Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.GetAttributeValue("name", ""), o.GetAttributeValue("value", ""));
                        }
                        else
                        {
                            vdata.Add(o.GetAttributeValue("name", ""), o.GetAttributeValue("value", ""));
                        }
                    }
                    catch
                    {
                    }
                });

                doc.DocumentNode.SelectNodes("//input[@type='checkbox'][@selected]").Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.Name, o.GetAttributeValue("value", ""));
                        }
                        else
                        {
                            vdata.Add(o.Name, o.GetAttributeValue("value", ""));
                        }
                    }
                    catch
                    {
                    }
                });

                doc.DocumentNode.SelectNodes("//textarea").Where(o => !string.IsNullOrEmpty(o.Name)).ToList().ForEach(o =>
                {
                    try
                    {
                        if (type.Equals(ListingType.중복값수정))
                        {
                            vdata.Edit(o.Name, o.GetAttributeValue("value", ""));
                        }
                        else
                        {
                            vdata.Add(o.Name, o.GetAttributeValue("value", ""));
                        }
                    }
                    catch
                    {
                    }
                });
            }
            catch
            {
            }

            // As in the WatiN overload, the result may be partial but is never null.
            return vdata;
        }

        /// <summary>
        /// PHP로 만들어진 주문수집 XML 읽어들일때 처리
        /// </summary>
        /// <returns></returns>
        public List<DOrderData> GetScrapOrderDataByCSV(DShopInfo info, ScrapOrderType ScrapOrderType, string CSVFilePath)
        {
            List<DOrderData> result = new List<DOrderData>();

            // wc is created on demand so this method works even before any other request has set
            // the client up.
            if (wc == null)
            {
                wc = new BeatHttp();
            }

            XmlDocument xd = new XmlDocument();
            if (CSVFilePath.StartsWith("http://"))
            {
                // The fetch is a GET with no parameters and the reply is decoded as UTF-8.
                string csv = wc.SendUrl(CSVFilePath, BeatHttp.Method.GET, new NameValueCollection(), "", Encoding.UTF8);
                xd.LoadXml(csv);
            }
            else
            {
                xd.LoadXml(CSVFilePath);
            }

            try
            {
                // The document must contain an /xml/Error element. Without one the lookup fails
                // and lands in the catch below; when the first Error has any child, including
                // plain text, every Error's text is joined with CRLF into one exception.
                if (xd.DocumentElement.SelectNodes("/xml/Error")[0].ChildNodes.Count > 0)
                {
                    List<string> errors = new List<string>();
                    foreach (XmlNode error in xd.DocumentElement.SelectNodes("/xml/Error"))
                    {
                        errors.Add(error.InnerText);
                    }
                    throw new Exception(string.Join("\r\n", errors.ToArray()));
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type and stack are replaced by
                // a plain Exception.
                throw new Exception(ex.Message);
            }

            try
            {
                List<Dictionary<string, string>> orders = new List<Dictionary<string, string>>();

                // Each Order element becomes one dictionary of child name to inner text; a
                // repeated child name makes Dictionary.Add throw, which surfaces with the 주문수집 오류
                // prefix.
                foreach (XmlNode xn in xd.DocumentElement.SelectNodes("/xml/Order"))
                {
                    Dictionary<string, string> one = new Dictionary<string, string>();
                    for (int i = 0; i < xn.ChildNodes.Count; i++)
                    {
                        one.Add(xn.ChildNodes[i].Name.ToString(), xn.ChildNodes[i].InnerText.ToString());
                    }
                    orders.Add(one);
                }

                Dictionary<string, string> shopInfo = new Dictionary<string, string>();
                // All ShopInfo elements merge into one dictionary, so the same child name
                // appearing twice across them also throws.
                foreach (XmlNode xn in xd.DocumentElement.SelectNodes("/xml/ShopInfo"))
                {
                    for (int i = 0; i < xn.ChildNodes.Count; i++)
                    {
                        shopInfo.Add(xn.ChildNodes[i].Name.ToString(), xn.ChildNodes[i].InnerText.ToString());
                    }
                }

                List<string> infos = new List<string>();
                // Like Error, an /xml/Info element must exist; its texts are gathered only when
                // the first one has content.
                if (xd.DocumentElement.SelectNodes("/xml/Info")[0].ChildNodes.Count > 0)
                {
                    foreach (XmlNode infoNode in xd.DocumentElement.SelectNodes("/xml/Info"))
                    {
                        infos.Add(infoNode.InnerText);
                    }
                }

                // Conversion of the raw dictionaries into DOrderData objects is delegated entirely
                // to FromPHPXMLData.
                return DOrderData.FromPHPXMLData(info, orders, shopInfo, infos);
            }
            catch (Exception ex)
            {
                throw new Exception("주문수집 오류  : " + ex.Message);
            }
        }


        /// <summary>
        /// 프록시 통한 Submit(일반)
        /// </summary>
        /// <param name="f"></param>
        /// <param name="SubmitURL"></param>
        /// <param name="row"></param>
        /// <param name="setrow"></param>
        /// <returns></returns>
        public string ProxySubmit(IHTMLFormElement f, string SubmitURL, DataRow row,  DataRow setrow)
        {
            // Fixed relay address that echoes the posted fields back in the response body.
            string ProxyURL = "http://proxy.shop-relay.example/?proxy=do";
            // The cookie is read from the IE document before submitting so the later replay
            // through wc carries the same session.
            string cookie = ((IHTMLDocument2)ie.WebbrowserObject.Document).cookie;
            string action = f.action;
            // Pointing the action at the relay and the target at _self makes the browser post the
            // fields there and load the echo in this same window.
            f.action = ProxyURL;
            f.target = "_self";
            f.submit();

            // LoadWait lets the echo page finish loading; a raised CloseQueryFlag aborts with
            // CloseQueryFlagErrorMsg.
            LoadWait();
            if (CloseQueryFlag)
            {
                throw new Exception(CloseQueryFlagErrorMsg);
            }

            var raw = ie.GetSource(true);

            // The text inside the BODY tags is expected to be the echoed query string that
            // GetProxyParams splits.
            string[] htmlpart = PregMatchAll("<BODY>(.+?)</BODY>", raw);

            Dictionary<string, object> prams = new Dictionary<string, object>();
            try
            {
                // Parse errors are swallowed here, leaving prams as an empty dictionary.
                prams = GetProxyParams(htmlpart[0]);
            }
            catch (Exception)
            {
            }
            parameterSet ps = prams["params"] as parameterSet;

            wc.setCookie(cookie);
            // The echoed fields are POSTed to the caller's SubmitURL, and that server response is
            // returned.
            return wc.SendUrl(SubmitURL, BeatHttp.Method.POST, ps);
        }

        /// <summary>
        /// 프록시 Submit
        /// </summary>
        /// <param name="f">대상 form</param>
        /// <returns>ProxySubmit response Content</returns>
        public parameterSet ProxySubmitParams(Form f)
        {
            string ProxyURL = "http://proxy.shop-relay.example/?proxy=do";
            // First dash-separated part of site_code with Z replaced by A; for example "ZB-01"
            // gives "AB".
            string origin_ss = info.site_code.Split('-')[0].Replace("Z", "A");
            string cookie = GetCookies();

            string originAction = f.GetAttributeValue("action");
            f.SetAttributeValue("action", ProxyURL);
            f.SetAttributeValue("target", "_self");
            // The flag is reset just before submitting, so only a close query raised during this
            // submit triggers the exception below.
            CloseQueryFlag = false;
            f.Submit();

            LoadWait();
            if (CloseQueryFlag)
            {
                throw new Exception(CloseQueryFlagErrorMsg);
            }

            var raw = ie.GetSource(true);

            // This pattern also accepts attributes on the BODY tag, which the plain <BODY> pattern
            // in ProxySubmit does not.
            string[] htmlpart = PregMatchAllSingleLine("<BODY[^>]*>(.+?)</BODY>", raw);

            Dictionary<string, object> prams = new Dictionary<string, object>();
            try
            {
                prams = GetProxyParams(htmlpart[0]);
            }
            catch (Exception)
            {
            }
            parameterSet ps = prams["params"] as parameterSet;
            // Unlike ProxySubmit, nothing is sent: the cookie is set on wc for the caller's later
            // requests and the fields are returned.
            wc.setCookie(cookie);
            return ps;
        }

        /// <summary>
        /// 프록시 Multipart Submit
        /// </summary>
        /// <param name="f"></param>
        /// <param name="SubmitDelegate"></param>
        /// <param name="RequestEncoding"></param>
        /// <returns></returns>
        public List<ParameterPart> ProxySubmitByFiddler(Form f,
                    Action SubmitDelegate, System.Text.Encoding RequestEncoding,
                    bool NeedRequestParams, bool NeedStopRequest)
        {
            // Filled by the Fiddler handler only when NeedRequestParams is true.
            List<ParameterPart> RequestParams = new List<ParameterPart>();
            if (!UseFiddlerCoreProxy)
            {
                // Paired with UnSetFiddlerMyProcess in the finally block, so the setting is undone
                // whether the submit succeeds or throws.
                CommonData.AppUtils.SetFiddlerMyProcess();
            }
            SessionStateHandler shandler = null;
            string FindKey = "";
            try
            {
                // A missing enctype is set to multipart so the handler can parse the body with
                // BeatHttpMultipartParser.
                if (string.IsNullOrEmpty(f.GetAttributeValue("enctype")))
                {
                    f.SetAttributeValue("enctype", "multipart/form-data");
                }
                f.SetAttributeValue("target", "_self");
                // File inputs are captured before their markup is replaced, so their names remain
                // available for the marker field below.
                List<FileUpload> myFiles = f.FileUploads.ToList();

                string fileTag = "";
                for (int i = 0; i < myFiles.Count; i++)
                {
                    var iele = myFiles[i];
                    fileTag = iele.OuterHtml;
                    // Rewrites type=file, in any case and with optional quotes or spaces, into a
                    // text input holding the evalue attribute; for example <input type="file"
                    // name="img1" evalue="C:\a.jpg"> becomes <input type=text value="C:\a.jpg"
                    // name="img1" evalue="C:\a.jpg">.
                    fileTag = Regex.Replace(fileTag, "type[\\s]*=[\\s]*[ \"']?file[ \"']*", string.Format("type=text value=\"{0}\"", iele.GetAttributeValue("evalue") ?? ""), RegexOptions.IgnoreCase);
                    (iele.NativeElement as WatiN.Core.Native.InternetExplorer.IEElement).AsHtmlElement.outerHTML = fileTag;
                }

                // A fresh GUID is used as the marker field name, so the handler can pick this
                // form's POST out of all proxied traffic.
                FindKey = Guid.NewGuid().ToString();

                // The marker's value lists the file field names joined by DelimeterFN; fields img1
                // and img2 give "img1", DelimeterFN, "img2".
                string htmlInput = string.Format("<input type=\"hidden\" name=\"{1}\" value=\"{0}\" />",
                                                    string.Join(DelimeterFN, myFiles.Select(o => o.Name).ToArray()), FindKey);

                (f.NativeElement as WatiN.Core.Native.InternetExplorer.IEElement).AsHtmlElement.insertAdjacentHTML("beforeEnd", htmlInput);

                System.Threading.Thread.Sleep(10);
                // RequestParams is handed to the handler only when NeedRequestParams is true;
                // otherwise it gets null and collects nothing.
                shandler = MakePostUploadFiddlerHandler(FindKey, RequestEncoding, NeedRequestParams ? RequestParams : null, NeedStopRequest);

                if (shandler != null)
                {
                    // The handler must be registered before the submit, or the tagged request
                    // would pass through unseen.
                    FiddlerApplication.BeforeRequest += shandler; //핸들러 추가
                }

                // SubmitDelegate lets the caller trigger the post another way. Exceptions from
                // either path are swallowed, so the wait below decides the outcome.
                if (SubmitDelegate != null)
                {
                    try
                    {
                        CloseQueryFlag = false;
                        SubmitDelegate(); //Submit 진행
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        CloseQueryFlag = false;
                        f.Submit(); //Submit 진행
                    }
                    catch
                    {
                    }
                }

                int timeout = 0;
                // In stop mode the handler aborts the request after copying its fields, so there
                // is no response to wait for and RequestParams is returned.
                if (NeedStopRequest)
                {
                    while (RequestParams == null)
                    {
                        System.Threading.Thread.Sleep(100);
                        timeout++;
                        if (timeout > 100)
                        {
                            throw new Exception("Fiddler Get Request Error");
                        }
                    }
                    return RequestParams;
                }
                else
                {
                    timeout = 0;
                    // Polls every 10 ms until the handler has stored ss, that session has a
                    // response and the browser is idle; after 1000 polls, about ten seconds, it
                    // throws and reports wb.wb.Busy.
                    while (ss == null || !ss.bHasResponse || wb.wb.Busy) //응답 기다리기
                    {
                        System.Threading.Thread.Sleep(10);
                        timeout++;
                        if (timeout > 1000)
                        {
                            throw new Exception(string.Format("Fiddler Response Error {0}", wb.wb.Busy));
                        }

                        // A browser alert other than ALERT/CONFIRM text aborts with the alert
                        // text, unless it contains one of the three listed fragments, which are
                        // tolerated.
                        if (!string.IsNullOrEmpty(wb.LastAlertMsg) && !wb.LastAlertMsg.Contains("ALERT/CONFIRM"))
                        {
                            if (!wb.LastAlertMsg.Contains("상품 이미지의 용량이 큰 경우,") && !wb.LastAlertMsg.Contains("미만 등록시 제휴사") && !wb.LastAlertMsg.Contains("수정되었습니다"))
                            {
                                throw new Exception(wb.LastAlertMsg);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message survives the rethrow; the finally block still runs first.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (shandler != null)
                {
                    // Removing the handler keeps a later submit from being processed by this stale
                    // handler and its old FindKey; ss is left as set.
                    FiddlerApplication.BeforeRequest -= shandler; //핸들러 해제
                }
                if (!UseFiddlerCoreProxy)
                {
                    CommonData.AppUtils.UnSetFiddlerMyProcess();
                }
            }
            // Reached in non-stop mode after a response; the list holds fields only if
            // NeedRequestParams was true.
            return RequestParams;
        }

        public SessionStateHandler MakePostUploadFiddlerHandler(string FindKey, Encoding RequestEncoding,
                    List<ParameterPart> RequestParams, bool NeedStopReqeust)
        {
            // The returned closure captures FindKey, the encoding, the target list and the stop
            // flag, and runs for every request Fiddler sees while registered.
            return (o) =>
            {
                if (o.RequestMethod != "POST")
                {
                    return;
                }

                // The request body is decoded first so the GUID search below sees plain text
                // rather than encoded bytes.
                o.utilDecodeRequest();
                // Searches without case sensitivity; -1 means this POST is not the tagged form and
                // it passes through untouched.
                int _Iffm = o.utilFindInRequest(FindKey, false);
                if (_Iffm > -1)
                {
                    try
                    {

                        // Storing the session in ss is what the response wait loop in
                        // ProxySubmitByFiddler polls for.
                        ss = o;
                        // An explicit RequestEncoding wins; otherwise the encoding declared by the
                        // request itself is used.
                        Encoding _encoding = Encoding.UTF8;
                        if (RequestEncoding != null)
                        {
                            _encoding = RequestEncoding;
                        }
                        else
                        {
                            _encoding = o.GetRequestBodyEncoding();
                        }


                        var submitParams = new BeatHttpMultipartParser(o.RequestBody, _encoding);

                        // The marker field is located and removed so it is neither forwarded to
                        // the server nor returned to the caller.
                        var lastImageFileInfo = submitParams.Parameters.Where(ok => ok.Name.Equals(FindKey)).FirstOrDefault();

                        string fn = "";
                        string text = "";

                        if (lastImageFileInfo != null)
                        {
                            text = lastImageFileInfo.Data;
                            submitParams.Parameters.Remove(lastImageFileInfo);
                        }
                        // The list is filled before files are rebuilt, so file fields appear in it
                        // as text parameters whose data is the evalue path.
                        if (RequestParams != null)
                        {
                            //Submit 의 Parameter Return
                            RequestParams.AddRange(submitParams.Parameters.ToArray());
                        }

                        if (NeedStopReqeust)
                        {
                            // Abort stops the request from reaching the server, which is how
                            // parameters are captured without posting.
                            o.Abort();
                        }

                        if (string.IsNullOrEmpty(lastImageFileInfo.Data))
                        {
                            return;
                        }

                        // The marker text is split back into file field names; each name's text
                        // part is removed and re-added as a FilePart built from the name and its
                        // posted data.
                        string[] picUploads = text.Split(new string[] { DelimeterFN }, StringSplitOptions.None);
                        for (int i = 0; i < picUploads.Count(); i++)
                        {
                            fn = picUploads[i].Replace("\r", "").Trim();
                            // First throws when a listed name is missing from the body; the catch
                            // then leaves the original request body in place, since it is
                            // reassigned only afterwards.
                            var fileinfo = submitParams.Parameters.Where(ok => ok.Name.Equals(fn)).First();
                            var content = fileinfo.Data;

                            submitParams.Parameters.Remove(fileinfo);
                            submitParams.Files.Add(new FilePart(fn, content));
                        }
                        // The rebuilt multipart body replaces the request body that is sent on.
                        o.RequestBody = submitParams.GetMultipartFormData();
                        submitParams = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            };
        }

        /// <summary>
        /// 프록시 통한 결과값
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public Dictionary<string, object> GetProxyParams(string src)
        {
            // Returns "action", "hasFile" and "params"; params holds the echoed fields after
            // dropping "_fenralix".
            Dictionary<string, object> result = new Dictionary<string, object>();
            // Entity-encoded ampersands are restored first so they split as field separators.
            src = src.Replace("&amp;", "&");
            src = src.Trim();
            // Each piece is split on '='. A piece without '=' throws at kv[1] and is skipped, and
            // "a=b=c" keeps only "b" as the value.
            string[] htmlParameters = src.Split('&');
            parameterSet scrapPs = new parameterSet();
            for (int i = 0; i < htmlParameters.Length; i++)
            {

                try
                {
                    string[] kv = htmlParameters[i].Split('=');
                    string key = HttpUtility.UrlDecode(kv[0]);
                    // Keys use UrlDecode's default UTF-8, while values use the shop's configured
                    // encoding from info.encoding.
                    string value = HttpUtility.UrlDecode(kv[1], Encoding.GetEncoding(info.encoding));
                    scrapPs.Add(key, value);
                }
                catch (Exception)
                {
                }

            }

            //스크래핑 한 데이터 중 파라미터만 수정해서 사용
            parameterSet ps = new parameterSet();
            bool hasFile = false;
            // The original form action is taken from the pf_ac_fenralix field when present, else
            // empty.
            string action = scrapPs.getParameter().ContainsKey("pf_ac_fenralix") ? scrapPs.getParameter()["pf_ac_fenralix"][0] : "";

            // Every value of every key is copied, so multi-valued fields keep all their values in
            // ps.
            foreach (var x in scrapPs.getParameter())
            {
                foreach (var y in x.Value)
                {
                    if (x.Key.Equals("^pf_fi_fenralix_"))
                    {
                        ps.Add(x.Key.Replace("pf_fi_fenralix_", ""), y);
                        hasFile = true;
                    }
                    else if (!x.Key.Equals("_fenralix"))
                    {
                        ps.Add(x.Key, y);
                    }
                }
            }
            // The caller reads the result under the keys "action", "hasFile" and "params".
            result["action"] = action;
            result["hasFile"] = hasFile;
            result["params"] = ps;
            return result;           
        }

        /// <summary>
        /// Each part becomes one Add of its Name and Data, in list order, so repeated names keep
        /// all their values.
        /// </summary>
        public static parameterSet ToParameterSet(List<ParameterPart> tt)
        {
            parameterSet ps = new parameterSet();
            tt.ForEach(o =>
            {
                ps.Add(o.Name, o.Data);
            });
            return ps;
        }

        public parameterSet GetParameterSetBySubmit(Form f,
                    Action SubmitDelegate, System.Text.Encoding RequestEncoding)
        {
            // Runs the Fiddler submit with collection and stop both on, so the form's fields are
            // captured without being sent; file fields come back holding their path text.
            return ToParameterSet(ProxySubmitByFiddler(f, SubmitDelegate, RequestEncoding, true, true)); /*Param 수집*/
        }



        /// <summary>
        /// Always throws the fixed FORCE_STOP_WORKING_NOW message, so callers can recognise a
        /// forced stop by its message.
        /// </summary>
        public void __StopWork__()
        {
            throw new Exception("FORCE_STOP_WORKING_NOW");

        }
    }
}
