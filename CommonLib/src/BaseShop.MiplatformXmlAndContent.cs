/*
 * Converts between in-memory dictionaries and the params/dataset/record XML exchanged with a
 * "Miplatform" peer, and provides string helpers, a one-sheet Excel import, pre-action validation
 * of product rows, and assembly of product-detail HTML. Outgoing data goes dictionary → XElement
 * through GetDataToMiplatformXML or GetDataToSimpleMiplatformXML, then into a declared XML string
 * through GetDataToMiplatformString or GetDataToXMLformString. Incoming XML is parsed by
 * GetDataFromMiplatformXML into one list of Hashtables per dataset id. MappingContentHTML builds
 * the description body and calls ChoiceGallery, which picks the gallery markup from
 * MappingGallerySource. No fields are shared; each method works only on its arguments.
 */
namespace CommonLib
{
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CommonData;
using Newtonsoft.Json;
using HtmlAgilityPack;
using Ionic.Zip;

public partial class BaseShop : IDisposable
{
    /// <summary>
    /// Branches on elementType ("params", "dataset", "dataset2" or "common") and returns the built
    /// element. An unknown elementType, or any exception raised while building, returns null.
    /// </summary>
    public static XElement GetDataToMiplatformXML(string elementType, Dictionary<string,Dictionary<string,string>> attibuteType, object elementList, string elementID, string type)
    {
        try
        {
            if (elementType == "params")
            {
                // Each entry becomes <param id="key" type="STRING">value</param>, with the value
                // added as raw content.
                Dictionary<string, object> objDic = (Dictionary<string,object>) elementList;
                XElement rootElement = new XElement("params");
                foreach (KeyValuePair<string,object> node in objDic)
                {
                    rootElement.Add(new XElement("param", new object[] { new XAttribute("id", node.Key), new XAttribute("type", "STRING"), node.Value }));
                }
                return rootElement;
            }
            // Writes column descriptions (colinfo) first and then the records, so every colinfo
            // precedes every record inside the dataset.
            if ((elementType == "dataset") || (elementType == "dataset2"))
            {
                XElement datasetElement = new XElement("dataset");
                // An empty elementID leaves the dataset without an id attribute.
                if (elementID != "")
                {
                    datasetElement.SetAttributeValue("id", elementID);
                }
                // A list yields one record per dictionary. Any other object is cast to a single
                // dictionary and yields exactly one record.
                if (elementList is List<Dictionary<string, object>>)
                {
                    List<Dictionary<string,object>> dataList = (List<Dictionary<string,object>>) elementList;
                    // Columns come only from the first row's keys. An empty list gives a dataset
                    // with no colinfo and no records. Keys that appear only in later rows still
                    // get record children but no colinfo.
                    foreach (KeyValuePair<string, object> info in dataList.FirstOrDefault() ?? new Dictionary<string, object>())
                    {
                        // XElement values are nested content rather than columns, so they get no
                        // colinfo. A null value throws here, which makes the whole method return
                        // null.
                        if (!info.Value.GetType().Name.Equals("XElement"))
                        {
                            bool ContainsKey = false;
                            // The try makes a null attibuteType behave like a map with no
                            // overrides, so every column falls back to the defaults.
                            try
                            {
                                ContainsKey = attibuteType.ContainsKey(info.Key);
                            }
                            catch
                            {
                            }
                            // An override starts with only the id and copies each given attribute
                            // pair. The default size, summ and type are not added, and a pair
                            // named "id" replaces the key.
                            if (ContainsKey)
                            {
                                XElement xe = new XElement("colinfo", new XAttribute("id", info.Key));
                                foreach (KeyValuePair<string, string> temp in attibuteType[info.Key])
                                {
                                    xe.SetAttributeValue(temp.Key, temp.Value);
                                }
                                datasetElement.Add(xe);
                            }
                            else if (elementType.Equals("dataset"))
                            {
                                // Default "dataset" column: size 256, summ default, type STRING.
                                // "dataset2" uses the same defaults without summ.
                                datasetElement.Add(new XElement("colinfo", new object[] { new XAttribute("id", info.Key), new XAttribute("size", "256"), new XAttribute("summ", "default"), new XAttribute("type", "STRING") }));
                            }
                            else if (elementType.Equals("dataset2"))
                            {
                                datasetElement.Add(new XElement("colinfo", new object[] { new XAttribute("id", info.Key), new XAttribute("size", "256"), new XAttribute("type", "STRING") }));
                            }
                        }
                    }
                    foreach (Dictionary<string,object> info in dataList)
                    {
                        XElement recordElement;
                        // The record carries a type attribute only when type is non-empty.
                        if (string.IsNullOrEmpty(type))
                        {
                            recordElement = new XElement("record");
                        }
                        else
                        {
                            recordElement = new XElement("record", new XAttribute("type", type));
                        }
                        foreach (KeyValuePair<string, object> node in info)
                        {
                            // XElement values are added as they are. Any other value becomes an
                            // element named by its key holding ToString(), e.g. {"qty": 3} →
                            // <qty>3</qty>.
                            if (node.Value.GetType().Name.Equals("XElement"))
                            {
                                recordElement.Add(node.Value);
                            }
                            else
                            {
                                recordElement.Add(new XElement(node.Key, node.Value.ToString()));
                            }
                        }
                        datasetElement.Add(recordElement);
                    }
                }
                else
                {
                    // Same column and record steps as the list branch, applied to one dictionary.
                    Dictionary<string,object> info = (Dictionary<string,object>) elementList;
                    foreach (KeyValuePair<string, object> node in info)
                    {
                        if (!node.Value.GetType().Name.Equals("XElement"))
                        {
                            bool ContainsKey = false;
                            try
                            {
                                ContainsKey = attibuteType.ContainsKey(node.Key);
                            }
                            catch
                            {
                            }
                            if (ContainsKey)
                            {
                                XElement xe = new XElement("colinfo", new XAttribute("id", node.Key));
                                foreach (KeyValuePair<string, string> temp in attibuteType[node.Key])
                                {
                                    xe.SetAttributeValue(temp.Key, temp.Value);
                                }
                                datasetElement.Add(xe);
                            }
                            else if (elementType.Equals("dataset"))
                            {
                                datasetElement.Add(new XElement("colinfo", new object[] { new XAttribute("id", node.Key), new XAttribute("size", "256"), new XAttribute("summ", "default"), new XAttribute("type", "STRING") }));
                            }
                            else if (elementType.Equals("dataset2"))
                            {
                                datasetElement.Add(new XElement("colinfo", new object[] { new XAttribute("id", node.Key), new XAttribute("size", "256"), new XAttribute("type", "STRING") }));
                            }
                        }
                    }
                    XElement recordElement;
                    if (string.IsNullOrEmpty(type))
                    {
                        recordElement = new XElement("record");
                    }
                    else
                    {
                        recordElement = new XElement("record", new XAttribute("type", type));
                    }
                    foreach (KeyValuePair<string, object> node in info)
                    {
                        if (node.Value.GetType().Name.Equals("XElement"))
                        {
                            recordElement.Add(node.Value);
                        }
                        else
                        {
                            recordElement.Add(new XElement(node.Key, node.Value.ToString()));
                        }
                    }
                    datasetElement.Add(recordElement);
                }
                return datasetElement;
            }
            // Builds a flat element named elementID, with one child per entry. An empty elementID
            // is not a valid XML name, so the method returns null.
            if (elementType == "common")
            {
                Dictionary<string, object> objDic = (Dictionary<string,object>) elementList;
                XElement rootElement = new XElement(elementID);
                foreach (KeyValuePair<string,object> node in objDic)
                {
                    rootElement.Add(new XElement(node.Key, node.Value.ToString()));
                }
                return rootElement;
            }
        }
        catch (Exception ex)
        {
        }
        return null;
    }

    /// <summary>
    /// Passes each value as content rather than ToString(), so XElement values nest and a null
    /// value gives an empty element. A non-dictionary argument or an invalid name returns null.
    /// </summary>
    public static XElement GetDataToSimpleMiplatformXML(string elementName, object elementList)
    {
        try
        {
            XElement rootElement = new XElement(elementName);
            Dictionary<string, object> objDic = (Dictionary<string,object>) elementList;
            foreach (KeyValuePair<string,object> node in objDic)
            {
                rootElement.Add(new XElement(node.Key, node.Value));
            }
            return rootElement;
        }
        catch (Exception ex)
        {
        }
        return null;
    }

    public static string GetDataToMiplatformString(object elementList, string root)
    {
        // The new root is named by root. A List<XElement> is appended in order. Any other object
        // is cast to one XElement, and a failed cast is not caught here.
        XDocument rootDocument = new XDocument(new object[] { new XElement(root) });
        rootDocument.Declaration = new XDeclaration("1.0", "utf-8", null);
        if (elementList is List<XElement>)
        {
            foreach (XElement element in (List<XElement>) elementList)
            {
                rootDocument.Element(root).Add(element);
            }
        }
        else
        {
            XElement element = (XElement) elementList;
            rootDocument.Element(root).Add(element);
        }
        // XDocument.ToString() omits the declaration, so the declaration is written first,
        // followed by a newline. The text still says utf-8 because only the returned string is
        // produced.
        return string.Format("{0}{1}{2}", rootDocument.Declaration.ToString(), Environment.NewLine, rootDocument.ToString());
    }

    /// <summary>
    /// Returns "params" mapped to a one-item list of id→value, and each dataset id mapped to one
    /// Hashtable per record.
    /// </summary>
    public static Hashtable GetDataFromMiplatformXML(string res)
    {
        List<Hashtable> dataList = new List<Hashtable>();
        Hashtable result = new Hashtable();
        // Only direct children of the parsed root are examined. Elements named anything other than
        // params or dataset are ignored.
        XElement parseXML = XElement.Parse(res);
        foreach (XElement element in parseXML.Elements())
        {
            string elementName = element.Name.ToString();
            if (elementName == "params")
            {
                dataList = new List<Hashtable>();
                // Add with a placeholder before the real assignment makes a second params block or
                // a repeated dataset id throw ArgumentException instead of overwriting the first.
                result.Add("params", new object());
                Hashtable parameterData = new Hashtable();
                foreach (XElement parameter in element.Elements())
                {
                    // Values are the param text. A param without an id throws
                    // NullReferenceException, and a repeated id throws ArgumentException.
                    parameterData.Add(parameter.Attribute("id").Value, parameter.Value);
                }
                dataList.Add(parameterData);
                result["params"] = dataList;
                continue;
            }
            if (elementName == "dataset")
            {
                // A dataset without an id attribute throws NullReferenceException.
                string datasetID = element.Attribute("id").Value;
                dataList = new List<Hashtable>();
                result.Add(datasetID, new object());
                // Only record children are read, so colinfo is skipped. For example,
                // <record><a>1</a></record> becomes {a: "1"}, and a repeated child name throws.
                foreach (XElement record in element.Elements("record"))
                {
                    Hashtable recordData = new Hashtable();
                    foreach (XElement detail in record.Elements())
                    {
                        recordData.Add(detail.Name.ToString(), detail.Value);
                    }
                    dataList.Add(recordData);
                }
                result[datasetID] = dataList;
            }
        }
        return result;
    }

    /// <summary>
    /// Same parse as the Hashtable overload, but returns a typed dictionary whose placeholder is an
    /// empty list. The type argument is not read.
    /// </summary>
    public static Dictionary<string, List<Hashtable>> GetDataFromMiplatformXML(string res, string type)
    {
        List<Hashtable> dataList = new List<Hashtable>();
        Dictionary<string, List<Hashtable>> result = new Dictionary<string, List<Hashtable>>();
        XElement parseXML = XElement.Parse(res);
        foreach (XElement element in parseXML.Elements())
        {
            string elementName = element.Name.ToString();
            if (elementName == "params")
            {
                dataList = new List<Hashtable>();
                result.Add("params", new List<Hashtable>());
                Hashtable parameterData = new Hashtable();
                foreach (XElement parameter in element.Elements())
                {
                    parameterData.Add(parameter.Attribute("id").Value, parameter.Value);
                }
                dataList.Add(parameterData);
                result["params"] = dataList;
                continue;
            }
            if (elementName == "dataset")
            {
                string datasetID = element.Attribute("id").Value;
                dataList = new List<Hashtable>();
                result.Add(datasetID, new List<Hashtable>());
                foreach (XElement record in element.Elements("record"))
                {
                    Hashtable recordData = new Hashtable();
                    foreach (XElement detail in record.Elements())
                    {
                        recordData.Add(detail.Name.ToString(), detail.Value);
                    }
                    dataList.Add(recordData);
                }
                result[datasetID] = dataList;
            }
        }
        return result;
    }

    /// <summary>
    /// Elements become the document root itself. XDocument allows a single root element, so a list
    /// with two or more elements throws InvalidOperationException. The encoding argument only
    /// labels the declaration text.
    /// </summary>
    public static string GetDataToXMLformString(object elementList, string encoding)
    {
        XDocument rootDocument = new XDocument();
        rootDocument.Declaration = new XDeclaration("1.0", encoding, null);
        if (elementList is List<XElement>)
        {
            foreach (XElement element in (List<XElement>) elementList)
            {
                rootDocument.Add(element);
            }
        }
        else
        {
            XElement element = (XElement)elementList;
            rootDocument.Add(element);
        }
        return string.Format("{0}{1}{2}", rootDocument.Declaration.ToString(), Environment.NewLine, rootDocument.ToString());
    }

    /// <summary>
    /// Returns an empty table when the file does not exist or when reading fails.
    /// </summary>
    public static DataTable ExcelToDataTable(string tmpfile)
    {
        DataTable res = new DataTable();
        if (File.Exists(tmpfile))
        {
            try
            {
                // Asks the reader for the sheet names and reads only the first one, treating its
                // first row as headers.
                using (OleExcelReader read = new OleExcelReader())
                {
                    read.Filename = tmpfile;
                    read.HasHeaders = true;
                    read.KeepConnectionOpen = false;
                    string[] tempSheetNames = read.GetExcelSheetNames();
                    if ((tempSheetNames != null) && (tempSheetNames.Length > 0))
                    {
                        read.SheetName = new string[] { tempSheetNames[0] };
                        using (DataSet ds = read.GetDataSet())
                        {
                            // The table is taken from the returned set by the first sheet's name.
                            res = ds.Tables[tempSheetNames[0]];
                        }
                    }
                }

                // The file is deleted after a read that did not throw, including when it had no
                // sheets. If reading throws, the file stays. A failed delete is ignored.
                try
                {
                    File.Delete(tmpfile);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        return res;
    }

    /// <summary>
    /// Returns the first End characters. For example, ("abcdef", 3) → "abc". End 7 returns ""
    /// rather than the whole string, and an empty Str returns "". A negative End makes Substring
    /// throw.
    /// </summary>
    public static string SubStr(string Str, int End)
    {
        string result = "";

        int LEN = Str.Length - 1;

        if (LEN >= 0)
        {
            if (End <= Str.Length)
            {
                result = Str.Substring(0, End);
            }
            else
            {
                result = "";
            }
        }
        else if (LEN < 0)
        {
            result = "";
        }

        return result;
    }

    /// <summary>
    /// Returns characters from Start up to but not including End. For example, ("abcdef", 2, 4) →
    /// "cd". A Start past the last index, an End beyond the length, or an End below Start returns
    /// "".
    /// </summary>
    public static string SubStr(string Str, int Start, int End)
    {
        string result = "";

        int LEN = Str.Length - 1;

        if (LEN >= Start)
        {
            if (End <= Str.Length && End >= Start)
            {
                result = Str.Substring(Start, End - Start);
            }
            else
            {
                result = "";
            }
        }
        else if (LEN < Start)
        {
            result = "";
        }

        return result;
    }

    /// <summary>
    /// True as soon as one character is in UnicodeCategory.OtherLetter, such as Hangul syllables,
    /// CJK ideographs or kana. Latin letters and digits do not count, and an empty string returns
    /// false.
    /// </summary>
    public static bool IsAsiaStr(string Str)
    {
        foreach (char s in Str.ToCharArray())
        {
            if (char.GetUnicodeCategory(s) == UnicodeCategory.OtherLetter) return true;
        }

        return false;
    }

    public static string GetCleanStr(string Str)
    {
        try
        {
            Str = Regex.Replace(Str, @"", "", RegexOptions.Compiled);
        }
        catch { }

        return Str;
    }

    /// <summary>
    /// Returns normally when the action may proceed and throws an Exception carrying the message of
    /// the first failed rule. Actions not listed in the switch pass without checks.
    /// </summary>
    public void CheckBaseRow(DShopInfo info, DAction action, DataRow row, DataRow setrow)
    {
        string slave_state;
        switch (action)
        {
            case DAction.상품등록:
            case DAction.상품수정:
            case DAction.재등록:
                if (AppUtils.IsNull(row["name3"]))
                {
                    throw new Exception("상품명은 필수입력값 입니다. 상품정보확인요망!");
                }
                if (AppUtils.IsNull(row["img1"]))
                {
                    throw new Exception("1번 이미지는 필수입력값 입니다. 상품정보확인요망!");
                }
                if (AppUtils.IsNull(row["content"]))
                {
                    throw new Exception("상세설명은 필수입력값 입니다. 상품정보확인요망!");
                }
                // A stock of 0 is rejected. Convert.ToInt32 on DBNull throws InvalidCastException
                // instead of giving a message.
                if (Convert.ToInt32(row["site_stock"]) < 1)
                {
                    throw new Exception("판매수량은 0 이하 입니다. 상품정보확인요망!");
                }
                if (Convert.ToInt32(row["site_sprice"]) < 1)
                {
                    throw new Exception("판매가격이 0 이하 입니다. 상품정보확인요망!");
                }
                // Unless info.dll_code is "A014", an empty G(setrow, "_set_data") result rejects
                // the row.
                if ((info.dll_code != "A014") && string.IsNullOrEmpty(G(setrow, "_set_data")))
                {
                    throw new Exception("세트정보가 확인되지 않는 상품입니다. 세트확인요망!");
                }
                // Modification is allowed only from the five states listed here.
                if (action == DAction.상품수정)
                {
                    slave_state = Convert.ToString(row["slave_state"]);
                    if ((slave_state != "판매중") && (slave_state != "수정대기") && (slave_state != "취소대기") && (slave_state != "종료대기") && (slave_state != "일시품절"))
                    {
                        throw new Exception("수정 작업을 할 수 없는 상태의 상품 입니다.");
                    }
                }
                if (action == DAction.재등록)
                {
                    slave_state = Convert.ToString(row["slave_state"]);
                    if ((slave_state != "판매취소") && (slave_state != "판매종료"))
                    {
                        throw new Exception("재등록 작업을 할 수 없는 상태의 상품 입니다.");
                    }
                }
                // Re-registration also requires a non-empty slave_reg_code, checked after the
                // state test.
                if ((action == DAction.재등록) && !(Convert.ToString(row["slave_reg_code"]) != ""))
                {
                    throw new Exception("재등록 작업시에는 기존 상품코드가 반드시 필요합니다.");
                }
                return;

            case DAction.상품판매취소:
            case DAction.재고품절:
            case DAction.상품영구품절:
                // Passes when slave_state is one of six values: the five modification states plus
                // "재고품절대기". Any other state throws.
                slave_state = Convert.ToString(row["slave_state"]);
                if ((((!(slave_state != "판매중") || !(slave_state != "수정대기")) || (!(slave_state != "취소대기") || !(slave_state != "종료대기"))) || (!(slave_state != "일시품절") || !(slave_state != "재고품절대기"))))
                {
                    return;
                }
                throw new Exception("판매 취소 작업을 할 수 없는 상태의 상품 입니다.");
            case DAction.재고수정:
            case DAction.판매재개:
                return;
        }
    }

    /// <summary>
    /// Same rules as CheckBaseRow, with two differences: there is no set-data check, and price uses
    /// decimal. So 0.5 passes here, while Convert.ToInt32 rounds it to 0, which CheckBaseRow
    /// rejects.
    /// </summary>
    public void CheckBaseRowGlobal(DShopInfo info, DAction action, DataRow row, DataRow setrow)
    {
        string slave_state;
        switch (action)
        {
            case DAction.상품등록:
            case DAction.상품수정:
            case DAction.재등록:
                if (AppUtils.IsNull(row["name3"]))
                {
                    throw new Exception("상품명은 필수입력값 입니다. 상품정보확인요망!");
                }
                if (AppUtils.IsNull(row["img1"]))
                {
                    throw new Exception("1번 이미지는 필수입력값 입니다. 상품정보확인요망!");
                }
                if (AppUtils.IsNull(row["content"]))
                {
                    throw new Exception("상세설명은 필수입력값 입니다. 상품정보확인요망!");
                }
                if (Convert.ToInt32(row["site_stock"]) < 1)
                {
                    throw new Exception("판매수량은 0 이하 입니다. 상품정보확인요망!");
                }
                if (Convert.ToDecimal(row["site_sprice"]) <= Decimal.Zero)
                {
                    throw new Exception("판매가격이 0 이하 입니다. 상품정보확인요망!");
                }
                if (action == DAction.상품수정)
                {
                    slave_state = Convert.ToString(row["slave_state"]);
                    if ((slave_state != "판매중") && (slave_state != "수정대기") && (slave_state != "취소대기") && (slave_state != "종료대기") && (slave_state != "일시품절"))
                    {
                        throw new Exception("수정 작업을 할 수 없는 상태의 상품 입니다.");
                    }
                }
                if (action == DAction.재등록)
                {
                    slave_state = Convert.ToString(row["slave_state"]);
                    if ((slave_state != "판매취소") && (slave_state != "판매종료"))
                    {
                        throw new Exception("재등록 작업을 할 수 없는 상태의 상품 입니다.");
                    }
                }
                if ((action == DAction.재등록) && !(Convert.ToString(row["slave_reg_code"]) != ""))
                {
                    throw new Exception("재등록 작업시에는 기존 상품코드가 반드시 필요합니다.");
                }
                return;

            case DAction.상품판매취소:
            case DAction.재고품절:
            case DAction.상품영구품절:
                slave_state = Convert.ToString(row["slave_state"]);
                if ((((!(slave_state != "판매중") || !(slave_state != "수정대기")) || (!(slave_state != "취소대기") || !(slave_state != "종료대기"))) || (!(slave_state != "일시품절") || !(slave_state != "재고품절대기"))))
                {
                    return;
                }
                throw new Exception("판매 취소 작업을 할 수 없는 상태의 상품 입니다.");
            case DAction.재고수정:
            case DAction.판매재개:
                return;
        }
    }

    /// <summary>
    /// Compares version with the value AppUtils.CheckEMPVersion returns for "EMP_BETA" when the
    /// EMPBetaUpdate setting is true, and for "EMP_CLIENT" otherwise. Any exception returns false.
    /// </summary>
    public bool CheckVersion(string version)
    {
        try
        {
            return AppUtils.CheckEMPVersion((Convert.ToBoolean(INI.ReadIni("EMPBetaUpdate", false)) ? "EMP_BETA" : "EMP_CLIENT")) == version;
        }
        catch
        {
        }
        return false;
    }

    public static string MappingContentHTML(string site_code, string site_id, string admin4_code, DataRow row, DataRow setrow, Dictionary<string, object> ConfigExData)
    {
        string Content = "";
        string content1 = "";
        string content2 = "";
        string content3 = "";
        string content1Text = "";
        string content2Text = "";
        string UseGalleryType = "BOTTOM";
        try
        {
            // A missing key keeps the default "BOTTOM".
            UseGalleryType = (string)ConfigExData["C_ProdUseGalleryType"];
        }
        catch { }

        if (setrow != null)
        {
            // The set row's content1 becomes the header text and its content2 becomes extra text
            // that is placed below.
            content1Text = string.IsNullOrEmpty(setrow["content1"].ToString()) ? "" : string.Format("{0}\n<br />", (setrow["content1"]));
            content2Text = string.IsNullOrEmpty(setrow["content2"].ToString()) ? "" : string.Format("<br />\n{0}", (setrow["content2"]));
        }

        content1 = string.IsNullOrEmpty(row["content"].ToString()) ? "" : string.Format("{0}\n<br />", row["content"]);
        content2 = row["content2"].ToString();
        content3 = string.IsNullOrEmpty(row["content3"].ToString()) ? "" : string.Format("{0}\n<br />", row["content3"]);

        // content2_postion "1" places the set's content2 after the main content, "3" places it
        // after content3, and any other value places it after the row's content2.
        string content2Postion = G(setrow, "content2_postion");

        if (content2Postion.Equals("1"))
        {
            content1 = string.Format("{0}\n{1}", content1, content2Text);
        }
        else if (content2Postion.Equals("3"))
        {
            content3 = string.Format("{0}\n{1}", content3, content2Text);
        }
        else
        {
            content2 = string.Format("{0}\n{1}", content2, content2Text);
        }

        // Final order: set header, main content, content2, content3, joined by newlines.
        Content = string.Format("{0}\n{1}\n{2}\n{3}", content1Text, content1, content2, content3);

        string GalleryCode = "";
        string Gallery = "";

        // Takes the part of site_code before the first '-' and turns every 'Z' into 'A'. For
        // example, "Z001-3" → "A001".
        GalleryCode = site_code.Split('-')[0].Replace("Z", "A");
        GalleryCode = ChoiceGallery(GalleryCode, site_id, admin4_code, ConfigExData);

        Gallery = "";

        // "TOP" prepends the gallery, "BOTTOM" appends it and "BOTH" does both. Any other value
        // adds no gallery.
        if ((UseGalleryType == "TOP") || (UseGalleryType == "BOTH"))
        {
            Content = GalleryCode + Content;
        }

        if ((UseGalleryType == "BOTTOM") || (UseGalleryType == "BOTH"))
        {
            Content += GalleryCode;
        }

        if (!string.IsNullOrEmpty(Gallery))
        {
            Content = Content + "\n<br>\n" + Gallery;
        }
        return Content;
    }

    /// <summary>
    /// Adds a notice table only when the row's siil_data is non-empty and the set row's
    /// sectionLocation is "top" or "bottom". Otherwise content is returned unchanged. The table
    /// reads authDataList[0], so the list needs at least one entry.
    /// </summary>
    public static string ContentWithAuth(string content, List<DProdAuthData> authDataList, DataRow row, DataRow setrow)
    {
        string authInfoData = "";
        if (!string.IsNullOrEmpty(row["siil_data"].ToString()))
        {
            if (((G(setrow, "sectionLocation") == "top") || (G(setrow, "sectionLocation") == "bottom")) )
            {
                //공정위 상세설명 KC 인증정보 폼여부
                authInfoData = string.Format(@"
<!-- [FENRALIX_AUTO_AUTHINFO_START] -->
                <table width='100%' border='0' cellpadding='0' cellspacing='0' style='border-top:1px solid #DDD; border-left:1px solid #DDD;'>
	<colgroup>
		<col width='35%' />
		<col width='65%' />
	</colgroup>
	<thead>
		<tr>
			<td colspan='2' style='padding:10px; border-right:1px solid #DDD; border-bottom:1px solid #DDD'>상품정보제공고시</td>
		</tr>
		<tr>
			<td colspan='2' style='background-color:#EEE; border-right:1px solid #DDD; border-bottom:1px solid #DDD; padding:5px; text-align:left'><?=$shop_info_name?></td>
		</tr>
	</thead>
	<tbody>
		", new object[0]);
                ((Dictionary<string, object>)authDataList[0].MapInfo_val).ToList<KeyValuePair<string, object>>().ForEach(delegate(KeyValuePair<string, object> o)
                {
                    // Each MapInfo_val entry becomes a table row. A value containing "[상세설명참조]" is
                    // shown as that marker alone.
                    authInfoData += string.Format(@"
			<tr>
				<th style='background-color:#EEE; border-right:1px solid #DDD; border-bottom:1px solid #DDD; padding:5px; text-align:left'>{0}</th>
				<td style='border-right:1px solid #DDD; border-bottom:1px solid #DDD; padding:5px; text-align:left'>{1}</td>
			</tr>
		", o.Key.ToString(), o.Value.ToString().Contains("[상세설명참조]") ? "[상세설명참조]" : o.Value.ToString());
                });
                // Closes the table. The start and end comment markers bracket the generated block
                // within the content.
                authInfoData += string.Format(@"

	</tbody>
</table>
<!-- [FENRALIX_AUTO_AUTHINFO_END] -->

", new object[0]);
                // "top" puts the table above the content and "bottom" puts it below, separated by
                // <br>.
                if (G(setrow, "sectionLocation") == "top")
                {
                    content = authInfoData + "<br>" + content;
                }
                else
                {
                    content = content + "<br>" + authInfoData;
                }
            }
        }
        return content;
    }

    /// <summary>
    /// Returns "" unless C_ProdUseGallery is true and tcode is one of the listed codes.
    /// </summary>
    public static string ChoiceGallery(string tcode, string site_id, string admin4_code, Dictionary<string, object> ConfigExData)
    {
        string DefaultPart = "";
        // A code starting with a digit keeps its original form in DefaultPart and has its first
        // character replaced by 'A'. For example, "1027" → DefaultPart "1027", tcode "A027". An
        // empty tcode throws here.
        if ((tcode[0] >= '0') && (tcode[0] <= '9'))
        {
            DefaultPart = tcode;
            tcode = tcode.Remove(0, 1);
            tcode = tcode.Insert(0, "A");
        }
        string galleryCode = "";

        bool UseGallery = false;

        if (ConfigExData.ContainsKey("C_ProdUseGallery"))
        {
            UseGallery = (bool)ConfigExData["C_ProdUseGallery"];
        }

        if (UseGallery)
        {
            // A galleryHeight below 975 is raised to "975", e.g. "800" → "975", while "1200"
            // stays. The stored value must be a string for the cast.
            string Height = (Convert.ToInt32(ConfigExData["galleryHeight"]) < 975) ? "975" : (string)ConfigExData["galleryHeight"];
            // For this one admin4_code the stored height is used as it is, even below 975.
            if (admin4_code == "amp_norlevik")
            {
                Height = (string)ConfigExData["galleryHeight"];
            }
            // The gallery version comes from "Ver" when present and is "old" otherwise.
            string Version = ConfigExData.ContainsKey("Ver") ? Convert.ToString(ConfigExData["Ver"]) : "old";
            switch (tcode)
            {
                // A001 and A006 get the gallery after a <br /> inside the logger comment markers.
                // A027, A112 and A077 get the bare markup.
                case "A001":
                case "A006":
                    if (UseGallery.Equals(true))
                    {
                        galleryCode = string.Format("<br /><!--START_FENRALIX_LOGGER-->{0}<!--END_FENRALIX_LOGGER-->", MappingGallerySource(admin4_code, tcode, site_id, Height, Version, DefaultPart));
                    }
                    break;

                case "A027":
                case "A112":
                case "A077":
                    if (UseGallery.Equals(true))
                    {
                        galleryCode = MappingGallerySource(admin4_code, tcode, site_id, Height, Version, DefaultPart);
                    }
                    break;

                default:
                    galleryCode = "";
                    break;
            }
        }
        return galleryCode;
    }
}
}
