// Stand-in for a mall's engine plug-in (the maker ships one engine DLL per mall, engine\{code}.dll beside EMPServer.exe):
// B999.dll, the engine of the stand-in mall B999 (its admin site is stubs/SCMLoginPage). The work server makes it with
// the job (DProcess); BaseShop's product loops call it through IShop one product at a time, the order, CS and settlement
// jobs call the method named like the action. It talks to the mall's admin pages over HTTP (BeatHttp, JSON answers) at
// the address the mall table (url_admin) gives, and leaves results in the form EMP's completion (WorkBackGround) reads.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using CommonData;
using CommonLib;
using Newtonsoft.Json.Linq;

public class B999 : BaseShop, IShop
{
    string mallUrl;

    public B999(DProcess p)
    {
        Init(p);
        // 몰 주소: 작업에 실린 몰 목록(MallTable)의 관리자 주소, 없으면 계정의 기타정보
        DataRow mall = MallTable == null ? null : MallTable.Rows.Cast<DataRow>().FirstOrDefault(o => Convert.ToString(o["code"]) == info.site_code);
        string admin = mall != null && MallTable.Columns.Contains("url_admin") ? Convert.ToString(mall["url_admin"]) : info.etc;
        if (string.IsNullOrEmpty(admin) || !Uri.IsWellFormedUriString(admin, UriKind.Absolute))
            throw new Exception(string.Format("{0} 의 관리자 주소(url_admin)가 없습니다.", info.site_name));
        mallUrl = new Uri(admin).GetLeftPart(UriPartial.Authority);
    }

    // 몰 관리자 화면 하나를 JSON 으로 부른다 (form 이 있으면 POST). 몰이 거절하면 그 문구로 예외.
    JToken Mall(string path, NameValueCollection form = null)
    {
        NameValueCollection q = form ?? new NameValueCollection();
        q["format"] = "json";
        JToken res = JToken.Parse(wc.SendUrl(mallUrl + path, form == null ? BeatHttp.Method.GET : BeatHttp.Method.POST, q));
        if (res is JObject && res["error"] != null)
            throw new Exception(Convert.ToString(res["error"]));
        return res;
    }

    static NameValueCollection Form(params string[] kv)
    {
        NameValueCollection f = new NameValueCollection();
        for (int i = 0; i + 1 < kv.Length; i += 2)
            f[kv[i]] = kv[i + 1];
        return f;
    }

    static double Num(JToken t)
    {
        double d;
        return double.TryParse(Convert.ToString(t), out d) ? d : 0;
    }

    static DateTime Date(JToken t)
    {
        DateTime d;
        return DateTime.TryParse(Convert.ToString(t), out d) ? d : DateTime.Now;
    }

    #region IShop

    public void Login()
    {
        SetStateMsg(ProcessState.Running, "로그인중...");
        try
        {
            Mall("/login", Form("userid", info.id, "passwd", info.pw));
        }
        catch (System.Net.WebException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw new Exception("로그인 실패: " + ex.Message);
        }
    }

    public void Logout()
    {
        wc = new BeatHttp();
    }

    public bool CheckLogin()
    {
        try
        {
            Mall("/admin/orders?state=-");
            return true;
        }
        catch
        {
            return false;
        }
    }

    public void BeforeRegistAction(DataRow row, DataRow setrow)
    {
    }

    NameValueCollection ProdForm(DataRow row)
    {
        return Form("code", G(row, "code"), "name", G(row, "name"), "price", G(row, "site_sprice"), "stock", G(row, "site_stock"), "content", G(row, "content"), "image", G(row, "img1"));
    }

    public DProdWorkingCompleteData RegistProdOne(DataRow row, DataRow setrow)
    {
        JToken p = Mall("/admin/products/regist", ProdForm(row));
        DProdWorkingCompleteData d = GetSuccessResult(info, G(row, "code"), Convert.ToString(p["no"]), G(setrow, "_set_data"), "");
        d.setName = G(setrow, "name");
        d.slave_edate = Date(p["edate"]);
        d.toState = Convert.ToString(p["state"]);
        return d;
    }

    public DProdWorkingCompleteData RegistProdReOne(DataRow row, DataRow setrow)
    {
        return ChangeProd("relist", row, null);
    }

    public DProdWorkingCompleteData EditProdOne(DataRow row, DataRow setrow)
    {
        return ChangeProd("edit", row, ProdForm(row));
    }

    public DProdWorkingCompleteData CancelProdOne(DataRow row)
    {
        return ChangeProd("cancel", row, null);
    }

    public DProdWorkingCompleteData ExtentProdOne(DataRow row)
    {
        return ChangeProd("extend", row, Form("days", Convert.ToString(info.dummy1)));   // 연장일수: 작업의 dummy1
    }

    public DProdWorkingCompleteData StopProdOne(DataRow row)
    {
        return ChangeProd("soldout", row, null);
    }

    public DProdWorkingCompleteData RestoreProdOne(DataRow row)
    {
        return ChangeProd("restore", row, null);
    }

    // 몰 상품번호(slave_reg_code)의 상품에 op 를 한다
    DProdWorkingCompleteData ChangeProd(string op, DataRow row, NameValueCollection form)
    {
        form = form ?? new NameValueCollection();
        form["no"] = G(row, "slave_reg_code");
        JToken p = Mall("/admin/products/" + op, form);
        DProdWorkingCompleteData d = GetSuccessResult(info, G(row, "code"), Convert.ToString(p["no"]), "", "");
        d.slave_edate = Date(p["edate"]);
        d.toState = Convert.ToString(p["state"]);
        return d;
    }

    public DProdSyncWorkingCompleteData SyncProdOne(DataRow row)
    {
        JArray list = (JArray)Mall("/admin/products?no=" + Uri.EscapeDataString(G(row, "slave_reg_code")));
        if (list.Count == 0)
            throw new Exception(string.Format("몰에 상품번호 {0} 이(가) 없습니다.", G(row, "slave_reg_code")));
        JToken p = list[0];
        Dictionary<string, string> r = GetProdSyncBaseRow(row, null);
        r["state"] = Convert.ToString(p["state"]);
        r["reg_edate"] = Convert.ToString(p["edate"]);
        r["site_sprice"] = Convert.ToString(p["price"]);
        r["site_stock"] = Convert.ToString(p["stock"]);
        r["name3"] = Convert.ToString(p["name"]);
        return new DProdSyncWorkingCompleteData(DProdWorkingCompleteState.Success, r, "");
    }

    #endregion

    #region 주문

    DOrderData ToOrder(JToken o)
    {
        DOrderData d = DOrderData.GetNullDOrderData(info);
        d.ocode = Convert.ToString(o["ocode"]);
        d.wdate = d.odate = Date(o["odate"]);
        d.pcode = Convert.ToString(o["pcode"]);
        d.pname = d.src_pname = Convert.ToString(o["pname"]);
        d.popt = d.src_popt = Convert.ToString(o["popt"]) ?? "";
        d.count = Num(o["count"]);
        d.price = Num(o["price"]) * d.count;
        d.oname = Convert.ToString(o["oname"]);
        d.otel = Convert.ToString(o["otel"]);
        d.ohtel = Convert.ToString(o["ohtel"]);
        d.oemail = Convert.ToString(o["oemail"]);
        d.gname = Convert.ToString(o["gname"]);
        d.gtel = Convert.ToString(o["gtel"]);
        d.ghtel = Convert.ToString(o["ghtel"]);
        d.gzip = Convert.ToString(o["gzip"]);
        d.gaddress = Convert.ToString(o["gaddress"]) ?? "";
        d.msg = Convert.ToString(o["msg"]);
        d.sender = Convert.ToString(o["sender"]);
        d.sendno = Convert.ToString(o["sendno"]);
        d.deliv_method = OrderDelivMethod.무료배송;
        return d;
    }

    /// <summary>신규주문(결제완료) 가져오기: 결과는 주문 목록(List&lt;DOrderData&gt;)</summary>
    public void Order신규주문수집()
    {
        Login();
        SetStateMsg(ProcessState.Running, "신규주문 가져오는중...");
        List<DOrderData> orders = ((JArray)Mall("/admin/orders?state=" + Uri.EscapeDataString("결제완료"))).Select(ToOrder).ToList();
        SetResultObject(orders);
        SetStateMsg(ProcessState.Running, string.Format("신규주문 {0}건", orders.Count));
    }

    /// <summary>주문 상태 동기화: 작업에 실린 주문들의 몰 상태 (결과는 주문 목록)</summary>
    public void Order주문상태동기화()
    {
        Login();
        Dictionary<string, JToken> mall = ((JArray)Mall("/admin/orders")).ToDictionary(o => Convert.ToString(o["ocode"]));
        List<DOrderData> result = new List<DOrderData>();
        foreach (DataRow row in info.DataDataSet.Tables["data"].Rows)
        {
            JToken o;
            if (!mall.TryGetValue(G(row, "ocode"), out o)) continue;
            DOrderData d = ToOrder(o);
            switch (Convert.ToString(o["state"]))
            {
                case "배송중": d.state = OrderState.배송중; break;
                case "배송완료": d.state = OrderState.수취확인; break;
                default: continue;
            }
            result.Add(d);
        }
        SetResultObject(result);
    }

    // 작업의 data 표 한 줄씩 몰에 보내고 결과(result/result_error)를 그 줄에 적는다. 결과는 작업 DataSet.
    void SendRows(string what, Func<DataRow, JToken> send)
    {
        Login();
        DataTable dt = info.DataDataSet.Tables["data"];
        int i = 0;
        foreach (DataRow row in dt.Rows)
        {
            SetStateMsg(ProcessState.Running, string.Format("{0} ({1}/{2})", what, ++i, dt.Rows.Count));
            try
            {
                send(row);
                row["result"] = true;
            }
            catch (System.Net.WebException)
            {
                throw;
            }
            catch (Exception ex)
            {
                row["result"] = false;
                row["result_error"] = ex.Message;
            }
        }
        SetResultObject(info.DataDataSet);
    }

    /// <summary>송장 전송: 발송요청 주문마다 택배사와 송장번호를 몰에 보낸다</summary>
    public void Order송장전송()
    {
        SendRows("송장 전송중", row => Mall("/admin/orders/invoice", Form("ocode", G(row, "ocode"), "sender", G(row, "sender"), "sendno", G(row, "sendno"))));
    }

    /// <summary>ERP 주문서 보내기 (출고요청): 주문마다 출고할 주문서를 몰의 ERP 에 올린다</summary>
    public void 출고요청()
    {
        SendRows("ERP 주문서 전송중", row => Mall("/admin/erp/order", Form("ocode", G(row, "ocode"), "pname", G(row, "pname"), "popt", G(row, "popt"), "count", G(row, "count"), "gname", G(row, "gname"))));
    }

    /// <summary>ERP 판매 보내기 (회수요청): 취소/교환된 주문을 ERP 에 회수로 올린다</summary>
    public void 회수요청()
    {
        SendRows("ERP 판매 전송중", row => Mall("/admin/erp/sale", Form("ocode", G(row, "ocode"), "state", G(row, "state"), "count", G(row, "count"))));
    }

    /// <summary>출고지 등록 (벨다로 설치배송): 주문마다 다음 출고지(outshipping1, 그 다음 outshipping2)를 몰에 보내고 그 줄에 표시한다</summary>
    public void Order출고지등록()
    {
        SendRows("출고지 전송중", row =>
        {
            string step = G(row, "outshipping1") == "1" ? "2" : "1";
            JToken o = Mall("/admin/orders/outshipping", Form("ocode", G(row, "ocode"), "step", step));
            row["outshipping" + step] = "1";
            return o;
        });
    }

    /// <summary>발주확인: 신규주문을 몰에서 배송준비중으로</summary>
    public void Order발주확인()
    {
        SendRows("발주 확인중", row => Mall("/admin/orders/confirm", Form("ocode", G(row, "ocode"))));
    }

    /// <summary>정산 가져오기: 구매확정된 주문의 정산 (결과는 주문 목록, 입금일 = 정산일)</summary>
    public void Order정산수집()
    {
        Login();
        List<DOrderData> list = new List<DOrderData>();
        // 기준일(dummy1, 벨다로 교환정보 수집)이 있으면 그날부터
        foreach (JToken s in (JArray)Mall("/admin/settlements" + (info.dummy1 is DateTime ? "?from=" + ((DateTime)info.dummy1).ToString("yyyy-MM-dd") : "")))
        {
            DOrderData d = DOrderData.GetNullDOrderData(info);
            d.ocode = Convert.ToString(s["ocode"]);
            d.pcode = Convert.ToString(s["pcode"]);
            d.pname = Convert.ToString(s["pname"]);
            d.popt = "";
            d.count = Num(s["count"]);
            d.price = Num(s["amount"]);
            d.fee = Convert.ToString(s["fee"]);
            d.wprice1 = Num(s["pay"]);
            d.remit_date = Date(s["sdate"]);
            d.misc11 = "정산";                                  // 벨다로 정산자료(order_beldaro)의 주문타입, 정산기준월
            d.misc12 = d.remit_date.ToString("yyyyMM");
            list.Add(d);
        }
        SetResultObject(list);
    }

    #endregion

    #region 고객문의(CS)

    // 문의 종류: 일반 문의, 긴급메세지, 상품평 (EMP 의 세 가지 수집/전송 작업)
    static bool IsKind(string type, string kind)
    {
        if (kind == "문의") return type != "긴급메세지" && type != "긴급공지" && type != "상품평";
        return kind == "긴급메세지" ? type == "긴급메세지" || type == "긴급공지" : type == kind;
    }

    void ScrapCS(string kind)
    {
        Login();
        SetStateMsg(ProcessState.Running, "문의 가져오는중...");
        List<DCSData> list = new List<DCSData>();
        foreach (JToken q in (JArray)Mall("/admin/qna?answered=0"))
        {
            if (!IsKind(Convert.ToString(q["type"]), kind)) continue;
            list.Add(new DCSData
            {
                site_code = info.site_code,
                site_id = info.id,
                type = Convert.ToString(q["type"]),
                ocode = Convert.ToString(q["qid"]),
                orderCode = Convert.ToString(q["ocode"]),
                pcode = Convert.ToString(q["pcode"]),
                qname = Convert.ToString(q["qname"]),
                qsubject = Convert.ToString(q["subject"]),
                qcontent = Convert.ToString(q["content"]),
                qdate = Date(q["qdate"]),
            });
        }
        SetResultObject(list);
    }

    // 답변 보내기: 문의번호(ocode)마다 답변(acontent)을 몰에 단다
    void SendCS()
    {
        SendRows("답변 전송중", row => Mall("/admin/qna/answer", Form("qid", G(row, "ocode"), "answer", G(row, "acontent"))));
    }

    public void CS문의수집() { ScrapCS("문의"); }
    public void CS발송안내수집() { ScrapCS("긴급메세지"); }
    public void CS상품평수집() { ScrapCS("상품평"); }
    public void CS문의답변전송() { SendCS(); }
    public void CS발송안내답변전송() { SendCS(); }
    public void CS상품평답변전송() { SendCS(); }

    #endregion

    #region 상품 가져오기, 갤러리

    // 몰 상품 하나 (가져온 상품은 EMP 가 판매처(site_code/site_id)와 몰 상품번호, 판매종료일로 잇는다)
    DProdData ToProd(JToken p)
    {
        return new DProdData
        {
            site_code = info.site_code,
            site_id = info.id,
            code = string.IsNullOrEmpty(Convert.ToString(p["code"])) ? Convert.ToString(p["no"]) : Convert.ToString(p["code"]),
            name = Convert.ToString(p["name"]),
            sprice = (decimal)Num(p["price"]),
            stock = (decimal)Num(p["stock"]),
            content = Convert.ToString(p["content"]) ?? "",
            img1 = Convert.ToString(p["image"]) ?? "",
            slave_reg_code = Convert.ToString(p["no"]),
            slave_reg_edate = Date(p["edate"]),
        };
    }

    /// <summary>갤러리: 몰에서 판매중인 상품을 dummy1 개, dummy2 순서(new/price)로 (결과는 상품 목록)</summary>
    public void Prod갤러리수집()
    {
        Login();
        SetResultObject(((JArray)Mall(string.Format("/admin/gallery?count={0}&order={1}", info.dummy1, info.dummy2))).Select(ToProd).ToList());
    }

    /// <summary>상품 가져오기 1단계: 몰의 상품번호 전체 (결과는 List&lt;string&gt;), 로그인은 다음 단계가 이어 쓴다</summary>
    public void StartFullAutoScrap()
    {
        Login();
        SetLogined(true, wc.GetCookieString(mallUrl));
        List<string> codes = ((JArray)Mall("/admin/products")).Select(o => Convert.ToString(o["no"])).ToList();
        SetResultObject(codes);
        // 상품 수집창은 목록 단계 끝 알림의 pk 자리로 상품 수를 받아 (진행률 0) 나눠 수집을 시작한다
        proc.SetStateDelegate(codes.Count, ProcessState.Complete, 0, string.Format("상품 {0}건 목록 수집완료", codes.Count));
    }

    /// <summary>상품 가져오기 2단계: 작업의 상품번호(prod_codes)마다 상품 하나 (결과는 DProdData, 없으면 실패 결과)</summary>
    public void StartScrap_Product()
    {
        string cookie = GetLogined();
        if (cookie == null) Login();
        else wc.setCookie(cookie);
        int i = 0;
        foreach (string no in info.prod_codes ?? new string[0])
        {
            SetStateMsg(ProcessState.ScrapingSlaveProduct, string.Format("상품 가져오는중 ({0}/{1})", ++i, info.prod_codes.Length));
            JArray list = (JArray)Mall("/admin/products?no=" + Uri.EscapeDataString(no));
            if (list.Count > 0)
                SetResultObject(ToProd(list[0]));
            else
                SetResultObject(GetFailResult(info, no, null, "몰에 없는 상품입니다.", no));
        }
    }

    #endregion
}
