/*
 * Pulls table rows out of HTML text in two ways. Parse scans characters by hand into a flat list
 * of dictionaries, one per recorded tag, with optional tag, Attribute and data keys. Both
 * ParseToData overloads walk that list and turn the entries between a tr and the next /tr into a
 * row of cell texts. ParseToDataXPath instead loads the text with HtmlAgilityPack and reads the
 * text of each td under table/tr. The titleYN parameters let callers drop the first row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using HtmlAgilityPack;

namespace CommonData
{
    public class HtmlParse
    {
        /// <summary>
        /// Returns one Dictionary per recorded tag: tag holds the name, Attribute a string
        /// dictionary, and data the text that follows. Traced on
        /// &lt;tr&gt;&lt;td&gt;a&lt;/td&gt;&lt;td&gt;b&lt;/td&gt;&lt;/tr&gt;, it gives tr, td with
        /// data a, td with data b, then /tr.
        /// </summary>
        public ArrayList Parse(string HtmlTxt)
        {
            int idx = 0;

            ArrayList list = new ArrayList();

            Dictionary<string, object> item = new Dictionary<string, object>();

            while (idx <= HtmlTxt.Length - 1)
            {
                item = new Dictionary<string, object>();

                // Only a '<' starts an entry; any other character reached here, such as the rest
                // of a skipped closing tag, is passed over without producing one.
                if (HtmlTxt[idx] == '<')
                {
                    Dictionary<string, string> attr = new Dictionary<string, string>();
                    Dictionary<string, string> tableAttr = new Dictionary<string, string>();
                    List<Dictionary<string, string>> TableArray = new List<Dictionary<string, string>>();

                    string temp = "";
                    string key = "";
                    string val = "";

                    // Collects the name after '<' up to a tab, newline, carriage return, space or
                    // '>', so </tr> gets the name /tr.
                    while (idx <= HtmlTxt.Length - 1)
                    {
                        idx++;
                        if ((idx >= (HtmlTxt.Length - 1))  //마지막 문서 이면...
                            ||  "\t\n\r ".IndexOf(HtmlTxt[idx]) > -1    //문장이 끝이면 루프탑출
                            ||  HtmlTxt[idx] == '>' )
                            break;

                        temp +=  HtmlTxt[idx].ToString();
                    }
                    if (!(String.IsNullOrEmpty(temp.Trim()))) 
                        item.Add("tag", temp);

                    int mode = 0;
                    temp = "";
                    // Splits attribute text at '=' into key and value. Only a plain space (index 3
                    // of the set) ends a pair; tabs and newlines stay in the text. Quotes are
                    // kept, so class="x" stores its value with the quote marks. A name without '='
                    // is dropped, and a repeated name makes Add throw.
                    for (; idx <= HtmlTxt.Length - 1; idx++)
                    {
                        if ((idx >= (HtmlTxt.Length - 1))  //마지막 문서이면...
                                || HtmlTxt[idx] == '>')   //태그가 끝나는 한문장이 끝이면 루프탑출  2014.11.13상품 소재 text에 /가있을경우 사멸현상
                        {
                            if (!(String.IsNullOrEmpty(key)))
                                attr.Add(key, temp);
                            key = "";
                            temp = "";
                            idx++;
                            break;
                        }

                        if ((idx >= (HtmlTxt.Length - 1)) || HtmlTxt[idx] == '=')
                        {
                            mode = 1;
                            idx++;
                            key = temp;
                            temp = "";
                        }

                        if ((idx >= (HtmlTxt.Length - 1)) || "\t\n\r ".IndexOf(HtmlTxt[idx]) == 3)
                        {
                            mode = 0;
                            idx++;
                            if (!(String.IsNullOrEmpty(key)))
                                attr.Add(key, temp);
                            key = "";
                            temp = "";
                        }

                        if (mode == 0)
                        {
                            temp += HtmlTxt[idx].ToString();
                        }
                        else if (mode == 1)
                        {
                            temp += HtmlTxt[idx].ToString();
                        }
                    }
                    if (attr.Count > 0)
                        item.Add("Attribute", attr);

                    // Text after the tag up to the next '<' becomes data, untrimmed and with
                    // entities as written; whitespace-only text is dropped.
                    while (idx <= HtmlTxt.Length - 1)
                    {
                        if ((idx >= (HtmlTxt.Length - 1)) || HtmlTxt[idx] == '<')
                            break;

                        val += HtmlTxt[idx].ToString();
                        idx++;
                    }
                    if (!(String.IsNullOrEmpty(val.Trim())))
                        item.Add("data", val);



                    // When the next '<' opens a closing tag, the index ends on its '/', so the
                    // outer loop passes over that closing tag and records nothing for it.
                    // Otherwise it steps back so the following idx++ lands on the '<'. That is why
                    // both </td> tags in the example vanish, while </tr>, which follows another
                    // closing tag, is recorded.
                    for (; idx <= HtmlTxt.Length - 1; idx++)
                    {
                        if (HtmlTxt[idx] == '<' && HtmlTxt[idx+1] == '/') 
                        {
                            if ((idx >= (HtmlTxt.Length - 1)) || HtmlTxt[idx] == '>')   //태그가 끝나는 한문장이 끝이면 루프탑출
                                break;
                            continue;
                        }
                        idx--;
                        break;
                    }
                }
                idx++;

                // Empty dictionaries from passed-over characters are not added.
                if (item.Count > 0)
                    list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// After each tr entry, every entry up to the next /tr adds one cell: its data text, or
        /// null when it has none. The Parse example gives one row [a, b]. Nested markup adds cells:
        /// &lt;td&gt;&lt;b&gt;x&lt;/b&gt;&lt;/td&gt; yields entries td, b with data x, and /td, so
        /// the cells are null, x and null. A tr with no later /tr adds no row.
        /// </summary>
        public List<List<string>> ParseToData(string HtmlTxt)
        {
            ArrayList list = new ArrayList();
            Dictionary<string,object> item = new Dictionary<string,object>();
            List<String> lstTd = new List<String>();
            List<List<String>> TR = new List<List<String>>(); 
            
            list = Parse(HtmlTxt);

            for (int i = 0; i <= list.Count - 1; i++)
            {
                item = (Dictionary<string, object>)list[i];

                if (item.ContainsKey("tag") && item["tag"].ToString() == "tr")
                {
                    for (i++; i <= list.Count - 1; i++)
                    {
                        item = (Dictionary<string, object>)list[i];

                        if (item.ContainsKey("tag") && item["tag"].ToString() == "/tr")
                        {
                            TR.Add(lstTd);
                            lstTd = new List<String>();
                            break;
                        }
                        if (item.ContainsKey("data"))
                            lstTd.Add(item["data"].ToString());
                        else
                            lstTd.Add(null);
                    }

                }
            }

            return TR;
        }

        /// <summary>
        /// Builds rows the same way, but when titleYN is exactly "N" the first tr is skipped: its
        /// entries are passed over while scanning for the next tr. Any other value, including null,
        /// keeps every row.
        /// </summary>
        public List<List<string>> ParseToData(string HtmlTxt ,string titleYN)
        {
            ArrayList list = new ArrayList();
            Dictionary<string, object> item = new Dictionary<string, object>();
            List<string> lstTd = new List<string>();
            List<List<string>> TR = new List<List<string>>();

            list = Parse(HtmlTxt);
            int idx = 0;
            int tmp = 0;
            while (idx <= list.Count - 1)
            {
                item = (Dictionary<string, object>)list[idx];

                if (item.ContainsKey("tag") && item["tag"].ToString() == "tr")
                {
                    idx++;
                    if (tmp == 0 && titleYN == "N")
                    {
                        //타이틀 리스트 제외시 ++
                        tmp++;
                        continue;
                    }else { 
                        while (idx <= list.Count - 1)
                        {
                            item = (Dictionary<string, object>)list[idx];

                            if (item.ContainsKey("tag") && item["tag"].ToString() == "/tr")
                            {
                                TR.Add(lstTd);
                                lstTd = new List<String>();
                                break;
                            }
                            if (item.ContainsKey("data"))
                                lstTd.Add(item["data"].ToString());
                            else
                                lstTd.Add(null);
                            idx++;
                        }
                    }

                }
                idx++;
            }


            return TR;
        }

        /// <summary>
        /// Only tr elements that are direct children of a table are selected, so rows nested in
        /// tbody or thead are not. Each row's cells are the InnerText of its direct td children, so
        /// th cells are left out. When titleYN is false, the first selected row is skipped.
        /// </summary>
        public List<List<string>> ParseToDataXPath(string HtmlTxt, bool titleYN)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(HtmlTxt);

            int i = 0;

            List<List<String>> TR = new List<List<String>>(); 

            // SelectNodes returns null when nothing matches, so the fallback gives an empty list
            // instead of an exception.
            foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//table/tr") ?? Enumerable.Empty<HtmlNode>())
            {
                if (!titleYN && i == 0)
                {
                    i++;
                }
                else
                {
                    List<String> lstTd = new List<String>();

                    foreach (HtmlNode node2 in node.SelectNodes("./td") ?? Enumerable.Empty<HtmlNode>())
                    {
                        lstTd.Add(node2.InnerText);
                    }

                    TR.Add(lstTd);
                }
            }

            return TR;
        }
    }

}
