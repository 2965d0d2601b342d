using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;

namespace CommonData
{
    /// <summary>
    /// Option details for one product. DataContractSerializer does not run these field
    /// initializers, so members absent from the payload come back as null or zero rather than these
    /// defaults.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DProdOptData
    {
        [DataMember]
        public int number=0;
        [DataMember]
        public decimal price = 0;
        [DataMember]
        public decimal stock = 0;
        [DataMember]
        public bool soldout = false;
        [DataMember]
        public decimal rid = 0;
        [DataMember]
        public decimal stock_real = 0;
        [DataMember]
        public decimal stock_safe = 0;
        [DataMember]
        public decimal stock_start = 0;
        [DataMember]
        public decimal stock_ready = 0;
        [DataMember]
        public decimal barcode = 0;
        [DataMember]
        public decimal weight = 0;
        [DataMember]
        public decimal stock_buy = 0;
        [DataMember]
        public decimal leaders_price = 0;

        [DataMember]
        public string type = "";
        [DataMember]
        public string code = "";
        [DataMember]
        public string opt1 = "";
        [DataMember]
        public string opt2 = "";
        [DataMember]
        public string opt3 = "";
        [DataMember]
        public string manager_code = "";
        [DataMember]
        public string misc1 = "";
        [DataMember]
        public string misc2 = "";
        [DataMember]
        public string misc3 = "";
        [DataMember]
        public string misc4 = "";
        [DataMember]
        public string barcode_user = "";
        [DataMember]
        public string sku_code = "";

    }

    /// <summary>
    /// Outcome of a listing job for one product on one site. Every constructor starts with
    /// isSavedToDB false.
    /// </summary>
    [Serializable, DataContract]
    public class DProdWorkingCompleteData
    {
        [DataMember]
        public DProdWorkingCompleteState state { get; set; }
        [DataMember]
        public string site_code { get; set; }
        [DataMember]
        public string site_id { get; set; }
        [DataMember]
        public string code { get; set; }
        [DataMember]
        public string sku_code { get; set; }
        [DataMember]
        public string single_yn { get; set; }
        [DataMember]
        public string groupkey { get; set; }
        [DataMember]
        public string slave_reg_code { get; set; }
        [DataMember]
        public string slave_reg_code_sub { get; set; }
        [DataMember]
        public string reg_type { get; set; }
        [DataMember]
        public int reg_sell_term { get; set; }
        [DataMember]
        public decimal reg_fee { get; set; }
        [DataMember]
        public int reg_premium { get; set; }
        [DataMember]
        public DateTime slave_wdate { get; set; }
        [DataMember]
        public DateTime slave_edate { get; set; }
        [DataMember]
        public string msg { get; set; }
        [DataMember]
        public string err_code { get; set; }
        [DataMember]
        public string setdata { get; set; }
        [DataMember]
        public string setName { get; set; }
        [DataMember]
        public string toState { get; set; }
        [DataMember]
        public bool isSavedToDB { get; set; }

        /// <summary>
        /// On 성공, the registration values are stored as given. Otherwise they are reset, and
        /// slave_reg_code_sub is empty in both cases.
        /// </summary>
        public DProdWorkingCompleteData(DProdWorkingCompleteState state, string site_code, string site_id, string code, string slave_reg_code, DateTime slave_wdate, DateTime slave_edate, string setdata, string setName, string msg, string reg_type, int reg_sell_term, decimal reg_fee, int reg_premium)
        {
            this.state = state;
            this.site_code = site_code;
            this.site_id = site_id;
            this.code = code;
            this.setdata = setdata;
            this.setName = setName;
            this.isSavedToDB = false;
            this.slave_reg_code_sub = "";
            this.toState = "";

            if (state == DProdWorkingCompleteState.성공)
            {
                this.msg = msg;
                this.slave_wdate = slave_wdate;
                this.slave_edate = slave_edate;
                this.slave_reg_code = slave_reg_code;
                this.reg_fee = reg_fee;
                this.reg_premium = reg_premium;
                this.reg_type = reg_type;
                this.reg_sell_term = reg_sell_term;
            }
            else
            {
                this.msg = msg;
                // On any non-success state, the passed slave_wdate and slave_edate are ignored.
                // The record gets the current time and DateTime.MinValue, and the registration
                // values are zeroed. slave_reg_code is kept in both branches.
                this.slave_wdate = DateTime.Now;
                this.slave_edate = DateTime.MinValue;
                this.slave_reg_code = slave_reg_code;
                this.reg_fee = 0;
                this.reg_premium = 0;
                this.reg_type = "";
                this.reg_sell_term = 0;
            }
        }
        public DProdWorkingCompleteData(DProdWorkingCompleteState state, string site_code, string site_id, string code, string slave_reg_code, DateTime slave_wdate, DateTime slave_edate, string setdata, string setName, Exception e, string reg_type, int reg_sell_term, decimal reg_fee, int reg_premium)
        {
            this.state = state;
            this.site_code = site_code;
            this.site_id = site_id;
            this.code = code;
            this.setdata = setdata;
            this.setName = setName;
            this.isSavedToDB = false;
            this.slave_reg_code_sub = "";
            this.toState = "";

            if (state == DProdWorkingCompleteState.성공)
            {
                // In this overload, even a successful result takes its message from the exception.
                this.msg = e.Message;
                this.slave_wdate = slave_wdate;
                this.slave_edate = slave_edate;
                this.slave_reg_code = slave_reg_code;
                this.reg_fee = reg_fee;
                this.reg_premium = reg_premium;
                this.reg_type = reg_type;
                this.reg_sell_term = reg_sell_term;
            }
            else
            {
                this.msg = e.Message;
                // err_code is set only here, from the inner exception's message. In every other
                // path it stays null. e must not be null, since e.Message is read in both
                // branches.
                this.err_code = e.InnerException != null ? e.InnerException.Message : null;
                this.slave_wdate = DateTime.Now;
                this.slave_edate = DateTime.MinValue;
                this.slave_reg_code = slave_reg_code;
                this.reg_fee = 0;
                this.reg_premium = 0;
                this.reg_type = "";
                this.reg_sell_term = 0;
            }
        }

        /// <summary>
        /// Unlike the overloads above, this one keeps slave_reg_code_sub in both branches.
        /// </summary>
        public DProdWorkingCompleteData(DProdWorkingCompleteState state, string site_code, string site_id, string code, string slave_reg_code, DateTime slave_wdate, DateTime slave_edate, string setdata, string setName, string msg, string reg_type, int reg_sell_term, decimal reg_fee, int reg_premium, string slave_reg_code_sub)
        {
            this.state = state;
            this.site_code = site_code;
            this.site_id = site_id;
            this.code = code;
            this.setdata = setdata;
            this.setName = setName;
            this.isSavedToDB = false;
            this.toState = "";

            if (state == DProdWorkingCompleteState.성공)
            {
                this.msg = msg;
                this.slave_wdate = slave_wdate;
                this.slave_edate = slave_edate;
                this.slave_reg_code = slave_reg_code;
                this.slave_reg_code_sub = slave_reg_code_sub;
                this.reg_fee = reg_fee;
                this.reg_premium = reg_premium;
                this.reg_type = reg_type;
                this.reg_sell_term = reg_sell_term;
            }
            else
            {
                this.msg = msg;
                this.slave_wdate = DateTime.Now;
                this.slave_edate = DateTime.MinValue;
                this.slave_reg_code = slave_reg_code;
                this.slave_reg_code_sub = slave_reg_code_sub;
                this.reg_fee = 0;
                this.reg_premium = 0;
                this.reg_type = "";
                this.reg_sell_term = 0;
            }
        }

        public DProdWorkingCompleteData(DProdWorkingCompleteState state, string site_code, string site_id, string code, string slave_reg_code, DateTime slave_wdate, DateTime slave_edate, string setdata, string setName, string msg, string reg_type, int reg_sell_term, decimal reg_fee, int reg_premium, string slave_reg_code_sub, string toState)
        {
            this.state = state;
            this.site_code = site_code;
            this.site_id = site_id;
            this.code = code;
            this.setdata = setdata;
            this.setName = setName;
            this.isSavedToDB = false;
            // This default is always overwritten below, because both branches copy toState as
            // given.
            this.toState = "";

            // The success branch runs when state is DProdWorkingCompleteState.성공 or when toState
            // exactly matches a ProdStateOnLine member name. The match is case-sensitive, so a
            // non-success result with a recognised toState still keeps the passed dates and
            // registration values.
            if (state == DProdWorkingCompleteState.성공
                || Enum.GetNames(typeof(ProdStateOnLine)).Contains(toState))
            {
                this.msg = msg;
                this.slave_wdate = slave_wdate;
                this.slave_edate = slave_edate;
                this.slave_reg_code = slave_reg_code;
                this.slave_reg_code_sub = slave_reg_code_sub;
                this.reg_fee = reg_fee;
                this.reg_premium = reg_premium;
                this.reg_type = reg_type;
                this.reg_sell_term = reg_sell_term;
                this.toState = toState;
            }
            else
            {
                this.msg = msg;
                this.slave_wdate = DateTime.Now;
                this.slave_edate = DateTime.MinValue;
                this.slave_reg_code = slave_reg_code;
                this.slave_reg_code_sub = slave_reg_code_sub;
                this.reg_fee = 0;
                this.reg_premium = 0;
                this.reg_type = "";
                this.reg_sell_term = 0;
                this.toState = toState;
            }
        }

        public DProdWorkingCompleteData(DataRow row)
        {
            // Rows loaded from the database start as 대기, so CancelAll can still cancel them.
            state = DProdWorkingCompleteState.대기;
            this.site_code = Convert.ToString(row["site_code"]);
            this.site_id = Convert.ToString(row["site_id"]);
            this.code = Convert.ToString(row["code"]);
            this.setdata = "";
            this.setName = "";
            this.msg = "";
            this.slave_wdate = DateTime.Now;
            this.slave_edate = DateTime.MinValue;
            // A database null arrives as DBNull.Value, not null, so it passes this check and
            // converts to an empty string. A missing column throws an exception instead.
            if (row["slave_reg_code"] != null)
            {
                this.slave_reg_code = Convert.ToString(row["slave_reg_code"]);
            }
            if (row["slave_reg_code_sub"] != null)
            {
                this.slave_reg_code_sub = Convert.ToString(row["slave_reg_code_sub"]);
            }
            this.reg_fee = 0;
            this.reg_premium = 0;
            this.reg_type = "";
            this.reg_sell_term = 0;
            this.isSavedToDB = false;
        }

        static public void CancelAll(List<DProdWorkingCompleteData> ret)
        {
            // ToList takes a snapshot first, and then the matching items have their state changed
            // in place. Only 대기 and 진행중 become 취소; items in any other state keep it. A null list
            // throws.
            ret.Where(o => o.state == DProdWorkingCompleteState.대기 
                || o.state == DProdWorkingCompleteState.진행중)
                .ToList().ForEach(o =>
                {
                    o.state = DProdWorkingCompleteState.취소;
                });
        }

        static public DProdWorkingCompleteData Update(List<DProdWorkingCompleteData> ret, string code, DProdWorkingCompleteState newState)
        {
            // Only the first item with this code is changed, so later duplicates keep their state.
            // The match is ordinal and case-sensitive, and an item whose code is null throws. When
            // nothing matches, the list is untouched and null is returned.
            int index = ret.FindIndex(o => o.code.Equals(code));

            if (index >= 0)
            {
                ret[index].state = newState;
                return ret[index];
            }

            return null;
        }
    }

    /// <summary>
    /// Outcome of a sync job for one product on one site. row holds the source values when built
    /// from a dictionary.
    /// </summary>
    [Serializable, DataContract]
    public class DProdSyncWorkingCompleteData
    {

        [DataMember]
        public DProdWorkingCompleteState state { get; set; }
        [DataMember]
        public Dictionary<string, string> row { get; set; }
        [DataMember]
        public string msg { get; set; }
        [DataMember]
        public string site_code { get; set; }
        [DataMember]
        public string site_id { get; set; }
        [DataMember]
        public string code { get; set; }
        [DataMember]
        public string slave_reg_code { get; set; }
        [DataMember]
        public string slave_reg_code_sub { get; set; }

        [DataMember]
        public string syncCode { get; set; }

        [DataMember]
        public bool isSavedToDB { get; set; }
        [DataMember]
        public string sku_code { get; set; }
        [DataMember]
        public string groupkey { get; set; }
        [DataMember]
        public string single_yn { get; set; }

        public DProdSyncWorkingCompleteData(DProdWorkingCompleteState state, Dictionary<string, string> row, string msg)
        {
            this.state = state;
            this.row = row;
            this.msg = msg;
            this.isSavedToDB = false;
            // These five keys are required, and the Dictionary indexer throws KeyNotFoundException
            // if any is absent. syncCode is optional and stays null when missing. The dictionary
            // is stored by reference.
            this.site_code = row["site_code"];
            this.site_id = row["site_id"];
            this.code = row["code"];
            this.slave_reg_code = row["slave_reg_code"];
            this.slave_reg_code_sub = row["slave_reg_code_sub"];
            if (row.ContainsKey("syncCode"))
            {
                this.syncCode = row["syncCode"];
            }
        }

        public DProdSyncWorkingCompleteData(DataRow row)
        {
            state = DProdWorkingCompleteState.대기;
            // Records built from a DataRow carry no row dictionary, so row is null for them.
            this.row = null;
            this.msg = "";
            this.isSavedToDB = false;
            this.site_code = Convert.ToString(row["site_code"]);
            this.site_id = Convert.ToString(row["site_id"]);
            this.code = Convert.ToString(row["code"]);
            if (row["slave_reg_code"] != null)
            {
                this.slave_reg_code = Convert.ToString(row["slave_reg_code"]);
            }
            if (row["slave_reg_code_sub"] != null)
            {
                this.slave_reg_code_sub = Convert.ToString(row["slave_reg_code_sub"]);
            }
            // A missing syncCode column throws, while DBNull converts to an empty string.
            if (row["syncCode"] != null)
            {
                this.syncCode = Convert.ToString(row["syncCode"]);
            }
        }

        static public void CancelAll(List<DProdSyncWorkingCompleteData> ret)
        {
            // Only 대기 and 진행중 become 취소, and finished items keep their state. The snapshot from
            // ToList is taken before any state changes.
            ret.Where(o => o.state == DProdWorkingCompleteState.대기 
                || o.state == DProdWorkingCompleteState.진행중)
                .ToList().ForEach(o =>
                {
                    o.state = DProdWorkingCompleteState.취소;
                });
        }

        static public DProdSyncWorkingCompleteData Update(List<DProdSyncWorkingCompleteData> ret, string code, DProdWorkingCompleteState newState)
        {
            // Only the first item with this code is changed, and later duplicates keep their
            // state. The match is ordinal and case-sensitive. null is returned when nothing
            // matches.
            int index = ret.FindIndex(o => o.code.Equals(code));

            if (index >= 0)
            {
                ret[index].state = newState;
                return ret[index];
            }

            return null;
        }
    }


}
