/*
 * Holds a flat, serializable summary of one job: site and account identity, start, end and elapsed
 * times as text, state text, percent and progress counters, priority, notification flags and the
 * duplicate-run flag. The constructor here sets nothing, so every member starts at its type
 * default.
 */
using System;

namespace CommonData
{
    [Serializable] 
    public partial class DWorkProcess
    {
        public int pk { get; set; }
        public string type { get; set; }
        public string site_name { get; set; }
        public string site_code { get; set; }
        public string site_id { get; set; }
        /// <summary>
        /// Dates are strings here, unlike the DateTime times in DProcess.
        /// </summary>
        public string sdate { get; set; }
        public string edate { get; set; }
        public string working_time { get; set; }
        public string state { get; set; }
        public string state_msg { get; set; }
        public string worker_id { get; set; }
        public string account_code { get; set; }
        public int percent { get; set; }
        public string jobid { get; set; }
        public string group_code { get; set; }
        public bool is_high_priority { get; set; }
        public string desc { get; set; }
        public int ProgressCurrent { get; set; }
        public int ProgressTotal { get; set; }
        public bool send_sms { get; set; }     //SMS 전송
        public bool send_email { get; set; }   //E-Mail 전송

        public bool isDuplicate { get; set; }

        public DWorkProcess(){
        }
    }
}
