using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommonLib;
using System.Diagnostics;

namespace EMP
{
    /// <summary>
    /// Setup window that creates a database and its tables the first time an account connects.
    /// Showing the form starts the work: the Shown handler calls InitDO on the UI thread. InitDO
    /// picks one of three statement lists by database name, runs it, and closes the window only if
    /// every statement succeeded. m, DataBaseNm and DataTableNm must be set before the form is
    /// shown.
    /// </summary>
    public class DBInit : Form
    {
        /// <summary>
        /// Connection helper InitDO uses for DBExists, TableExists and Execute. If it is still null
        /// when the form is shown, the NullReferenceException lands in InitDO's catch, a message
        /// box appears, and the size check then throws.
        /// </summary>
        public BeatMysql m;
        /// <summary>
        /// Name of the database to create and fill. InitDO compares it with the client and log
        /// database names using ordinal, case-sensitive Equals to pick the statement list. A null
        /// value throws NullReferenceException before InitDO's try block, so it escapes without the
        /// message box.
        /// </summary>
        public String DataBaseNm { get; set; }
        /// <summary>
        /// Table whose absence makes InitDO run the scripts. If this table already exists, InitDO
        /// runs nothing and throws.
        /// </summary>
        public String DataTableNm { get; set; }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Statements for the user's own database (AppData.User.DB_Name): order, inquiry, template
        /// and barcode tables plus the default template rows. InitDO runs every entry and compares
        /// the number of successes with Count.
        /// </summary>
        public Dictionary<String, String> CLIENT_DB_INIT_SQL = new Dictionary<String, string>();
        /// <summary>
        /// Statements for any database whose name matches neither the client nor the log database
        /// name; this is InitDO's default list. Besides tables it holds three triggers. user_siteid
        /// and work also appear in other lists under the same key, which Add accepts because each
        /// dictionary has its own keys.
        /// </summary>
        public Dictionary<String, String> SERVER_PROD_DB_INIT_SQL = new Dictionary<String, string>();
        /// <summary>
        /// Statements for the log database (AppData.User.LOG_DB_Name): the work table and three
        /// per-item result tables.
        /// </summary>
        public Dictionary<String, String> SERVER_LOG_DB_INIT_SQL = new Dictionary<String, string>();

        /// <summary>
        /// Fills the three statement lists. Dictionary.Add throws ArgumentException on a repeated
        /// key, so a key may appear once per dictionary and this method can run only once per
        /// instance; the constructor is its only caller here. Each *_INSERT or trigger entry needs
        /// a table made by an earlier entry and is added after it, because InitDO runs the entries
        /// in enumeration order and stops at the first failure.
        /// </summary>
        public void DBSqlSet()
        {
            #region cell_note
            // One memo per grid cell: the unique key on grid, row and col rejects a second memo
            // for the same cell. Key size under utf8 is (10 + 200 + 50) × 3 = 780 bytes. Against
            // MyISAM's 1000-byte limit, the three columns together may reach 333 characters, so
            // row can grow to at most 273.
            CLIENT_DB_INIT_SQL.Add("cell_note",
            @"
 CREATE TABLE IF NOT EXISTS `cell_note` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `wdate` datetime default NULL COMMENT '최초저장일',
    `grid` varchar(10) default NULL COMMENT '그리드코드',
    `row` varchar(200) default NULL COMMENT 'DBPK1',
    `col` varchar(50) default NULL COMMENT 'DB컬럼',
    `content` text COMMENT '메모내용',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `grid_row_col` (`grid`,`row`,`col`)
 ) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='각종 그리드의 셀 메모 기능을 위한 저장 공간';
");
            #endregion

            #region config
            // One settings row per user id. id defaults to '' and is unique, so only one row can
            // hold an empty id.
            CLIENT_DB_INIT_SQL.Add("config",
            @"
 CREATE TABLE IF NOT EXISTS `config` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `id` varchar(40) NOT NULL default '' COMMENT 'AMP 사용자 ID',
    `last_update` datetime default '0000-00-00 00:00:00' COMMENT '최종수정일',
    `xml_data` text COMMENT '설정데이터',
    `shop_cate_xml` longtext COMMENT '내분류설정데이터',
    `opt_match_xml` text,
    `misc1` text,
    `misc2` text,
    `misc3` text,
    `misc4` text,
    `misc5` text,
    PRIMARY KEY  (`number`),
    UNIQUE KEY `id` (`id`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='환경 설정 테이블';
");
            #endregion

            #region cs
            // Inquiry table. The unique key on site_code, site_id, type, ocode and ocode2 stores
            // an inquiry once; rows that differ only in other columns collide. state and type sort
            // by list position, so adding a value mid-list changes their ORDER BY order. pname is
            // NOT NULL with no default, so under strict SQL mode an INSERT that omits it fails.
            CLIENT_DB_INIT_SQL.Add("cs",
            @"
CREATE TABLE IF NOT EXISTS `cs` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `wdate_ymd` int(10) unsigned NOT NULL default '0',
  `state` enum('신규','답변완료','전송완료','보류','확인완료') NOT NULL default '신규',
  `state_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `tid` varchar(20) NOT NULL default '',
  `type` enum('문의','상품평','긴급공지','긴급메세지','기타') NOT NULL default '문의',
  `ocode` varchar(60) NOT NULL default '',
  `ocode2` varchar(60) NOT NULL default '',
  `pcode` varchar(60) NOT NULL default '',
  `pcode2` varchar(60) NOT NULL default '',
  `qid` varchar(30) NOT NULL default '',
  `qname` varchar(30) NOT NULL default '',
  `qtel` varchar(30) NOT NULL default '',
  `qhtel` varchar(30) NOT NULL default '',
  `qemail` varchar(60) NOT NULL default '',
  `qsubject` varchar(100) NOT NULL default '',
  `qcontent` mediumtext NOT NULL,
  `qdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `aid` varchar(30) NOT NULL default '',
  `asubject` varchar(100) NOT NULL default '',
  `acontent` mediumtext NOT NULL,
  `acontent_html` enum('TEXT','HTML') NOT NULL default 'TEXT',
  `adate` datetime NOT NULL default '0000-00-00 00:00:00',
  `misc1` varchar(60) NOT NULL default '',
  `misc2` varchar(60) NOT NULL default '',
  `misc3` varchar(60) NOT NULL default '',
  `misc4` varchar(60) NOT NULL default '',
  `misc5` varchar(60) NOT NULL default '',
  `master_code` varchar(30) NOT NULL default '',
  `master_sdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `master_edate` datetime NOT NULL default '0000-00-00 00:00:00',
  `master_etc1` varchar(60) NOT NULL default '',
  `master_etc2` varchar(60) NOT NULL default '',
  `master_etc3` varchar(60) NOT NULL default '',
  `star` char(1) default '0',
  `black` char(1) default '0',
  `pname` varchar(250) NOT NULL COMMENT '문의한 상품명(긴급메세지용)',
  `orderCode` varchar(100) NOT NULL default '' COMMENT '주문번호',
  `nonAnswer` TINYINT( 1 ) NULL default 0 COMMENT '답변전송가능여부',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `site_code` (`site_code`,`site_id`,`type`,`ocode`,`ocode2`),
  KEY `wdate` (`wdate`,`wdate_ymd`),
  KEY `state` (`state`),
  KEY `site_id` (`site_id`),
  KEY `tid` (`tid`),
  KEY `type` (`type`),
  KEY `ocode` (`ocode`),
  KEY `pcode` (`pcode`),
  KEY `pcode2` (`pcode2`),
  KEY `qid` (`qid`),
  KEY `qname` (`qname`),
  KEY `aid` (`aid`),
  KEY `master_code` (`master_code`),
  KEY `master_sdate` (`master_sdate`,`master_edate`),
  KEY `state_date` (`state_date`),
  KEY `state_date_2` (`state_date`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='고객관리 테이블';
");
            #endregion

            #region cs_cmt
            // A TEXT column can be indexed only by prefix. msg(45) covers the first 45 characters,
            // so a search on text further in cannot use this key.
            CLIENT_DB_INIT_SQL.Add("cs_cmt",
            @"
 CREATE TABLE IF NOT EXISTS `cs_cmt` (
  `number` int(10) unsigned NOT NULL auto_increment COMMENT 'DB번호',
  `wdate` datetime NOT NULL,
  `wdate_ymd` int(11) unsigned NOT NULL,
  `type` enum('SYSTEM','USER') NOT NULL,
  `pnumber` int(11) unsigned NOT NULL,
  `wid` varchar(20) NOT NULL,
  `msg` mediumtext NOT NULL,
  PRIMARY KEY  (`number`),
  KEY `pnumber` (`pnumber`),
  KEY `msg` (`msg`(45)),
  KEY `type` (`type`),
  KEY `wdate` (`wdate`,`wdate_ymd`,`wid`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='고객관리 로그 테이블';
");
            #endregion

            #region excel_form
            // Export template table. deliv_word_before sits after the other deliv_word_* columns;
            // the INSERT below names its columns, so table position does not affect it.
            CLIENT_DB_INIT_SQL.Add("excel_form",
            @"
 CREATE TABLE IF NOT EXISTS `excel_form` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime default NULL,
    `subject` varchar(70) default '(제목없음)',
    `format` varchar(10) default 'xls',
    `deliv_word_free` varchar(50) default NULL,
    `deliv_word_after` varchar(50) default NULL,    
    `deliv_free_over_check` enum('Y','N') default 'N',
    `deliv_free_over_price` varchar(20) default '0',
    `group_deliv_key` varchar(100) default NULL,
    `group_deliv_opt1` varchar(100) default NULL,
    `group_deliv_opt2` enum('multi','row-one','row-one-cell') default 'multi',
    `group_deliv_opt3` enum('sum','max','min') default 'sum' COMMENT '총배송비출력방식',
    `sheet_name` varchar(50) default NULL,
    `xml` longtext,
    `is_default` enum('Y','N') default 'N',
	`paper_name` VARCHAR(100) NULL DEFAULT '[기본] 주문서 양식' COMMENT '양식',
    `use_password` TINYINT(1) NULL DEFAULT 0,
    `password_str` varchar(30) DEFAULT '',
    `deliv_word_before` varchar(50) DEFAULT NULL,
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`subject`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='엑셀양식테이블';
");
            #endregion

            #region excel_form_INSERT
            // Two default export templates. INSERT IGNORE skips a row whose number already exists,
            // so rerunning leaves edited templates as they are. IGNORE also downgrades data errors
            // to warnings, so an invalid enum value here would be stored as '' instead of failing
            // the step. The explicit numbers 1 and 2 move the auto_increment counter to 3. Values
            // follow the column list, not the table's column order: row 2 puts 무료배송, 착불 and 선결제
            // into deliv_word_free, deliv_word_after and deliv_word_before. In a C# verbatim
            // string, \r\n stays as backslash text; MySQL's string parser turns it into CR LF
            // unless NO_BACKSLASH_ESCAPES is set. Only row 1 has is_default 'Y'.
            CLIENT_DB_INIT_SQL.Add("excel_form_INSERT",
            @"
 INSERT IGNORE INTO `excel_form` (`number`, `wdate`, `subject`, `format`, `deliv_word_free`, `deliv_word_after`, `deliv_word_before`, `deliv_free_over_check`, `deliv_free_over_price`, `group_deliv_key`, `group_deliv_opt1`, `group_deliv_opt2`, `group_deliv_opt3`, `sheet_name`, `xml`, `is_default`) VALUES
    ('1','2010-01-11 18:51:25','base','xls',NULL,NULL,NULL,'N','0',NULL,NULL,'multi','sum',NULL,'<DocumentElement>\r\n  <excel_form>\r\n    <field>number</field>\r\n    <value>주문고유번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>site_name</field>\r\n    <value>판매사이트명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>site_code</field>\r\n    <value>판매사이트코드</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>site_id</field>\r\n    <value>판매자ID</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wid</field>\r\n    <value>주문수집자ID</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wdate</field>\r\n    <value>수집일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>odate</field>\r\n    <value>주문일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>cdate</field>\r\n    <value>결제일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>state_date</field>\r\n    <value>상태변경일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>deli_date</field>\r\n    <value>송장전송일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>state</field>\r\n    <value>상태</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>ocode</field>\r\n    <value>판매사이트 주문번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>pcode</field>\r\n    <value>판매사이트 상품코드</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>pname</field>\r\n    <value>상품명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>pname2</field>\r\n    <value>상품명-홍보문구</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt</field>\r\n    <value>주문선택사항</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt_price</field>\r\n    <value>주문선택사항금액</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n    </excel_form>\r\n    <excel_form>\r\n    <field>popt_plus</field>\r\n    <value>추가구매옵션</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt_plus_price</field>\r\n    <value>추가구매옵션금액</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wprice1</field>\r\n    <value>원가</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wprice2</field>\r\n    <value>공급가</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>price</field>\r\n    <value>판매가</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_price</field>\r\n    <value>총판매가(묶음후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>count</field>\r\n    <value>주문수량</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_count</field>\r\n    <value>총주문수량(묶음후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>deliv_method</field>\r\n    <value>배송방법(원본)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_deliv_method</field>\r\n    <value>배송방법(묶음/조건적용후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_deliv_method_reason</field>\r\n    <value>배송방법 자동적용 사유</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>deliv_price</field>\r\n    <value>배송비금액</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_deliv_price</field>\r\n    <value>총배송비금액(묶음후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>oaid</field>\r\n    <value>구매자ID</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>oname</field>\r\n    <value>구매자명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>otel</field>\r\n    <value>구매자전화번호</value>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>ohtel</field>\r\n    <value>구매자휴대폰번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gname</field>\r\n    <value>수령자명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gtel</field>\r\n    <value>수령자전화번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>ghtel</field>\r\n    <value>수령자휴대폰번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gzip</field>\r\n    <value>배송지우편번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gaddress</field>\r\n    <value>배송지주소</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>msg</field>\r\n    <value>배송메세지</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sender</field>\r\n    <value>배송사명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sendno</field>\r\n    <value>송장번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>master_code</field>\r\n    <value>마스터상품코드</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>notice_msg</field>\r\n    <value>주의메세지</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n</DocumentElement>','Y'),
    ('2','2010-01-20 19:03:02','기본양식','xls','무료배송','착불','선결제','N','','gname,gzip,gaddress','site_code,site_id','multi','sum','','<DocumentElement>\r\n  <excel_form>\r\n    <field>number</field>\r\n    <value>주문고유번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>site_name</field>\r\n    <value>판매사이트명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>site_code</field>\r\n    <value>판매사이트코드</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>site_id</field>\r\n    <value>판매자ID</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wid</field>\r\n    <value>주문수집자ID</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wdate</field>\r\n    <value>수집일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>odate</field>\r\n    <value>주문일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>cdate</field>\r\n    <value>결제일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>state_date</field>\r\n    <value>상태변경일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>deli_date</field>\r\n    <value>송장전송일</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>state</field>\r\n    <value>상태</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>ocode</field>\r\n    <value>판매사이트 주문번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>pcode</field>\r\n    <value>판매사이트 상품코드</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>pname</field>\r\n    <value>상품명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>pname2</field>\r\n    <value>상품명-홍보문구</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt</field>\r\n    <value>주문선택사항</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt_price</field>\r\n    <value>주문선택사항금액</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt_plus</field>\r\n    <value>추가구매옵션</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>popt_plus_price</field>\r\n    <value>추가구매옵션금액</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wprice1</field>\r\n    <value>원가</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>wprice2</field>\r\n    <value>공급가</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>price</field>\r\n    <value>판매가</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_price</field>\r\n    <value>총판매가(묶음후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>count</field>\r\n    <value>주문수량</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_count</field>\r\n    <value>총주문수량(묶음후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>deliv_method</field>\r\n    <value>배송방법(원본)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_deliv_method</field>\r\n    <value>배송방법(묶음/조건적용후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_deliv_method_reason</field>\r\n    <value>배송방법 자동적용 사유</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>deliv_price</field>\r\n    <value>배송비금액</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sum_deliv_price</field>\r\n    <value>총배송비금액(묶음후)</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>oaid</field>\r\n    <value>구매자ID</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>oname</field>\r\n    <value>구매자명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>otel</field>\r\n    <value>구매자전화번호</value>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>ohtel</field>\r\n    <value>구매자휴대폰번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gname</field>\r\n    <value>수령자명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gtel</field>\r\n    <value>수령자전화번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>ghtel</field>\r\n    <value>수령자휴대폰번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gzip</field>\r\n    <value>배송지우편번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>gaddress</field>\r\n    <value>배송지주소</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>msg</field>\r\n    <value>배송메세지</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sender</field>\r\n    <value>배송사명</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>sendno</field>\r\n    <value>송장번호</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>master_code</field>\r\n    <value>마스터상품코드</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n  <excel_form>\r\n    <field>notice_msg</field>\r\n    <value>주의메세지</value>\r\n    <rvalue />\r\n    <fixed>True</fixed>\r\n  </excel_form>\r\n</DocumentElement>','N');
 ");
            #endregion

            #region excel_upload_form
            // Upload parser templates: a start row and up to three cell_type and cell_text pairs.
            CLIENT_DB_INIT_SQL.Add("excel_upload_form",
            @"
 CREATE TABLE IF NOT EXISTS `excel_upload_form` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime default NULL,
    `subject` varchar(70) default '(제목없음)',
    `start_row_number` int(10) default '0',
    `sheet_name` varchar(50) default NULL,
    `cell_type1` enum('title','cell_number','string') default 'string',
    `cell_text1` varchar(50) default NULL,
    `cell_type2` enum('title','cell_number','string') default 'string',
    `cell_text2` varchar(50) default NULL,
    `cell_type3` enum('title','cell_number','string') default 'string',
    `cell_text3` varchar(50) default NULL,
    `is_default` enum('Y','N') default 'N',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`subject`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='송장EXCEL해석기테이블';
");
            #endregion

            #region excel_upload_form_INSERT
            // Two templates, each starting at row 2 with three title cells. Both have is_default
            // 'N', so no upload template is marked default here. INSERT IGNORE keeps rows 1 and 2
            // if they already exist.
            CLIENT_DB_INIT_SQL.Add("excel_upload_form_INSERT",
            @"
 INSERT IGNORE INTO `excel_upload_form` (`number`, `wdate`, `subject`, `start_row_number`, `sheet_name`, `cell_type1`, `cell_text1`, `cell_type2`, `cell_text2`, `cell_type3`, `cell_text3`, `is_default`) VALUES
    ('1','2010-01-19 17:21:03','AMP 기본양식',2,'','title','주문고유번호','title','배송사명','title','송장번호','N'),
    ('2','2010-02-01 17:36:32','OMP 기본양식',2,'','title','*DB번호','title','*배송사명','title','*송장번호','N');
 ");
            #endregion

            #region order_cate
            // Category tree in which parent holds the parent row's number. The unique key on cname
            // and parent allows the same name under different parents but not twice under one.
            CLIENT_DB_INIT_SQL.Add("order_cate",
            @"
 CREATE TABLE IF NOT EXISTS `order_cate` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `cname` varchar(30) NOT NULL default '' COMMENT '카테고리명',
    `rid` smallint(6) NOT NULL default '0' COMMENT '정렬번호(사용안함)',
    `parent` int(11) NOT NULL,
    PRIMARY KEY  (`number`),
    UNIQUE KEY `cname` (`cname`,`parent`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='내 분류 카테고리';
");
            #endregion

            #region order_cmt
            // Order memo table. AUTO_INCREMENT=10000000 makes the first memo number 10000000,
            // eight digits. The key named pcode indexes pnumber.
            CLIENT_DB_INIT_SQL.Add("order_cmt",
            @"
 CREATE TABLE IF NOT EXISTS `order_cmt` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
    `wdate_ymd` int(11) NOT NULL default '0',
    `type` enum('SYSTEM','USER') NOT NULL default 'SYSTEM',
    `pnumber` int(11) NOT NULL default '0',
    `wid` varchar(20) NOT NULL default '',
    `msg` mediumtext NOT NULL,
    `msg_ok` char(1) NOT NULL default '0',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`wdate_ymd`,`wid`),
    KEY `pcode` (`pnumber`),
    KEY `type` (`type`),
    KEY `msg` (`msg`(45))
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 AUTO_INCREMENT=10000000 COMMENT='주문 메모 테이블';
");
            #endregion

            #region order_master
            // Order table. AUTO_INCREMENT=1000000 makes the first generated number 1000000, so
            // generated numbers have at least seven digits. uniq is unique and defaults to '', so
            // once one row is stored without a hash, any later row without one collides. char(40)
            // matches a SHA-1 digest written in hex: 160 bits / 4 bits per digit = 40. state_old
            // lists every state value plus 변경없음 as its default, so any state value fits in it; a
            // value added to state has to be added here too. Both enums sort by list position, not
            // alphabetically. The pname(333) prefix key is 333 × 3 = 999 bytes under utf8, one
            // byte inside MyISAM's 1000-byte key limit. gprivate_no is VARBINARY, so its bytes go
            // through no character-set conversion. count is smallint, at most 32767 per row.
            CLIENT_DB_INIT_SQL.Add("order_master",
            @"
 CREATE TABLE IF NOT EXISTS `order_master` (
  `number` bigint(10) unsigned NOT NULL auto_increment,
  `wid` varchar(20) NOT NULL default '',
  `site_code` varchar(60) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `tid` varchar(20) NOT NULL COMMENT '거래처',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `odate` datetime NOT NULL default '0000-00-00 00:00:00',
  `cdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `ddate` datetime NOT NULL default '0000-00-00 00:00:00',
  `state_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `deli_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `remit_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `state` enum('신규주문','송장출력','송장입력','출고','배송중','수취확인','정산완료','주문확인','보류','취소','취소마감','반품요청','교환요청','반품마감','교환마감') NOT NULL default '신규주문',
  `state_old` enum('변경없음','신규주문','송장출력','송장입력','출고','배송중','수취확인','정산완료','주문확인','보류','취소','취소마감','반품요청','교환요청','반품마감','교환마감') NOT NULL default '변경없음',
  `state_msg` mediumtext NULL,
  `ocode` varchar(230) NOT NULL,
  `pay_method` enum('현금','카드','이머니','알수없음') NOT NULL default '알수없음',
  `pcode` varchar(60) NOT NULL default '',
  `pcode2` varchar(60) NOT NULL default '',
  `pname` varchar(400) NOT NULL,
  `pname2` varchar(400) NOT NULL,
  `src_pname` varchar(400) NOT NULL,
  `popt` text NOT NULL,
  `src_popt` text NOT NULL,
  `wprice1` bigint(20) NOT NULL default '0',
  `wprice2` bigint(20) NOT NULL default '0',
  `price` bigint(20) NOT NULL default '0',
  `price1` bigint(20) NOT NULL default '0',
  `count` smallint(6) NOT NULL default '0',
  `deliv_method` varchar(10) NOT NULL default '',
  `deliv_price` bigint(10) NOT NULL default '0',
  `oaid` varchar(50) NOT NULL default '',
  `oname` varchar(50) NOT NULL default '',
  `otel` varchar(30) NOT NULL default '',
  `ohtel` varchar(30) NOT NULL default '',
  `oemail` varchar(60) NOT NULL default '',
  `gname` varchar(50) NOT NULL default '',
  `gtel` varchar(30) NOT NULL default '',
  `ghtel` varchar(30) NOT NULL default '',
  `gzip` varchar(10) NOT NULL default '',
  `gaddress` varchar(250) NOT NULL default '',
  `msg` varchar(600) NOT NULL default '',
  `src_msg` varchar(600) NOT NULL default '',
  `msg2` mediumtext NULL,
  `msg3` mediumtext NULL,
  `fee` varchar(20) NOT NULL default '',
  `tax_doc` varchar(20) NOT NULL default '',
  `sender` varchar(30) NOT NULL default '',
  `sendno` varchar(30) NOT NULL default '',
  `master_code` varchar(40) NOT NULL default '',
  `master_sdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `master_edate` datetime NOT NULL default '0000-00-00 00:00:00',
  `master_stock_check` enum('N','Y') NOT NULL default 'N',
  `master_etc1` varchar(60) NOT NULL default '',
  `master_etc2` varchar(60) NOT NULL default '',
  `master_etc3` varchar(60) NOT NULL default '',
  `cancel_flag` enum('없음','취소','교환','반품','') NOT NULL default '없음',
  `popt_plus` text NULL,
  `src_popt_plus` text NULL,
  `popt_plus_price` int(11) NOT NULL default '0',
  `notice_msg` varchar(200) NOT NULL default '',
  `misc1` varchar(200) NOT NULL default '',
  `misc2` varchar(60) NOT NULL default '',
  `misc3` varchar(60) NOT NULL default '',
  `misc4` varchar(60) NOT NULL default '',
  `misc5` varchar(60) NOT NULL default '',
  `misc6` varchar(60) NOT NULL default '',
  `misc7` varchar(60) NOT NULL default '',
  `misc8` varchar(60) NOT NULL default '',
  `misc9` varchar(60) NOT NULL default '',
  `misc10` varchar(60) NOT NULL default '',
  `groupkey` bigint(20) default '0',
  `star` char(1) default '0',
  `white` char(1) default '0' COMMENT '화이트리스트',
  `black` char(1) default '0',
  `airpost` char(1) default '0',
  `outskirts` char(1) default '0',
  `msg3_ok` char(1) default '0',
  `match_popt` varchar(250) NOT NULL default '' COMMENT '매칭할 옵션내용',
  `match_popt_plus` varchar(250) NOT NULL default '' COMMENT '매칭할 추가구매옵션내용',
  `match_popt_ok` char(1) NOT NULL default '0' COMMENT '옵션매칭성공여부',
  `pcode3` varchar(60) NOT NULL default '' COMMENT '상품코드(원주문상품코드)',
  `misc11` varchar(60) NOT NULL default '',
  `misc12` varchar(60) NOT NULL default '',
  `misc13` varchar(60) NOT NULL default '',
  `misc14` varchar(200) NOT NULL default '',
  `misc15` varchar(60) NOT NULL default '',
  `customer` varchar(40) NOT NULL default '' COMMENT '거래처ID',
  `popt_price` int(11) NOT NULL default '0' COMMENT '옵션금액',
  `privacy` tinyint(2) NOT NULL default '0' COMMENT '개인정보보호 암호화여부',
  `uniq` char(40) NOT NULL default '' COMMENT '주문중복방지해쉬값(SHA1-해쉬대상필드는 쇼핑몰별로 다름)',
  `msg_card` mediumtext NULL,
  `misc16` varchar(60) NOT NULL default '',
  `misc17` varchar(60) NOT NULL default '',
  `misc18` varchar(60) NOT NULL default '',
  `misc19` varchar(60) NOT NULL default '',
  `misc20` varchar(60) NOT NULL default '',
  `srcno` int(10) NOT NULL default '0' COMMENT '복사된주문의원본주문번호',
  `gprivate_no` VARBINARY(50) NULL DEFAULT NULL COMMENT '주민등록번호(암호화)',
  `gname_eng` varchar(50) NOT NULL default '' COMMENT '영문이름',
  `bonus` varchar(100) NOT NULL default '' COMMENT '사은품',
  `na_combined_shipping` CHAR(1) NULL DEFAULT '0' COMMENT '묶음배송불가',
  `note` varchar(100) NOT NULL default '' COMMENT '한줄메모',
  `uniqKey` TINYINT(1) NOT NULL DEFAULT '0' COMMENT '주문중복기준버전',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `uniq` (`uniq`),
  KEY `tid` (`tid`),
  KEY `site_id` (`site_id`),
  KEY `wdate` (`wdate`),
  KEY `state_date` (`state_date`),
  KEY `state` (`state`),
  KEY `ocode` (`ocode`),
  KEY `pcode` (`pcode`),
  KEY `pcode2` (`pcode2`),
  KEY `pname` (`pname`(333)),
  KEY `deliv_method` (`deliv_method`),
  KEY `oaid` (`oaid`),
  KEY `sender` (`sender`),
  KEY `sendno` (`sendno`),
  KEY `master_code` (`master_code`),
  KEY `master_sdate` (`master_sdate`,`master_edate`),
  KEY `master_stock_check` (`master_stock_check`),
  KEY `state_old` (`state_old`),
  KEY `groupkey` (`groupkey`),
  KEY `outskirts` (`outskirts`),
  KEY `msg3_ok` (`msg3_ok`),
  KEY `airpost` (`airpost`),
  KEY `privacy` (`privacy`),
  KEY `remit_date` (`remit_date`),
  KEY `site_code_uniqKey` (`site_code`, `uniqKey`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1000000 COMMENT='주문 테이블';
");
            #endregion

            #region order_payback
            // Settlement table. uniq is unique, so a row with a repeated hash is rejected. misc1
            // to misc20 are NOT NULL without defaults: in strict SQL mode every INSERT must give
            // them values, otherwise MySQL stores ''. The pname(255) prefix key is 765 bytes.
            CLIENT_DB_INIT_SQL.Add("order_payback",
            @"
CREATE TABLE IF NOT EXISTS `order_payback` (
 `number` INT(11) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'PK',
 `wid` VARCHAR(20) NOT NULL COMMENT '작업자',
 `site_code` VARCHAR(60) NOT NULL COMMENT '사이트코드',
 `site_id` VARCHAR(40) NOT NULL COMMENT '사이트ID',
 `wdate` DATETIME NOT NULL COMMENT '등록일',
 `remit_date` DATETIME NOT NULL,
 `deli_date` DATETIME NOT NULL,
 `ocode` VARCHAR(230) NOT NULL COMMENT '주문번호',
 `pcode` VARCHAR(60) NOT NULL COMMENT '상품코드',
 `pname` VARCHAR(400) NOT NULL COMMENT '상품명',
 `popt` TEXT NOT NULL COMMENT '옵션',
 `count` SMALLINT(6) NOT NULL DEFAULT '0',
 `oname` VARCHAR(50) NOT NULL COMMENT '주문자명',
 `price` BIGINT(20) NOT NULL DEFAULT '0',
 `deliv_price` BIGINT(10) NOT NULL DEFAULT '0',
 `add_price1` BIGINT(10) NOT NULL DEFAULT '0',
 `add_price2` BIGINT(10) NOT NULL DEFAULT '0',
 `sale_price` BIGINT(10) NOT NULL DEFAULT '0',
 `tax_price` BIGINT(10) NOT NULL DEFAULT '0',
 `wprice` BIGINT(20) NOT NULL DEFAULT '0',
 `misc1` VARCHAR(200) NOT NULL,
 `misc2` VARCHAR(60) NOT NULL,
 `misc3` VARCHAR(60) NOT NULL,
 `misc4` VARCHAR(60) NOT NULL,
 `misc5` VARCHAR(60) NOT NULL,
 `misc6` VARCHAR(60) NOT NULL,
 `misc7` VARCHAR(60) NOT NULL,
 `misc8` VARCHAR(60) NOT NULL,
 `misc9` VARCHAR(60) NOT NULL,
 `misc10` VARCHAR(60) NOT NULL,
 `misc11` VARCHAR(60) NOT NULL,
 `misc12` VARCHAR(60) NOT NULL,
 `misc13` VARCHAR(60) NOT NULL,
 `misc14` VARCHAR(200) NOT NULL,
 `misc15` VARCHAR(60) NOT NULL,
 `misc16` VARCHAR(60) NOT NULL,
 `misc17` VARCHAR(60) NOT NULL,
 `misc18` VARCHAR(60) NOT NULL,
 `misc19` VARCHAR(60) NOT NULL,
 `misc20` VARCHAR(60) NOT NULL,
 `uniq` CHAR(40) NOT NULL COMMENT '주문중복방지해쉬값',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `uniq` (`uniq`),
  KEY `site_id` (`site_id`),
  KEY `wdate` (`wdate`),
  KEY `ocode` (`ocode`),
  KEY `pname` (`pname`(255)),
  KEY `site_code` (`site_code`),
  KEY `pcode` (`pcode`),
  KEY `pay_date` (`remit_date`),
  KEY `deli_date` (`deli_date`),
  KEY `oname` (`oname`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='정산 테이블';
");
            #endregion

            #region order_replace
            // Each type, method and scope value starts with a number and a dot. Enum sorting still
            // follows list position, not the text.
            CLIENT_DB_INIT_SQL.Add("order_replace",
            @"
 CREATE TABLE IF NOT EXISTS `order_replace` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
    `wdate_ymd` int(11) NOT NULL default '0',
    `wid` varchar(30) NOT NULL default '',
    `type` enum('1.상품명','2.옵션','3.배송메세지','4.추가구매옵션') NOT NULL default '1.상품명',
    `method` enum('1.단어치환','2.전체치환') default '1.단어치환',
    `src_word` varchar(200) NOT NULL default '',
    `dec_word` varchar(200) NOT NULL default '',
    `regist` tinyint(4) NOT NULL default '0',
	`scope` ENUM('1.부분일치','2.완전일치') NULL DEFAULT '1.부분일치',
    PRIMARY KEY  (`number`),
    KEY `regist` (`regist`),
    KEY `wdate_ymd` (`wdate_ymd`),
    KEY `wdate` (`wdate`),
    KEY `wid` (`wid`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='주문 상품명 치환 매니저 테이블';
");
            #endregion

            #region print_deliv_form
            // Invoice print templates with courier account and sender fields. No default row is
            // inserted for this table.
            CLIENT_DB_INIT_SQL.Add("print_deliv_form",
            @"
 CREATE TABLE IF NOT EXISTS `print_deliv_form` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime default NULL,
    `subject` varchar(70) default '(제목없음)',
    `paper_name` varchar(100) default 'A4 대한통운 표준1',
    `printer_name` varchar(100) default '기본프린터',
    `deliv_word_free` varchar(50) default NULL,
    `deliv_word_after` varchar(50) default NULL,
    `deliv_free_over_check` enum('Y','N') default 'N',
    `deliv_free_over_price` varchar(20) default '0',
    `group_deliv_key` varchar(100) default NULL,
    `group_deliv_opt1` varchar(100) default NULL,
    `group_deliv_opt2` enum('multi','row-one','row-one-cell') default 'multi',
    `group_deliv_opt3` enum('sum', 'max', 'min') default 'sum' COMMENT '총배송비출력방식',
    `system_type` enum('DoorToDoor시스템','중소형시스템') default 'DoorToDoor시스템',
    `id` varchar(50) default NULL,
    `pw` varchar(50) default NULL,
    `order_type` enum('일반','반품') default '일반',
    `price_text` varchar(20) default NULL,
    `box_text` varchar(10) default NULL,
    `sender_box_type` ENUM('특대','대','중','소','극소') NULL DEFAULT '중',
    `jeju_type` enum('착불','선불','원주문대로') default '원주문대로',
	`dosu_type` ENUM('Y','N') NULL DEFAULT 'N',
    `sender_name` varchar(50) default NULL,
    `sender_tel` varchar(30) default NULL,
    `sender_zip` varchar(10) default NULL,
    `sender_address` varchar(200) default NULL,
    `sender_address2` varchar(200) default NULL,
    `sender_code` varchar(20) default NULL,
    `is_default` enum('Y','N') default 'N',
	`sender_printName` VARCHAR(30) NULL DEFAULT NULL,
    `cal_dv_cd` enum('01','02') DEFAULT '01',
    `cal_dv_cd_price` VARCHAR(20) DEFAULT '0',
    `cod_yn` enum('Y','N') DEFAULT NULL,
    `direct_replace` text,
	`opt_group_print` TINYINT(1) NULL DEFAULT '0',
	`opt_group_print_type` VARCHAR(20) NULL DEFAULT 'NONE',
	`opt_order_print` TINYINT(1) NULL DEFAULT '0',
	`opt_order_print_type` VARCHAR(20) NULL DEFAULT 'NONE',
	`opt_split_print` TINYINT(1) NULL DEFAULT '0',
	`opt_split_print_cnt_perpage` INT(10) NULL DEFAULT '0',
	`opt_masking_print` TINYINT(1) NULL DEFAULT '0',
	`opt_masking_print_type` VARCHAR(20) NULL DEFAULT 'NONE',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`subject`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='송장양식테이블';
");
            #endregion

            #region print_form
            // Statement print templates. The delivery-grouping columns match those of excel_form
            // and print_deliv_form.
            CLIENT_DB_INIT_SQL.Add("print_form",
                @"
 CREATE TABLE IF NOT EXISTS `print_form` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime default NULL,
    `subject` varchar(70) default '(제목없음)',
    `printer_name` varchar(100) default '기본프린터',
    `deliv_word_free` varchar(50) default NULL,
    `deliv_word_after` varchar(50) default NULL,
    `deliv_free_over_check` enum('Y','N') default 'N',
    `deliv_free_over_price` varchar(20) default '0',
    `group_deliv_key` varchar(100) default NULL,
    `group_deliv_opt1` varchar(100) default NULL,
    `group_deliv_opt2` enum('multi','row-one','row-one-cell') default 'multi',
    `group_deliv_opt3` enum('sum', 'max', 'min') default 'sum' COMMENT '총배송비출력방식',
    `print_page_number` enum('Y','N') default 'Y',
    `print_page_date` enum('Y','N') default 'Y',
    `print_site_info` enum('Y','N') default 'Y',
    `print_site_ocode` enum('Y','N') default 'Y',
    `print_title` varchar(100) default '온라인 구매 거래 명세서',
    `print_title_align` enum('left','center','right') default 'center',
    `print_bottom` text,
    `print_bottom_align` enum('left','center','right') default 'right',
    `is_default` enum('Y','N') default 'N',
    `paper_name` varchar(100) default '[기본] 주문서 양식' COMMENT '양식',
	`opt_group_print` TINYINT(1) NULL DEFAULT '0',
	`opt_group_print_type` VARCHAR(20) NULL DEFAULT 'NONE',
	`opt_order_print` TINYINT(1) NULL DEFAULT '0',
	`opt_order_print_type` VARCHAR(20) NULL DEFAULT 'NONE',
	`opt_split_print` TINYINT(1) NULL DEFAULT '0',
	`opt_split_print_cnt_perpage` INT(10) NULL DEFAULT '0',
	`opt_masking_print` TINYINT(1) NULL DEFAULT '0',
	`opt_masking_print_type` VARCHAR(20) NULL DEFAULT 'NONE',
	`opt_save_paper` TINYINT(1) NULL DEFAULT '0',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`subject`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='인쇄양식테이블';
");
            #endregion

            #region print_form_INSERT
            // Default statement template, number 1, with is_default 'Y'. print_bottom carries \r\n
            // as backslash text in C#, which MySQL turns into a line break. deliv_free_over_price
            // gets '' rather than the column default '0'. INSERT IGNORE keeps an existing row 1.
            CLIENT_DB_INIT_SQL.Add("print_form_INSERT",
            @"
 INSERT IGNORE INTO `print_form` (`number`, `wdate`, `subject`, `printer_name`, `deliv_word_free`, `deliv_word_after`, `deliv_free_over_check`, `deliv_free_over_price`, `group_deliv_key`, `group_deliv_opt1`, `group_deliv_opt2`, `group_deliv_opt3`, `print_page_number`, `print_page_date`, `print_site_info`, `print_site_ocode`, `print_title`, `print_title_align`, `print_bottom`, `print_bottom_align`, `is_default`) VALUES
    ('1','2010-01-19 17:19:21','기본양식','인쇄시묻기','판매자부담','고객님부담','N','','gname,gzip,gaddress','site_code,site_id','multi','sum','Y','Y','Y','Y','온라인 구매 거래 명세서','center','고객님. 대단히 감사합니다.\r\n행복한 나날 되십시오.','right','Y');
 ");
            #endregion

            #region print_form_barcode
            // Barcode print templates. The columns match print_form up to group_deliv_opt2,
            // without group_deliv_opt3 and the opt_* columns.
            CLIENT_DB_INIT_SQL.Add("print_form_barcode",
            @"
 CREATE TABLE IF NOT EXISTS `print_form_barcode` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime default NULL,
    `subject` varchar(70) default '(제목없음)',
    `printer_name` varchar(100) default '기본프린터',
    `deliv_word_free` varchar(50) default NULL,
    `deliv_word_after` varchar(50) default NULL,
    `deliv_free_over_check` enum('Y','N') default 'N',
    `deliv_free_over_price` varchar(20) default '0',
    `group_deliv_key` varchar(100) default NULL,
    `group_deliv_opt1` varchar(100) default NULL,
    `group_deliv_opt2` enum('multi','row-one','row-one-cell') default 'multi',
    `print_page_number` enum('Y','N') default 'Y',
    `print_page_date` enum('Y','N') default 'Y',
    `print_site_info` enum('Y','N') default 'Y',
    `print_site_ocode` enum('Y','N') default 'Y',
    `print_title` varchar(100) default '온라인 구매 거래 명세서',
    `print_title_align` enum('left','center','right') default 'center',
    `print_bottom` text,
    `print_bottom_align` enum('left','center','right') default 'right',
    `is_default` enum('Y','N') default 'N',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`subject`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='바코드양식테이블';
");
            #endregion

            #region print_packing_form
            // Packing list templates: only a subject, a printer name and the default flag.
            CLIENT_DB_INIT_SQL.Add("print_packing_form",
            @"
 CREATE TABLE IF NOT EXISTS `print_packing_form` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime default NULL,
    `subject` varchar(70) default '(제목없음)',
    `printer_name` varchar(100) default '기본프린터',
    `is_default` enum('Y','N') default 'N',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`subject`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='포장리스트양식테이블';
");
            #endregion

            #region print_packing_form_INSERT
            // Default packing list template, number 1, with is_default 'Y'; INSERT IGNORE keeps an
            // existing row 1.
            CLIENT_DB_INIT_SQL.Add("print_packing_form_INSERT",
            @"
 INSERT IGNORE INTO `print_packing_form` (`number`, `wdate`, `subject`, `printer_name`, `is_default`) VALUES ('1','2010-02-11 16:05:38','기본 포장 리스트','기본프린터','Y');
");
            #endregion

            #region skin
            // Reply and SMS text templates. The only secondary key starts with wdate, so a lookup
            // by name alone cannot use it.
            CLIENT_DB_INIT_SQL.Add("skin",
            @"
 CREATE TABLE IF NOT EXISTS `skin` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
    `name` varchar(60) NOT NULL,
    `content` mediumtext NOT NULL,
    `type` enum('답변스킨','SMS스킨') NOT NULL default '답변스킨',
    `wid` varchar(30) NOT NULL default '',
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`name`,`type`,`wid`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='스킨 테이블';
");
            #endregion

            #region user_data
            // Indexed only by its primary key, so a lookup by name, tel or type scans the table.
            CLIENT_DB_INIT_SQL.Add("user_data",
            @"
 CREATE TABLE IF NOT EXISTS `user_data` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
    `name` varchar(60) NOT NULL default '',
    `gzip` varchar(60) NOT NULL default '',
    `tel` varchar(100) NOT NULL default '',
    `type` varchar(50) NOT NULL default '',
    `standard` tinyint(1) unsigned NOT NULL default '0',
    `memo` mediumtext NOT NULL,
    `state_date` datetime NOT NULL default '0000-00-00 00:00:00',
    PRIMARY KEY  (`number`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='사용자 설정 테이블(블랙리스트,도서산간지역 등)';
");
            #endregion

            #region user_siteid
            // Client copy of the site account table. SERVER_PROD_DB_INIT_SQL holds a table of the
            // same name with the same columns for the server database. pw and acode are NOT NULL
            // with no default.
            CLIENT_DB_INIT_SQL.Add("user_siteid",
            @"
 CREATE TABLE IF NOT EXISTS `user_siteid` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `acode` varchar(60) NOT NULL,
    `lcode` varchar(20) NOT NULL default '',
    `id` varchar(60) NOT NULL default '',
    `pw` varchar(200) NOT NULL,
    `etc1` varchar(200) NOT NULL default '',
    `myname` varchar(60) NOT NULL default '',
    `url` varchar(120) NOT NULL default '',
    `etc2` varchar(200) NOT NULL default '',
    `getprod_count` tinyint(2) NOT NULL default '0',
    `change_date` datetime NOT NULL,
    `myname2` VARCHAR( 60 ) NOT NULL COMMENT '별칭',
    `autoOrder` tinyint(1) NOT NULL default '0',
    `autoProd` tinyint(1) NOT NULL default '0',
    `autoCs` tinyint(1) NOT NULL default '0',
    `autoCate` tinyint(1) NOT NULL default '0',
    `autoPay` tinyint(1) NOT NULL default '0',
	`aid` varchar(60) NOT NULL DEFAULT '' COMMENT '사용자ID',
    PRIMARY KEY  (`number`),
    KEY `acode` (`acode`,`lcode`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='사용자 쇼핑몰ID/PW 싱크 테이블 (클라이언트용)';
");
            #endregion

            #region vcode
            // ocodes(333) is 333 × 3 = 999 bytes, the longest utf8 prefix that fits MyISAM's
            // 1000-byte key limit.
            CLIENT_DB_INIT_SQL.Add("vcode",
            @"
 CREATE TABLE IF NOT EXISTS `vcode` (
    `number` bigint(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL,
    `ocodes` varchar(400) NOT NULL,
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`),
    KEY `ocodes` (`ocodes`(333))
 ) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='묶음 주문 코드 생성 테이블';
");
            #endregion

            #region order_brand
            // No index besides the primary key. word1 is required; word2 to word20 may be NULL.
            CLIENT_DB_INIT_SQL.Add("order_brand",
            @"
 CREATE TABLE IF NOT EXISTS `order_brand` (
    `number` int(11) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL,
    `brand` varchar(60) NOT NULL,
    `word1` varchar(60) NOT NULL,
    `word2` varchar(60) default NULL,
    `word3` varchar(60) default NULL,
    `word4` varchar(60) default NULL,
    `word5` varchar(60) default NULL,
    `word6` varchar(60) default NULL,
    `word7` varchar(60) default NULL,
    `word8` varchar(60) default NULL,
    `word9` varchar(60) default NULL,
    `word10` varchar(60) default NULL,
    `word11` varchar(60) default NULL,
    `word12` varchar(60) default NULL,
    `word13` varchar(60) default NULL,
    `word14` varchar(60) default NULL,
    `word15` varchar(60) default NULL,
    `word16` varchar(60) default NULL,
    `word17` varchar(60) default NULL,
    `word18` varchar(60) default NULL,
    `word19` varchar(60) default NULL,
    `word20` varchar(60) default NULL,
    PRIMARY KEY  (`number`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='브랜드 검색 단어 테이블';
");
            #endregion

            #region barcode
            // The unique key allows one row per sendno, state and mode, so a second lookup of the
            // same invoice in the same state and mode collides with the first row.
            CLIENT_DB_INIT_SQL.Add("barcode",
            @"
 CREATE TABLE IF NOT EXISTS `barcode` (
    `number` int(10) NOT NULL auto_increment,
    `wdate` datetime NOT NULL COMMENT '조회일',
    `sendno` varchar(30) NOT NULL COMMENT '송장번호',
    `state` enum('송장입력','출고','배송중','수취확인','정산완료','취소','취소마감','반품요청','반품마감','교환요청','교환마감','결과없음') NOT NULL default '결과없음' COMMENT '상태',
    `wid` varchar(20) NOT NULL COMMENT '작성자',
    `result_num` smallint(6) NOT NULL default '0' COMMENT '조회갯수',
    `mode` enum('조회','발송','쇼핑몰발송') NOT NULL default '조회' COMMENT '바코드 모드',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `sendno` (`sendno`,`state`,`mode`),
    KEY `wdate` (`wdate`,`state`,`wid`),
    KEY `state` (`state`),
    KEY `wid` (`wid`)
 ) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='바코드';
");
            #endregion

            #region function_call_log
            // function_name is varchar(16): a longer name is cut to 16 characters outside strict
            // mode and rejected in strict mode.
            SERVER_PROD_DB_INIT_SQL.Add("function_call_log",
             @"
CREATE TABLE IF NOT EXISTS `function_call_log` (
`number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
`function_name` varchar(16) default NULL COMMENT '함수명',
`start_time` datetime default NULL COMMENT '함수 시작했을 때의 시간',
`end_time` datetime default NULL COMMENT '함수 종료됐을 때의 시간',
`random_key` int(10) default NULL COMMENT '키 값(시작 레이블과 종료 레이블의 공통값',
`misc` varchar(64) default NULL COMMENT '부가정보(주문번호, 상품번호, 등 아무값)',
PRIMARY KEY(`number`) ) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='EMP 개선을 위한 함수 실행 로깅 테이블';
");
            #endregion

            #region contacts
            // Contacts table for the server database, created as MyISAM here; getMakeSQLAddTable
            // has the same columns with InnoDB.
            SERVER_PROD_DB_INIT_SQL.Add("contacts",
            @"
 CREATE TABLE IF NOT EXISTS `contacts` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `wid` varchar(20) NOT NULL COMMENT '등록자',
    `name` varchar(30) NOT NULL COMMENT '이름',
    `tel` varchar(20) NOT NULL COMMENT '전화번호',
    `fax` varchar(20) NOT NULL COMMENT '팩스',
    `email` varchar(50) NOT NULL COMMENT '이메일',
    `memo` varchar(250) NOT NULL COMMENT '메모',
    `secret` varchar(20) NOT NULL COMMENT '공유',
    PRIMARY KEY  (`number`),
    KEY `wid` (`wid`),
    KEY `secret` (`secret`),
    KEY `name` (`name`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='주소록 테이블';
");
            #endregion

            #region contacts_cate
            SERVER_PROD_DB_INIT_SQL.Add("contacts_cate",
            @"
 CREATE TABLE IF NOT EXISTS `contacts_cate` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `cname` varchar(30) NOT NULL default '' COMMENT '카테고리명',
    `rid` smallint(6) NOT NULL default '0' COMMENT '정렬번호(사용안함)',
    `parent` int(11) NOT NULL,
    `wid` varchar(20) NOT NULL COMMENT '등록자',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `name` (`cname`,`parent`),
    KEY `wid` (`wid`),
    KEY `cname` (`cname`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='주소록 그룹테이블';
");
            #endregion

            #region contacts_cate_match
            // pnum is varchar(10) while contacts.number is int unsigned. Its largest value,
            // 4294967295, has ten digits, so every contact number fits as text. The unique key on
            // pnum and wid allows one group per contact per owner.
            SERVER_PROD_DB_INIT_SQL.Add("contacts_cate_match",
            @"
 CREATE TABLE IF NOT EXISTS `contacts_cate_match` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'pk',
    `pnum` varchar(10) NOT NULL COMMENT '주소록pk',
    `cnum` int(11) NOT NULL COMMENT '그룹pk',
    `wid` varchar(20) NOT NULL COMMENT '소유자',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `pnum` (`pnum`,`wid`),
    KEY `wid` (`wid`),
    KEY `cnum` (`cnum`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='소유자별 주소록 그룹매칭 테이블';
");
            #endregion

            #region gallery
            // One row per site_code, site_id and code, enforced by the unique key.
            SERVER_PROD_DB_INIT_SQL.Add("gallery",
            @"
 CREATE TABLE IF NOT EXISTS `gallery` (
    `number` int(10) unsigned NOT NULL AUTO_INCREMENT COMMENT 'PK',
    `wdate` datetime NOT NULL DEFAULT '0000-00-00 00:00:00' COMMENT '등록일',
    `site_code` varchar(10) NOT NULL DEFAULT '',
    `site_id` varchar(40) NOT NULL DEFAULT '',
    `code` varchar(40) NOT NULL DEFAULT '' COMMENT '사이트상품코드',
    `name` varchar(200) NOT NULL DEFAULT '' COMMENT '상품명',
    `name2` varchar(200) NOT NULL DEFAULT '',
    `brand` varchar(100) NOT NULL DEFAULT '' COMMENT '브랜드',
    `maker` varchar(100) NOT NULL DEFAULT '' COMMENT '제조사',
    `madein` varchar(100) NOT NULL DEFAULT '' COMMENT '원산지',
    `nprice` int(11) NOT NULL DEFAULT '0',
    `sprice` int(11) NOT NULL DEFAULT '0' COMMENT '판매가',
    `bimg` varchar(250) NOT NULL DEFAULT '' COMMENT '큰이미지',
    `simg` varchar(250) NOT NULL DEFAULT '' COMMENT '작은이미지',
    `url` varchar(250) NOT NULL DEFAULT '' COMMENT '상품URL',
    `deliv` enum('무료배송','착불') NOT NULL DEFAULT '착불' COMMENT '배송타입',
    PRIMARY KEY (`number`),
    UNIQUE KEY `site_code` (`site_code`,`site_id`,`code`),
    KEY `wdate` (`wdate`,`site_code`,`site_id`)
 ) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='갤러리 노출 상품 수집데이터';
");
            #endregion

            #region shop
            // Product master table, with code unique. weight is DOUBLE(4,2): four digits, two of
            // them after the point, so the largest value is 99.99. The _all key has fourteen
            // columns, close to MyISAM's limit of 16 columns per key.
            SERVER_PROD_DB_INIT_SQL.Add("shop",
            @"
 CREATE TABLE IF NOT EXISTS `shop` (
  `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '등록일',
  `edate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '수정일',
  `wdate_ymd` int(11) NOT NULL default '0' COMMENT '등록일ymd형 (AMP에서 사용안함)',
  `edate_ymd` int(11) NOT NULL default '0' COMMENT '수정일ymd형 (AMP에서 사용안함)',
  `code` varchar(40) NOT NULL default '' COMMENT '상품마스터코드',
  `tid` varchar(40) NOT NULL default '' COMMENT '내분류ID',
  `wid` varchar(20) NOT NULL default '' COMMENT '등록자ID',
  `name` varchar(200) NOT NULL COMMENT '상품명',
  `name2` varchar(150) NOT NULL default '' COMMENT '홍보문구',
  `eng_name` varchar(250) NOT NULL COMMENT '영문상품명',
  `bonus` varchar(150) NOT NULL default '' COMMENT '사은품 명칭',
  `cate1` varchar(20) NOT NULL default '' COMMENT '카테고리코드1 (AMP에서 사용안함)',
  `cate2` varchar(20) NOT NULL default '' COMMENT '카테고리코드2 (AMP에서 사용안함)',
  `cate3` varchar(20) NOT NULL default '' COMMENT '카테고리코드3 (AMP에서 사용안함)',
  `cate4` varchar(20) NOT NULL default '' COMMENT '카테고리코드4 (AMP에서 사용안함)',
  `cate_code` varchar(20) NOT NULL default '' COMMENT '표준카테고리코드 ( _ 구분자 없이 합쳐서 저장 )',
  `cate_name` varchar(120) NOT NULL default '' COMMENT '카테고리전체명칭(AMP에서 사용안함)',
  `cate_code_store` varchar(60) NOT NULL default '' COMMENT '스토어카테고리',
  `tax` enum('Y','N') NOT NULL default 'Y' COMMENT '과세여부',
  `model` varchar(200) NOT NULL default '' COMMENT '모델명',
  `brand` varchar(60) NOT NULL default '' COMMENT '브랜드',
  `maker` varchar(60) NOT NULL default '' COMMENT '제조사',
  `madein` varchar(20) NOT NULL default '' COMMENT '원산지',
  `nprice` int(11) NOT NULL default '0' COMMENT '시중가',
  `wprice1` int(11) NOT NULL default '0' COMMENT '원가',
  `wprice2` int(11) NOT NULL default '0' COMMENT '공급가',
  `sprice` int(11) NOT NULL default '0' COMMENT '판매가',
  `pprice` int(11) NOT NULL default '0' COMMENT '경매시작가',
  `buy` int(11) NOT NULL default '0' COMMENT '구매수',
  `deliv` enum('무료','착불','선결제','착불/선결제') NOT NULL default '무료' COMMENT '배송방법',
  `deliv_fee` int(11) NOT NULL default '0' COMMENT '배송비',
  `stock` int(11) NOT NULL default '0' COMMENT '판매재고',
  `sprice0` int(11) NOT NULL default '0' COMMENT '최초입력시판매가',
  `stock0` int(11) NOT NULL default '0' COMMENT '최초입력시판매재고',
  `misc1` varchar(60) NOT NULL default '' COMMENT '기타값1',
  `misc2` varchar(60) NOT NULL default '' COMMENT '기타값2',
  `misc3` varchar(60) NOT NULL default '' COMMENT '기타값3',
  `misc4` varchar(60) NOT NULL default '' COMMENT '기타값4',
  `misc5` varchar(60) NOT NULL default '' COMMENT '기타값5',
  `made_date` date NOT NULL default '0000-00-00' COMMENT '제조일자',
  `expr_date` date NOT NULL default '0000-00-00' COMMENT '유효일자',
  `catalog_id` varchar(20) NOT NULL default '' COMMENT '카달로그코드',
  `opt_type` enum('NONE','SELECT','INPUT','MIX') NOT NULL default 'NONE' COMMENT '옵션타입',
  `use_addopt` tinyint(1) default '0' COMMENT '추가구매옵션적용여부',
  `customer` varchar(40) NOT NULL COMMENT '거래처ID',
  `model_id` varchar(20) default NULL COMMENT '샵N모델코드',
  `use_siil_data` tinyint(1) default '0',
  `use_cert` enum('A','B','C') NOT NULL default 'C' COMMENT '인증정보사용여부',
  `opt_data` text NOT NULL COMMENT '옵션내용',
  `opt_type_select` enum('','SM','SS') NOT NULL COMMENT '선택형옵션의 상세 독립형:SS, 조합형:SM',
  `tmall_catalog_id` varchar(255) NOT NULL COMMENT '11번가 카탈로그',
  `inpark_catalog_id` varchar(20) NOT NULL COMMENT '인터파크 카탈로그',
  `name_short` varchar(100) NOT NULL DEFAULT '' COMMENT '요약상품명',
  `note` varchar(100) NOT NULL DEFAULT '' COMMENT '한줄메모',
  `use_optImg` tinyint(1) default '0' COMMENT '옵션이미지 사용여부',
  `expr_month` tinyint(2) default '0' COMMENT '유효일자 개월수',
  `china_name` varchar(250) NOT NULL DEFAULT '' COMMENT '중국어상품명',
  `japan_name` varchar(250) NOT NULL DEFAULT '' COMMENT '일본어상품명',
  `weight` DOUBLE( 4, 2 ) NOT NULL DEFAULT '0.00' COMMENT '상품무게',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `code` (`code`),
  KEY `_all` (`wdate`,`edate`,`wdate_ymd`,`edate_ymd`,`tid`,`cate1`,`cate2`,`cate3`,`cate4`,`cate_code`,`brand`,`sprice`,`buy`,`deliv`),
  KEY `wdate_ymd` (`wdate_ymd`),
  KEY `edate_ymd` (`edate_ymd`),
  KEY `tid` (`tid`),
  KEY `name` (`name`),
  KEY `cate1` (`cate1`),
  KEY `cate2` (`cate2`),
  KEY `cate3` (`cate3`),
  KEY `cate4` (`cate4`),
  KEY `cate_code` (`cate_code`),
  KEY `brand` (`brand`),
  KEY `sprice` (`sprice`),
  KEY `buy` (`buy`),
  KEY `deliv` (`deliv`),
  KEY `cate_code_store` (`cate_code_store`),
  KEY `opt_type` (`opt_type`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 마스터1';
");
            #endregion

            #region shop_cate
            SERVER_PROD_DB_INIT_SQL.Add("shop_cate",
            @"
 CREATE TABLE IF NOT EXISTS `shop_cate` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `cname` varchar(30) NOT NULL default '' COMMENT '카테고리명',
    `rid` smallint(6) NOT NULL default '0' COMMENT '정렬번호(사용안함)',
    `parent` int(11) NOT NULL,
    PRIMARY KEY  (`number`),
    UNIQUE KEY `cname` (`cname`,`parent`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='내 분류 카테고리';
");
            #endregion

            #region shop_cmt
            SERVER_PROD_DB_INIT_SQL.Add("shop_cmt",
            @"
 CREATE TABLE IF NOT EXISTS `shop_cmt` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
    `wdate_ymd` int(11) NOT NULL default '0',
    `type` enum('SYSTEM','USER') NOT NULL default 'SYSTEM',
    `pcode` varchar(40) NOT NULL default '',
    `wid` varchar(20) NOT NULL default '',
    `msg` mediumtext NOT NULL,
    PRIMARY KEY  (`number`),
    KEY `wdate` (`wdate`,`wdate_ymd`,`wid`),
    KEY `pcode` (`pcode`),
    KEY `type` (`type`),
    KEY `msg` (`msg`(45))
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 메모';
");
            #endregion

            #region shop_count
            SERVER_PROD_DB_INIT_SQL.Add("shop_count",
            @"
 CREATE TABLE IF NOT EXISTS `shop_count` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `wdate` datetime NOT NULL,
    `wdate_ymd` int(11) NOT NULL,
    `site_code` varchar(10) NOT NULL,
    `site_id` varchar(40) NOT NULL,
    `code` varchar(40) NOT NULL,
    `reg_code` varchar(40) NOT NULL,
    `wid` varchar(40) NOT NULL,
    `mode` enum('등록','수정','연장','품절복구','카운트구매','유지등록') NOT NULL,
    `count` int(11) NOT NULL,
    `reg_code_sub` varchar(40) NOT NULL,
    PRIMARY KEY  (`number`),
    KEY `wdate_ymd` (`wdate_ymd`)
 ) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 카운트';
");
            #endregion

            #region shop_detail
            // Details per product code. code is nullable, and a unique key accepts any number of
            // NULL codes.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail",
            @"
 CREATE TABLE IF NOT EXISTS `shop_detail` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `pnumber` int(11) default NULL,
  `code` varchar(40) default NULL,
  `img1` varchar(30) default NULL,
  `img2` varchar(30) default NULL,
  `img3` varchar(30) default NULL,
  `img4` varchar(30) default NULL,
  `img5` varchar(30) default NULL,
  `img6` varchar(30) default NULL,
  `img7` varchar(30) default NULL,
  `img8` varchar(30) default NULL,
  `img9` varchar(30) default NULL,
  `img10` varchar(30) default NULL,
  `pcertFile` varchar(30) default NULL,
  `pcertDate` varchar(30) default NULL,
  `content_html` tinyint(1) default NULL,
  `content` longtext,
  `content2` mediumtext,
  `content3` mediumtext,
  `opt_msg` mediumtext,
  `catalog_etc` mediumtext,
  `keyword1` varchar(60) default NULL,
  `keyword2` varchar(60) default NULL,
  `keyword3` varchar(60) default NULL,
  `keyword4` varchar(60) default NULL,
  `keyword5` varchar(60) default NULL,
  `custom_cate` text,
  `addon_opt` text,
  `cert` text,
  `model_etc` mediumtext COMMENT '샵N 모델명',
  `siil_data` text NOT NULL,
  `siil_data2` text NOT NULL,
  `siil_data3` text NOT NULL,
  `siil_data4` text NOT NULL,
  `siil_data5` text NOT NULL,
  `tmall_catalog_etc` mediumtext NOT NULL COMMENT '11번가 카탈로그',
  `inpark_catalog_etc` mediumtext NOT NULL COMMENT '인터파크 카탈로그',
  `eng_keyword` varchar(300) NOT NULL default '' COMMENT '영어키워드',
  `china_keyword` varchar(300) NOT NULL default '' COMMENT '중국어키워드',
  `japan_keyword` varchar(300) NOT NULL default '' COMMENT '일본어키워드',
  `made_country` varchar(30) NOT NULL default '' COMMENT '생산지국가',
  `hs_code` varchar(30) NOT NULL default '' COMMENT '전세계배송코드',
  `pack_method` ENUM('박스', '봉투') NOT NULL DEFAULT '박스',
  `size` varchar(30) NOT NULL default '' COMMENT '사이즈',
  `eng_content` LONGTEXT NOT NULL default '' COMMENT '영어상세설명',
  `china_content` LONGTEXT NOT NULL default '' COMMENT '중국어상세설명',
  `japan_content` LONGTEXT NOT NULL default '' COMMENT '일본어상세설명',
  `imgtag` LONGTEXT NOT NULL default '' COMMENT '이미지태그',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `code` (`code`),
  UNIQUE KEY `code_2` (`code`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 마스터2';
");
            #endregion

            #region shop_detail_mall
            // The unique key named pnumber covers site_id, site_code and code: one row per product
            // per site account. Inserts, updates and deletes here fire the three triggers below.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail_mall",
            @"
 CREATE TABLE IF NOT EXISTS `shop_detail_mall` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `pnumber` int(11) default NULL,
  `code` varchar(40) default NULL,
  `site_code` varchar(10) default NULL,
  `site_id` varchar(40) default NULL,
  `site_sprice` int(11) default NULL,
  `site_pprice` int(11) default NULL,
  `site_stock` int(11) default NULL,
  `site_buy` int(11) default NULL,
  `slave_state` enum('판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '판매대기',
  `slave_state_old` enum('변경없음','판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '변경없음',
  `slave_state_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `slave_wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `slave_reg_edate` datetime NOT NULL default '0000-00-00 00:00:00',
  `slave_reg_code` varchar(30) NOT NULL default '',
  `slave_type` varchar(20) NOT NULL default '',
  `name3` varchar(200) NOT NULL default '',
  `deliv2` enum('무료','착불','선결제','착불/선결제') NOT NULL default '무료',
  `deliv_fee2` int(11) NOT NULL default '0',
  `cate_code2` varchar(50) NOT NULL default '' COMMENT '개별카테고리',
  `cate_manual` tinyint(1) unsigned NOT NULL default '0' COMMENT '개별카테고리사용여부',
  `slave_set_data` int(11) NOT NULL default '0',
  `slave_reg_code_sub` varchar(30) NOT NULL default '',
  `note2` varchar(100) NOT NULL DEFAULT '' COMMENT '한줄메모',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `pnumber` (`site_id`,`site_code`,`code`),
  KEY `site_stock` (`site_stock`),
  KEY `site_buy` (`site_buy`),
  KEY `code` (`code`),
  KEY `site_code` (`site_code`),
  KEY `slave_state` (`slave_state`,`slave_state_old`,`slave_state_date`),
  KEY `slave_wdate` (`slave_wdate`),
  KEY `slave_reg_edate` (`slave_reg_edate`),
  KEY `slave_reg_code` (`slave_reg_code`),
  KEY `name3` (`name3`),
  KEY `deliv2` (`deliv2`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 쇼핑몰별 분리 정보';
");
            #endregion

            #region shop_detail_mall_count_byid
            // Per-account state copy maintained by the three triggers below, which are created
            // after this table in the list. The primary key on code, site_code and site_id is the
            // key REPLACE overwrites on, so each triple holds only its latest slave_state. This
            // slave_state enum has to keep every value of shop_detail_mall.slave_state. Otherwise
            // a trigger writes a value this column cannot store: an error in strict SQL mode, ''
            // otherwise.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail_mall_count_byid",
            @"
 CREATE TABLE IF NOT EXISTS `shop_detail_mall_count_byid` (
  `code` varchar(40) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `slave_state` enum('판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '판매대기',
  PRIMARY KEY  (`code`,`site_code`,`site_id`),
  KEY `site_code_site_id` (`site_code`,`site_id`,`slave_state`),
  KEY `code` (`code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='상품 ID별 카운트 집계를 위한 테이블';
");
            #endregion

            #region shop_detail_mall_TRIGGER1_INSERT
            // Runs before each update on shop_detail_mall and writes the NEW values, so the count
            // row takes the state the update is about to store. REPLACE deletes any row with the
            // same primary key and inserts the new one. An update that changes code, site_code or
            // site_id writes a row for the new triple and leaves the row for the old triple in
            // place. Unlike the tables, this CREATE TRIGGER has no IF NOT EXISTS. If a trigger of
            // this name already exists, the statement fails, the loop stops and InitDO throws.
            // There is no DELIMITER line because DELIMITER is a directive of the mysql
            // command-line client, not server SQL.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail_mall_TRIGGER1_INSERT",
            @"
CREATE TRIGGER shop_detail_mall_ut BEFORE UPDATE ON shop_detail_mall
    FOR EACH ROW BEGIN
        REPLACE DELAYED INTO shop_detail_mall_count_byid (`code`,`site_code`,`site_id`,`slave_state`) VALUES ( NEW.code, NEW.site_code, NEW.site_id, NEW.slave_state );
END;
");
            #endregion
            #region shop_detail_mall_TRIGGER2_INSERT
            // After each insert into shop_detail_mall, the new row's triple and slave_state go
            // into the count table. The same IF NOT EXISTS and DELIMITER notes apply as for the
            // update trigger.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail_mall_TRIGGER2_INSERT",
            @"
CREATE TRIGGER shop_detail_mall_it AFTER INSERT ON shop_detail_mall
    FOR EACH ROW BEGIN
        REPLACE DELAYED INTO shop_detail_mall_count_byid (`code`,`site_code`,`site_id`,`slave_state`) VALUES ( NEW.code, NEW.site_code, NEW.site_id, NEW.slave_state );
END;
");
            #endregion
            #region shop_detail_mall_TRIGGER3_INSERT
            // After a delete, only the count row for the deleted row's code, site_code and site_id
            // is removed; count rows of the same code for other site accounts stay in place.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail_mall_TRIGGER3_INSERT",
            @"
CREATE TRIGGER shop_detail_mall_dt AFTER DELETE ON shop_detail_mall
    FOR EACH ROW BEGIN
        DELETE FROM shop_detail_mall_count_byid WHERE code = OLD.code AND site_code = OLD.site_code AND site_id = OLD.site_id;
END;
");
            #endregion

            #region shop_detail_work
            // One row per product per site account, through the unique key named pnumber. The
            // err_cnt_* columns are NOT NULL without defaults, so in strict mode an INSERT must
            // set each one.
            SERVER_PROD_DB_INIT_SQL.Add("shop_detail_work",
            @"
 CREATE TABLE IF NOT EXISTS `shop_detail_work` (
    `number` int(10) unsigned NOT NULL auto_increment,
    `state` enum('완료','실패') NOT NULL default '실패',
    `code` varchar(40) default NULL,
    `site_code` varchar(10) default NULL,
    `site_id` varchar(40) default NULL,
    `err_cnt_regist` smallint(6) NOT NULL,
    `err_cnt_edit` smallint(6) NOT NULL,
    `err_cnt_cancel` smallint(6) NOT NULL,
    `err_cnt_extent` smallint(6) NOT NULL,
    `err_cnt_stop` smallint(6) NOT NULL,
    `err_cnt_restore` smallint(6) NOT NULL,
    `msg` varchar(200) NOT NULL,
    `last_date` datetime NOT NULL,
    `last_mode` enum('등록','수정','취소','연장','품절','복구') NOT NULL default '등록',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `pnumber` (`site_id`,`site_code`,`code`),
    KEY `code` (`code`),
    KEY `site_code` (`site_code`),
    KEY `err_cnt_regist` (`err_cnt_regist`),
    KEY `err_cnt_edit` (`err_cnt_edit`),
    KEY `err_cnt_cancel` (`err_cnt_cancel`),
    KEY `err_cnt_extent` (`err_cnt_extent`),
    KEY `err_cnt_stop` (`err_cnt_stop`),
    KEY `err_cnt_restore` (`err_cnt_restore`),
    KEY `state` (`state`),
    KEY `last_date` (`last_date`),
    KEY `last_mode` (`last_mode`)
 ) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='작업관리 상세 내용';
");
            #endregion

            #region shop_opt
            // The unique key also covers opt3 despite its name, giving one option per type, code
            // and opt1 to opt3 combination. barcode is a signed int with a maximum of 2147483647,
            // ten digits, so longer numeric codes need barcode_user.
            SERVER_PROD_DB_INIT_SQL.Add("shop_opt",
            @"
 CREATE TABLE IF NOT EXISTS `shop_opt` (
  `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
  `type` enum('NONE','SELECT','INPUT','MIX','ADDOPT') NOT NULL default 'SELECT' COMMENT '종류 SELECT: 선택형, INPUT:입력형, ADDOPT: 추가구매옵션, MIX: 혼합형, NONE:옵션없음',
  `code` varchar(60) NOT NULL COMMENT '마스터상품코드',
  `opt1` varchar(50) NOT NULL COMMENT '구분1',
  `opt2` varchar(50) NOT NULL COMMENT '구분2',
  `opt3` varchar(50) NOT NULL COMMENT '구분3',
  `price` int(10) NOT NULL default '0' COMMENT '옵션추가금액',
  `stock` int(10) NOT NULL default '0' COMMENT '재고수량(판매용)',
  `stock_real` int(10) NOT NULL default '0' COMMENT '실재고',
  `stock_safe` int(10) NOT NULL default '0' COMMENT '안전재고(이값이하로 떨어지면 재고부족으로 표시)',
  `manage_code` varchar(60) NOT NULL COMMENT '관리코드',
  `soldout` tinyint(1) unsigned NOT NULL default '0' COMMENT '품절여부',
  `wdate` date default NULL COMMENT '등록일자',
  `misc1` varchar(30) NOT NULL COMMENT '기타값1',
  `misc2` varchar(30) NOT NULL COMMENT '기타값2',
  `misc3` varchar(30) NOT NULL COMMENT '기타값3',
  `misc4` varchar(30) NOT NULL COMMENT '기타값4',
  `barcode` int(10) NOT NULL COMMENT '바코드번호',
  `barcode_user` varchar(40) NOT NULL COMMENT '유저 정의 바코드 (필요시 사용)',
  `company` varchar(40) NOT NULL COMMENT '거래처명',
  `weight` int(10) NOT NULL default '0' COMMENT '추가무게',
  `rid` smallint(5) NOT NULL COMMENT '옵션순서',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `type_code_opt1_opt2` (`type`,`code`,`opt1`,`opt2`,`opt3`),
  KEY `barcode` (`barcode`),
  KEY `barcode_user` (`barcode_user`),
  KEY `manage_code` (`manage_code`),
  KEY `type` (`type`),
  KEY `stock_real` (`stock_real`),
  KEY `company` (`company`),
  KEY `stock_safe` (`stock_safe`),
  KEY `rid` (`rid`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 옵션 테이블';
");
            #endregion
            #region shop_slave
            // One row per code, site_code and reg_id through the key named pnumber. Those columns
            // are nullable, and rows with NULL in any of them do not collide.
            SERVER_PROD_DB_INIT_SQL.Add("shop_slave",
            @"
 CREATE TABLE IF NOT EXISTS `shop_slave` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `wdate` datetime default NULL,
  `wdate_ymd` int(11) default NULL,
  `state` enum('판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '판매대기',
  `state_old` enum('변경없음','판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '변경없음',
  `state_date` datetime default NULL,
  `type` varchar(20) default NULL,
  `pnumber` int(11) default NULL,
  `code` varchar(40) default NULL,
  `site_code` varchar(10) default NULL,
  `reg_id` varchar(40) default NULL,
  `reg_code` varchar(30) default NULL,
  `wid` varchar(20) default NULL,
  `msg` varchar(250) default NULL,
  `reg_fee` int(11) default NULL,
  `reg_edate` datetime default NULL,
  `reg_sell_term` smallint(6) default NULL,
  `reg_count` int(11) default NULL,
  `set_data` mediumtext,
  `reg_code_sub` varchar(30) default NULL,
  PRIMARY KEY  (`number`),
  UNIQUE KEY `pnumber` (`code`,`site_code`,`reg_id`),
  KEY `wdate` (`wdate`),
  KEY `wdate_ymd` (`wdate_ymd`),
  KEY `state` (`state`),
  KEY `state_old` (`state_old`),
  KEY `state_date` (`state_date`),
  KEY `type` (`type`),
  KEY `site_code` (`site_code`),
  KEY `code` (`code`),
  KEY `reg_id` (`reg_id`),
  KEY `reg_code` (`reg_code`),
  KEY `wid` (`wid`),
  KEY `reg_sell_term` (`reg_sell_term`),
  KEY `reg_edate` (`reg_edate`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 사이트별 슬레이브 판매 정보';
");
            #endregion

            #region shop_tpl
            SERVER_PROD_DB_INIT_SQL.Add("shop_tpl",
            @"
 CREATE TABLE IF NOT EXISTS `shop_tpl` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `type` enum('NONE','SELECT','INPUT','MIX','ADDOPT','INFO') NOT NULL,
  `wid` varchar(30) NOT NULL,
  `subject` varchar(100) NOT NULL,
  `opt_type_select` enum('','SM','SS') NOT NULL,
  `opt_data` text NOT NULL,
  PRIMARY KEY  (`number`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 옵션/추가구성 등 템플릿 정보';
");
            #endregion

            #region shop_tpl_detail
            // opt1, opt2 and opt3 are nullable and part of the unique key. MySQL treats NULLs
            // there as distinct, so two rows with the same type, code and opt1 but NULL opt2 are
            // both accepted.
            SERVER_PROD_DB_INIT_SQL.Add("shop_tpl_detail",
            @"
 CREATE TABLE IF NOT EXISTS `shop_tpl_detail` (
  `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
  `type` enum('NONE','SELECT','INPUT','MIX','ADDOPT') NOT NULL default 'SELECT' COMMENT '종류 SELECT: 선택형, INPUT:입력형, ADDOPT: 추가구매옵션, MIX: 혼합형',
  `code` varchar(10) default NULL COMMENT '템플릿번호',
  `opt1` varchar(50) default NULL COMMENT '구분1',
  `opt2` varchar(50) default NULL COMMENT '구분2',
  `price` int(10) NOT NULL default '0' COMMENT '옵션추가금액',
  `stock` int(10) NOT NULL default '0' COMMENT '재고수량',
  `barcode` int(10) NOT NULL COMMENT '바코드번호',
  `barcode_user` varchar(40) NOT NULL COMMENT '유저 정의 바코드 (필요시 사용)',
  `manage_code` varchar(60) default NULL COMMENT '관리코드',
  `soldout` tinyint(1) unsigned NOT NULL default '0' COMMENT '품절여부',
  `wdate` date default NULL COMMENT '등록일자',
  `misc1` varchar(30) default NULL COMMENT '기타값1',
  `misc2` varchar(30) default NULL COMMENT '기타값2',
  `misc3` varchar(30) default NULL COMMENT '기타값3',
  `misc4` varchar(30) default NULL COMMENT '기타값4',
  `weight` int(10) NOT NULL default '0' COMMENT '추가무게',
  `opt3` varchar(50) default NULL COMMENT '구분3',
  `rid` smallint(5) NOT NULL COMMENT '옵션순서',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `type_code_opt1_opt2` (`type`,`code`,`opt1`,`opt2`,`opt3`),
  KEY `barcode` (`barcode`),
  KEY `barcode_user` (`barcode_user`),
  KEY `manage_code` (`manage_code`),
  KEY `type` (`type`),
  KEY `rid` (`rid`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 옵션 템플릿 테이블';
");
            #endregion

            #region shop_tpl_info
            // type is an enum with INFO as its only value.
            SERVER_PROD_DB_INIT_SQL.Add("shop_tpl_info",
            @"
 CREATE TABLE IF NOT EXISTS `shop_tpl_info` (
  `number` int(10) NOT NULL auto_increment,
  `type` enum('INFO') NOT NULL default 'INFO',
  `code` varchar(10) NOT NULL,
  `data` text NOT NULL,
  PRIMARY KEY  (`number`),
  KEY `code` (`code`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='상품 품목고시 템플릿 테이블';
");
            #endregion

            #region user_siteid
            // Server copy of the site account table, same columns as the client version in
            // CLIENT_DB_INIT_SQL.
            SERVER_PROD_DB_INIT_SQL.Add("user_siteid",
            @"
 CREATE TABLE IF NOT EXISTS `user_siteid` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `acode` varchar(60) NOT NULL,
  `lcode` varchar(20) NOT NULL default '',
  `id` varchar(60) NOT NULL default '',
  `pw` varchar(200) NOT NULL,
  `etc1` varchar(200) NOT NULL default '',
  `myname` varchar(60) NOT NULL default '',
  `url` varchar(120) NOT NULL default '',
  `etc2` varchar(200) NOT NULL default '',
  `getprod_count` tinyint(2) NOT NULL default '0',
  `change_date` datetime NOT NULL,
  `myname2` varchar(60) NOT NULL COMMENT '별칭',
  `autoOrder` tinyint(1) NOT NULL default '0',
  `autoProd` tinyint(1) NOT NULL default '0',
  `autoCs` tinyint(1) NOT NULL default '0',
  `autoCate` tinyint(1) NOT NULL default '0' COMMENT '개별카테고리',
  `autoPay` tinyint(1) NOT NULL default '0',
  `aid` varchar(60) NOT NULL DEFAULT '' COMMENT '사용자ID',
  PRIMARY KEY  (`number`),
  KEY `acode` (`acode`,`lcode`)
) ENGINE=MyISAM  DEFAULT CHARSET=utf8 COMMENT='사용자 쇼핑몰ID/PW 싱크 테이블 (서버용)';
");
            #endregion

            #region work
            // Work table of the product database, separate from the work table of the log list.
            // Its composite key starts with wdate, so filters that do not include wdate cannot use
            // it.
            SERVER_PROD_DB_INIT_SQL.Add("work",
            @"
 CREATE TABLE IF NOT EXISTS `work` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `wdate_ymd` int(11) NOT NULL default '0',
  `state` enum('대기','진행중','완료','취소','오류','성공','부분실패','실패') NOT NULL default '대기',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `type` enum('상품','주문','고객','로그','매칭','시스템','기타') NOT NULL default '상품',
  `wid` varchar(30) NOT NULL default '',
  `work_name` varchar(60) NOT NULL default '',
  `start_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `end_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `cnt_total` int(11) NOT NULL default '0',
  `cnt_success` int(11) NOT NULL default '0',
  `cnt_fail` int(11) NOT NULL default '0',
  `run_url` text NOT NULL,
  `run_param` longtext NOT NULL,
  `result_file` longtext NOT NULL,
  `etc1` varchar(255) NOT NULL default '',
  `etc2` varchar(255) NOT NULL default '',
  `etc3` varchar(255) NOT NULL default '',
  `etc4` varchar(255) NOT NULL default '',
  `ip` varchar(30) NOT NULL default '',
  `server` varchar(30) NOT NULL default '',
  `pid` int(11) NOT NULL default '0',
  `prod_xml_url` varchar(100) NOT NULL default '',
  PRIMARY KEY  (`number`),
  KEY `wdate` (`wdate`,`wdate_ymd`,`site_code`,`site_id`,`type`,`wid`,`start_date`,`end_date`,`cnt_total`,`cnt_success`,`cnt_fail`),
  KEY `state` (`state`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='작업관리 테이블';
");
            #endregion

            #region work_log
            // InnoDB, unlike most tables in this list. The unique key on work_no and pcode allows
            // one log row per product per work item.
            SERVER_PROD_DB_INIT_SQL.Add("work_log",
            @"
 CREATE TABLE IF NOT EXISTS `work_log` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `work_no` int(11) NOT NULL,
  `pcode` varchar(60) NOT NULL,
  `reg_code` varchar(60) NOT NULL,
  `fee` int(11) NOT NULL,
  `msg` varchar(200) NOT NULL,
  `result` enum('대기','완료','실패') NOT NULL default '대기',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `work_no` (`work_no`,`pcode`),
  KEY `reg_code` (`reg_code`),
  KEY `result` (`result`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='작업 로그 테이블';
");
            #endregion

            #region privacy_log
            SERVER_PROD_DB_INIT_SQL.Add("privacy_log",
            @"
 CREATE TABLE IF NOT EXISTS `privacy_log` (
  `number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
  `wdate` DATETIME NOT NULL,
  `wid` VARCHAR(20) NOT NULL,
  `type` ENUM('LOGIN','ORDER','EXCEL','EXCEL_EMAIL','PRINT','PRINT_EMAIL','PRINT_FAX','PACKING','PACKING_WORD','PACKING_PDF') NOT NULL,
  `msg` VARCHAR(250) NOT NULL,
  `public_ip` varchar(15) NOT NULL COMMENT '접속IP',
  `local_ip` varchar(15) NOT NULL COMMENT '내부IP',
  PRIMARY KEY (`number`),
  INDEX `wdate` (`wdate`),
  INDEX `wid` (`wid`),
  INDEX `type` (`type`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='사용자 작업 로그 테이블';
");
            #endregion

            #region shop_preset
            // Table options come after COMMENT here; MySQL accepts table options in any order.
            SERVER_PROD_DB_INIT_SQL.Add("shop_preset",
            @"
CREATE TABLE IF NOT EXISTS `shop_preset` (
  `number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
  `wid` VARCHAR(30) NOT NULL,
  `subject` VARCHAR(100) NOT NULL,
  `preset_data` TEXT NOT NULL,
  PRIMARY KEY (`number`),
  INDEX `subject` (`subject`)
)
COMMENT='상품 퀵작업 프리셋 데이터'
COLLATE='utf8_general_ci'
ENGINE=MyISAM;
");
            #endregion

            #region user_message
            // pa_number is unique, so each message number is stored once.
            SERVER_PROD_DB_INIT_SQL.Add("user_message",
            @"
CREATE TABLE IF NOT EXISTS user_message (
  `number` int(10) NOT NULL auto_increment COMMENT 'number',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '작성일',
  `subject` varchar(100) NOT NULL COMMENT '제목',
  `content` mediumtext NOT NULL COMMENT '내용',
  `readyn` enum('1','0') NOT NULL default '0' COMMENT '수신여부',
  `pa_number` int(11) NOT NULL COMMENT '본사고유번호',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `pa_number` (`pa_number`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='쪽지함';
");
            #endregion

            #region calendar
            SERVER_PROD_DB_INIT_SQL.Add("calendar",
            @"
CREATE TABLE IF NOT EXISTS calendar (
  `number` int(10) NOT NULL auto_increment COMMENT 'number',
  `wid` varchar(40) NOT NULL COMMENT '작성자',
  `sdate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '시작일',
  `edate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '종료일',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '작성일',
  `wdate_ymd` int(11) NOT NULL default '0' COMMENT '작성년월일',
  `subject` varchar(255) NOT NULL COMMENT '제목',
  `content` mediumtext NOT NULL COMMENT '내용',
  `place` varchar(255) NULL COMMENT '장소',
  `attendance` varchar(255) NULL COMMENT '참석자',
  `color` varchar(20) NULL COMMENT '라벨',
  PRIMARY KEY  (`number`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='일정관리';
");
            #endregion

            #region user_board
            SERVER_PROD_DB_INIT_SQL.Add("user_board",
            @"
CREATE TABLE IF NOT EXISTS user_board (
  `number` int(10) NOT NULL auto_increment COMMENT 'number',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '작성일',
  `customer` varchar(40) NOT NULL COMMENT '거래처',
  `id` varchar(40) NOT NULL COMMENT '아이디',
  `subject` varchar(200) NOT NULL COMMENT '제목',
  `sos` enum('Y','N') NOT NULL default 'N' COMMENT '긴급전달',
  `content` text NOT NULL COMMENT '내용',
  `file` varchar(30) NOT NULL COMMENT '파일',
  `edityn` enum('1','0') NOT NULL default '0' COMMENT '수정여부',
  PRIMARY KEY  (`number`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='게시판';
");
            #endregion

            #region user_message_read
            // The unique key on u_id and pa_number records a message as read once per user.
            SERVER_PROD_DB_INIT_SQL.Add("user_message_read",
            @"
CREATE TABLE IF NOT EXISTS user_message_read (
  `number` int(10) NOT NULL auto_increment COMMENT 'number',
  `pa_number` int(11) NOT NULL COMMENT '본사고유번호',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00' COMMENT '입력일',
  `u_id` varchar(40) NOT NULL COMMENT '아이디',
  PRIMARY KEY  (`number`),
  UNIQUE KEY `u_id` (`u_id`,`pa_number`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='쪽지함읽음기록';
");
            #endregion

            #region weekly_summary
            // The unique key is week and master_code only. month is stored but not part of it, and
            // there is no year column, so the same week number in two different years maps to the
            // same key.
            SERVER_PROD_DB_INIT_SQL.Add("weekly_summary",
            @"
CREATE TABLE IF NOT EXISTS `weekly_summary` (
	`number` INT(11) NOT NULL AUTO_INCREMENT,
	`month` SMALLINT(2) NOT NULL COMMENT 'MM',
	`week` SMALLINT(2) NOT NULL COMMENT 'WeekOfYear',
	`master_code` VARCHAR(60) NOT NULL COMMENT '마스터코드',
	`order_cnt` BIGINT(20) NOT NULL COMMENT '주문수',
	`order_amt` BIGINT(20) NOT NULL COMMENT '거래금액',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `week` (`week`, `master_code`),
	INDEX `date` (`week`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='주간 판매정보 써머리 기본테이블';
");
            #endregion

            #region work
            // Log database work table, with different columns from the product list's work table.
            // Its dates default to '0001-01-01 00:00:00'. pid is unique, so each work id appears
            // once; each work_log_* table below has its own unique key starting with pid.
            SERVER_LOG_DB_INIT_SQL.Add("work",
            @"
CREATE TABLE IF NOT EXISTS `work` (
	`number` INT(11) NOT NULL AUTO_INCREMENT,
	`wdate` DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
	`pid` VARCHAR(60) NOT NULL DEFAULT '' COMMENT '작업pk',
	`state` ENUM('대기','시작중','진행중','응답요구중','종료중','완료중','완료','오류','실패','취소요청','취소중','취소') NOT NULL DEFAULT '대기',
	`site_code` VARCHAR(10) NOT NULL DEFAULT '',
	`site_id` VARCHAR(40) NOT NULL DEFAULT '',
	`type` VARCHAR(50) NOT NULL DEFAULT '' COMMENT '상품,주문,문의,API,스케쥴러,퀵작업,기타',
	`wid` VARCHAR(30) NOT NULL DEFAULT '',
	`work_name` VARCHAR(100) NOT NULL DEFAULT '' COMMENT '작업명',
	`start_date` DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
	`end_date` DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
	`cnt_total` INT(11) NOT NULL DEFAULT '0',
	`cnt_success` INT(11) NOT NULL DEFAULT '0',
	`cnt_fail` INT(11) NOT NULL DEFAULT '0',
	`ip` VARCHAR(30) NOT NULL DEFAULT '' COMMENT '작업서버IP',
	`state_msg` VARCHAR(255) NOT NULL DEFAULT '' COMMENT '세트명,작업메세지',
	`etc1` VARCHAR(255) NOT NULL DEFAULT '',
	`etc2` VARCHAR(255) NOT NULL DEFAULT '',
	`etc3` VARCHAR(255) NOT NULL DEFAULT '',
	`etc4` VARCHAR(255) NOT NULL DEFAULT '',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `pid` (`pid`),
	INDEX `type` (`type`),
	INDEX `site_code` (`site_code`),
	INDEX `site_id` (`site_id`),
	INDEX `state` (`state`),
	INDEX `wdate` (`wdate`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
");
            #endregion

            #region work_log_cs
            // The unique key on pid and number allows one result row per inquiry number per work
            // id.
            SERVER_LOG_DB_INIT_SQL.Add("work_log_cs",
            @"
CREATE TABLE IF NOT EXISTS `work_log_cs` (
	`no` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`pid` VARCHAR(60) NOT NULL,
	`number` INT(10) UNSIGNED NOT NULL DEFAULT '0',
	`ocode` VARCHAR(120) NOT NULL DEFAULT '',
	`type` VARCHAR(30) NOT NULL DEFAULT '',
	`qname` VARCHAR(30) NOT NULL DEFAULT '',
	`qid` VARCHAR(30) NOT NULL DEFAULT '',
	`qsubject` VARCHAR(100) NOT NULL DEFAULT '',
	`result` VARCHAR(10) NOT NULL DEFAULT '',
	`result_error` VARCHAR(250) NOT NULL DEFAULT '',
	PRIMARY KEY (`no`),
	UNIQUE INDEX `pid` (`pid`, `number`),
	INDEX `result` (`result`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
");
            #endregion

            #region work_log_order
            // The unique key on pid and number allows one result row per order number per work id.
            SERVER_LOG_DB_INIT_SQL.Add("work_log_order",
            @"
CREATE TABLE IF NOT EXISTS `work_log_order` (
	`no` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`pid` VARCHAR(60) NOT NULL,
	`number` INT(10) UNSIGNED NOT NULL DEFAULT '0',
	`ocode` VARCHAR(230) NOT NULL DEFAULT '',
	`oname` VARCHAR(50) NOT NULL DEFAULT '',
	`gname` VARCHAR(50) NOT NULL DEFAULT '',
	`sender` VARCHAR(30) NOT NULL DEFAULT '',
	`sendno` VARCHAR(30) NOT NULL DEFAULT '',
	`result` VARCHAR(10) NOT NULL DEFAULT '',
	`result_error` VARCHAR(250) NOT NULL DEFAULT '',
	PRIMARY KEY (`no`),
	UNIQUE INDEX `pid` (`pid`, `number`),
	INDEX `result` (`result`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
");
            #endregion

            #region work_log_prod
            // state is varchar(10) with 대기 as its default. The unique key on pid and code allows
            // one row per product per work id.
            SERVER_LOG_DB_INIT_SQL.Add("work_log_prod",
            @"
CREATE TABLE IF NOT EXISTS `work_log_prod` (
	`no` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`pid` VARCHAR(60) NOT NULL,
	`code` VARCHAR(40) NOT NULL,
	`slave_reg_code` VARCHAR(30) NOT NULL DEFAULT '',
	`site_code` VARCHAR(10) NOT NULL DEFAULT '',
	`site_id` VARCHAR(40) NOT NULL DEFAULT '',
	`state` VARCHAR(10) NOT NULL DEFAULT '대기',
	`msg` VARCHAR(250) NOT NULL DEFAULT '',
	PRIMARY KEY (`no`),
	UNIQUE INDEX `pid` (`pid`, `code`),
	INDEX `slave_reg_code` (`slave_reg_code`),
	INDEX `state` (`state`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
");
            #endregion
        }

        /// <summary>
        /// Designer setup runs first, then DBSqlSet fills the lists. Both finish in the
        /// constructor, so the lists are complete before the Shown handler can call InitDO.
        /// </summary>
        public DBInit()
        {
            InitializeComponent();
            DBSqlSet();
        }

        /// <summary>
        /// Creates the database if needed and, when DataTableNm is absent, runs every statement of
        /// the chosen list. The form closes only when the number of successful statements equals
        /// the list size; any other outcome throws an Exception carrying the user-facing message.
        /// This runs on the UI thread, so the window does not repaint while it works.
        /// </summary>
        public void InitDO()
        {
            // Any name other than the client and log database names gets the server product list.
            Dictionary<String, String> dbSql = SERVER_PROD_DB_INIT_SQL;

            // Ordinal, case-sensitive comparison: a name that differs only in letter case falls
            // through to the product list. If DB_Name and LOG_DB_Name are the same string, the
            // client list wins because it is checked first.
            if ( this.DataBaseNm.Equals(AppData.User.DB_Name) )
            {
                dbSql = CLIENT_DB_INIT_SQL;
            }
            else if ( this.DataBaseNm.Equals(AppData.User.LOG_DB_Name) )
            {
                dbSql = SERVER_LOG_DB_INIT_SQL;
            }

            // Counts every successful entry, INSERT and trigger entries included, for the size
            // check after the try block.
            int resultCount = 0;
            // Collects the keys of table-creating entries; keys containing INSERT stay out.
            List<String> tlist = new List<string>();
            try
            {
                // Doubles each backtick so the name stays inside one quoted identifier: a name a`b
                // becomes `a``b` in the SQL text. DBExists receives the unquoted name.
                String quotedDbName = DataBaseNm.Replace("`", "``");

                if ( !m.DBExists(DataBaseNm) )
                {
                    m.Execute(String.Format("CREATE DATABASE /*!32312 IF NOT EXISTS*/ `{0}` CHARACTER SET utf8 COLLATE utf8_general_ci", quotedDbName), false, 1, 500, false);
                }

                // If DataTableNm already exists, nothing below runs and resultCount stays 0. The
                // size check after the try block then throws, so InitDO succeeds only when this
                // table is absent at the moment the form is shown.
                if ( !m.TableExists(DataTableNm) )
                {
                    // The scripts name their tables without a database, so they are created in the
                    // database selected here.
                    m.Execute(String.Format("use `{0}`", quotedDbName), false, 1, 500, false);

                    // Runs the entries in the dictionary's enumeration order. A CREATE TABLE IF
                    // NOT EXISTS entry also succeeds when its table exists, so a table left over
                    // from an earlier partial run does not stop the loop. The trigger entries have
                    // no such guard.
                    foreach ( KeyValuePair<String, String> q in dbSql )
                    {
                        // The step counts as a success only when Execute returns an int. Any other
                        // result, null included, is treated as a failure.
                        if ( !(m.Execute(q.Value, CommonLib.BeatMysql.ExecuteType.NonQuery, "실패") is int) )
                        {
                            // Stops at the first failure so later entries that need this one's
                            // table do not run. Tables created so far stay in place: MySQL commits
                            // DDL statements implicitly and MyISAM has no transactions. A stopped
                            // run therefore leaves a partial schema, and the size check below
                            // throws.
                            break;
                        }
                        else
                        {
                            // String.Contains is ordinal and case-sensitive, so only keys with
                            // upper-case INSERT are left out of tlist. The three trigger keys end
                            // in _INSERT and are left out as well. They still count in
                            // resultCount.
                            if ( !q.Key.Contains("INSERT") )
                            {
                                tlist.Add(q.Key);
                            }
                            resultCount++;
                        }
                    }
                }
            }
            catch(Exception ex )
            {
                // Only an exception whose message contains this text passes on to the caller. Just
                // the text is carried over: the new Exception has the base type and a fresh stack
                // trace, and the original is not attached as InnerException.
                if(ex.Message.Contains("설치 후 최초 로그인시"))
                {
                    throw new Exception(ex.Message);
                }

                // Any other exception is shown to the user and swallowed here. Execution continues
                // to the size check, which then throws because the loop did not reach the end. The
                // user sees this box first, then whatever the caller does with that exception.
                MessageBox.Show("초기 DB를 설치하는 중 오류가 발생했습니다.\n오류가 계속되면 " + Program.a.sp + " 본사로 문의 주십시오.\nERROR[012] DB NOT");
            }

            // Worked example: the client list holds 25 entries, 4 of them INSERTs. If the loop
            // stops after 10 successes, 10 ≠ 25 and this throws. INSERT and trigger entries count
            // toward the total just like tables.
            if ( dbSql.Count != resultCount )
            {
                throw new Exception("초기 DB를 설치하는 중 오류가 발생했습니다.\n오류가 계속되면 " + Program.a.sp + " 본사로 문의 주십시오.");
            }

            // Reached only when every entry succeeded.
            this.Close();
        }

        /// <summary>
        /// Fires once, after the form is first displayed.
        /// </summary>
        private void DBInit_Shown(object sender, EventArgs e)
        {
            // Processes pending window messages so the labels and loading image are painted before
            // the UI thread is blocked.
            Application.DoEvents();
            // Holds the UI thread for one second with the window visible before the work starts.
            System.Threading.Thread.Sleep(1000);
            // Repaints the form synchronously. InitDO then blocks the UI thread until it returns
            // or throws, and exceptions from it are not caught in this handler.
            this.Refresh();
            InitDO();
        }

        /// <summary>
        /// Runs a command line through cmd.exe without a console window and waits at most Timeout
        /// milliseconds for it.
        /// </summary>
        private static void ExecuteCommand(string Command, int Timeout)
        {
            ProcessStartInfo ProcessInfo;
            Process Process;

            // /C makes cmd.exe exit once the command finishes. The command text is appended as is,
            // so paths containing spaces must arrive already quoted.
            ProcessInfo = new ProcessStartInfo("cmd.exe", "/C " + Command);
            // CreateNoWindow takes effect only because UseShellExecute is false on the next line.
            ProcessInfo.CreateNoWindow = true;
            ProcessInfo.UseShellExecute = false;

            Process = Process.Start(ProcessInfo);
            // Returns when the process exits or after Timeout milliseconds, whichever comes first.
            // A value of -1 waits without limit.
            Process.WaitForExit(Timeout);
            // Releases the process handle only; a command still running after the timeout keeps
            // running.
            Process.Close();
        }

        /// <summary>
        /// Returns the CREATE TABLE text for tableNm without executing it, or "" when the name is
        /// unknown or building any template threw.
        /// </summary>
        public String getMakeSQLAddTable(String tableNm)
        {
            try
            {
                // Only templates containing {0} or {1} for the engine use this value; the others
                // state InnoDB or MyISAM in their text.
                String engine = AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT ? "MyISAM" : "InnoDB";
                // This dictionary is rebuilt on every call. A repeated key in the Adds below
                // throws ArgumentException, which the catch at the end swallows, and from then on
                // every call returns "".
                Dictionary<String, String> queryArr = new Dictionary<String, String>();
                #region order_wprice
                // Every template here passes through String.Format. A literal { or } must be
                // written {{ or }}, or String.Format throws FormatException. That exception is
                // caught at the end of the method, so a single bad brace makes every name return
                // "". In order_wprice, adtype and adtiming are nullable enums with defaults.
                queryArr.Add("order_wprice",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `order_wprice` (
    `number` int(11) unsigned NOT NULL auto_increment COMMENT 'PK',
    `wdate` datetime NOT NULL COMMENT '등록일',
    `wid` varchar(20) NOT NULL COMMENT '등록자',
    `site_code` varchar(10) NOT NULL COMMENT '사이트코드',
    `site_id` varchar(40) NOT NULL COMMENT '사이트ID',
    `tax` int(11) NOT NULL default '0' COMMENT '수수료',
    `pcode` mediumtext NULL COMMENT '특정상품코드',
    `pcode_cnt` int(11) NOT NULL default '0' COMMENT '상품코드갯수(특정)',
    `master_mode` tinyint(1) NOT NULL default '0' COMMENT '마스터모드여부',
    `regist` tinyint(1) NOT NULL default '0' COMMENT '적용',
    `adtype` enum('TAX','EXPRESSION') default 'TAX' NULL COMMENT '계산방식',
    `expression` varchar(100) NULL default '' COMMENT '수식',
    `adtiming` enum('수집시 자동적용','수동적용') default '수동적용' NULL COMMENT '적용시점',
    PRIMARY KEY  (`number`),
    KEY `site_code` (`site_code`),
    KEY `site_id` (`site_id`),
    KEY `regist` (`regist`),
    KEY `adtiming` (`adtiming`)
 ) ENGINE={0} DEFAULT CHARSET=utf8 COMMENT='업체공급가매칭테이블';
", engine));
                #endregion

                #region order_wprice1
                // One cost price per site_code, site_id and pcode. Unique key size under utf8: (10
                // + 40 + 100) × 3 = 450 bytes.
                queryArr.Add("order_wprice1",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `order_wprice1` (
	`number` BIGINT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`wid` VARCHAR(20) NOT NULL COMMENT '등록자',
	`site_code` VARCHAR(10) NOT NULL COMMENT '사이트코드',
	`site_id` VARCHAR(40) NOT NULL COMMENT '사이트ID',
	`pcode` VARCHAR(100) NOT NULL DEFAULT '' COMMENT '상품코드',
	`wprice1` BIGINT(20) NOT NULL DEFAULT '0' COMMENT '원가',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `site_code_site_id_pcode` (`site_code`, `site_id`, `pcode`),
	INDEX `site_code` (`site_code`),
	INDEX `site_id` (`site_id`),
    INDEX `pcode` (`pcode`)
 ) ENGINE={0} DEFAULT CHARSET=utf8 COMMENT='업체원가매칭테이블';
", engine));
                #endregion

                #region contacts
                // The engine is InnoDB in the text. The engine argument is passed anyway, and
                // String.Format accepts an argument the text never references.
                queryArr.Add("contacts",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `contacts` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `wid` varchar(20) NOT NULL COMMENT '등록자',
    `name` varchar(30) NOT NULL COMMENT '이름',
    `tel` varchar(20) NOT NULL COMMENT '전화번호',
    `fax` varchar(20) NOT NULL COMMENT '팩스',
    `email` varchar(50) NOT NULL COMMENT '이메일',
    `memo` varchar(250) NOT NULL COMMENT '메모',
    `secret` varchar(20) NOT NULL COMMENT '공유',
    PRIMARY KEY  (`number`),
    KEY `wid` (`wid`),
    KEY `secret` (`secret`),
    KEY `name` (`name`)
 ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='주소록 테이블';
", engine));
                #endregion

                #region contacts_cate
                queryArr.Add("contacts_cate",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `contacts_cate` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'PK',
    `cname` varchar(30) NOT NULL default '' COMMENT '카테고리명',
    `rid` smallint(6) NOT NULL default '0' COMMENT '정렬번호(사용안함)',
    `parent` int(11) NOT NULL,
    `wid` varchar(20) NOT NULL COMMENT '등록자',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `name` (`cname`,`parent`),
    KEY `wid` (`wid`),
    KEY `cname` (`cname`)
 ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='주소록 그룹테이블';
", engine));
                #endregion

                #region contacts_cate_match
                queryArr.Add("contacts_cate_match",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `contacts_cate_match` (
    `number` int(10) unsigned NOT NULL auto_increment COMMENT 'pk',
    `pnum` varchar(10) NOT NULL COMMENT '주소록pk',
    `cnum` int(11) NOT NULL COMMENT '그룹pk',
    `wid` varchar(20) NOT NULL COMMENT '소유자',
    PRIMARY KEY  (`number`),
    UNIQUE KEY `pnum` (`pnum`,`wid`),
    KEY `wid` (`wid`),
    KEY `cnum` (`cnum`)
 ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='소유자별 주소록 그룹매칭 테이블';
", engine));
                #endregion

                #region delete_log
             // delCode varchar(250) is indexed: 250 × 3 = 750 bytes, within both MyISAM's
             // 1000-byte key limit and InnoDB's 767-byte column limit.
             queryArr.Add("delete_log",
                   String.Format(@"
 CREATE TABLE IF NOT EXISTS `delete_log` (
	`number` INT(10) unsigned NOT NULL auto_increment,
	`wdate` datetime NOT NULL,
	`wid` varchar(20) NOT NULL,
	`type` enum('PROD','ORDER','CS','SET') NOT NULL DEFAULT 'PROD',
	`delCode` varchar(250) NOT NULL COMMENT '삭제코드(상품코드/주문번호/문의자)',
	`delMsg` varchar(250) NOT NULL COMMENT '로그메세지',
	PRIMARY KEY (`number`),
	KEY `wid` (`wid`),
	KEY `type` (`type`),
	KEY `delCode` (`delCode`),
    KEY `wdate` (`wdate`)
 ) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='상품/주문/문의 삭제 로그테이블';
", engine));
                #endregion

                #region shop_detail_mall_content
             // One description row per site_id, site_code and code; the engine is InnoDB in the
             // text. Those three columns are nullable, and rows with NULL in any of them do not
             // collide in the unique key.
             queryArr.Add("shop_detail_mall_content",
                   String.Format(@"
 CREATE TABLE IF NOT EXISTS `shop_detail_mall_content` (
	`number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`code` VARCHAR(40) NULL DEFAULT NULL,
	`site_code` VARCHAR(10) NULL DEFAULT NULL,
	`site_id` VARCHAR(40) NULL DEFAULT NULL,
	`content` LONGTEXT NULL,
	`content2` MEDIUMTEXT NULL,
	`content3` MEDIUMTEXT NULL,
	`eng_content` LONGTEXT NULL COMMENT '영어상세설명',
	`china_content` LONGTEXT NULL COMMENT '중국어상세설명',
	`japan_content` LONGTEXT NULL COMMENT '일본어상세설명',
	`img1` VARCHAR(50) NULL DEFAULT NULL,
	`img2` VARCHAR(50) NULL DEFAULT NULL,
	`img3` VARCHAR(50) NULL DEFAULT NULL,
	`img4` VARCHAR(50) NULL DEFAULT NULL,
	`img5` VARCHAR(50) NULL DEFAULT NULL,
	`img6` VARCHAR(50) NULL DEFAULT NULL,
	`img7` VARCHAR(50) NULL DEFAULT NULL,
	`img8` VARCHAR(50) NULL DEFAULT NULL,
	`img9` VARCHAR(50) NULL DEFAULT NULL,
	`img10` VARCHAR(50) NULL DEFAULT NULL,
	PRIMARY KEY (`number`),
	UNIQUE KEY `pnumber` (`site_id`, `site_code`, `code`),
	KEY `code` (`code`),
	KEY `site_code` (`site_code`),
	KEY `site_id` (`site_id`)
 ) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='상품 쇼핑몰별 상세설명';
", engine));
                #endregion

                #region shop_preset
                // No format arguments and no braces in the text, so String.Format returns it
                // unchanged. The engine is MyISAM here, as in the product list's shop_preset.
                queryArr.Add("shop_preset",
                    String.Format(@"
CREATE TABLE IF NOT EXISTS `shop_preset` (
	`number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`wid` VARCHAR(30) NOT NULL,
	`subject` VARCHAR(100) NOT NULL,
	`preset_data` TEXT NOT NULL,
	PRIMARY KEY (`number`),
	INDEX `subject` (`subject`)
)
COMMENT='상품 퀵작업 프리셋 데이터'
COLLATE='utf8_general_ci'
ENGINE=MyISAM;
"));
                #endregion
                // This column text is spliced into order_custom at {0}. It must end with a comma
                // because the template continues with memo right after the placeholder. Both
                // branches define customCode, which the customCode index in that table requires.
                // Only the amp_shop and amp_fensatec program codes also get customName. The
                // ProgramCode comparison is ordinal and case-sensitive.
                String tempField = AppData.User.ProgramCode.Equals("amp_shop") || AppData.User.ProgramCode.Equals("amp_fensatec") ?
                                @"
    `customName` VARCHAR(100) NULL DEFAULT '' COMMENT '품목명',
    `customCode` VARCHAR(100) NULL DEFAULT '' COMMENT '품목코드'," : @"
    `customCode` VARCHAR(100) NULL DEFAULT '' COMMENT '누리벨코드',";
               
                #region order_custom
                // {0} is tempField and {1} is the engine. pcode and optCode are indexed
                // varchar(250): 750 bytes each, within InnoDB's 767-byte column limit and MyISAM's
                // 1000.
                queryArr.Add("order_custom",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `order_custom` (
	`number` INT(11) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'PK',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`wid` VARCHAR(20) NOT NULL COMMENT '등록자',
	`site_code` VARCHAR(10) NOT NULL COMMENT '사이트코드',
	`site_id` VARCHAR(40) NOT NULL COMMENT '사이트ID',
	`pcode` VARCHAR(250) NOT NULL COMMENT '사이트상품코드',
	`optCode` VARCHAR(250) NOT NULL DEFAULT '' COMMENT '옵션코드',
	`wprice1` INT(11) NOT NULL DEFAULT '0' COMMENT '원가',
	`wprice2` INT(11) NOT NULL DEFAULT '0' COMMENT '공급가',{0}
	`memo` VARCHAR(250) NULL DEFAULT '' COMMENT '메모',
	`regist` TINYINT(1) NOT NULL DEFAULT '0' COMMENT '적용',
	PRIMARY KEY (`number`),
	INDEX `site_code` (`site_code`),
	INDEX `site_id` (`site_id`),
	INDEX `pcode` (`pcode`),
	INDEX `optCode` (`optCode`),
	INDEX `customCode` (`customCode`)
 ) ENGINE={1} DEFAULT CHARSET=utf8 COMMENT='업체 전용 매칭테이블';
", tempField, engine));
                #endregion

                #region matchin_custom
                // The lookup key is matching_custom; the region label above spells it differently.
                queryArr.Add("matching_custom",
                    String.Format(@"
 CREATE TABLE IF NOT EXISTS `matching_custom` (
	`number` INT(11) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'PK',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`wid` VARCHAR(20) NOT NULL COMMENT '등록자',
	`site_code` VARCHAR(10) NOT NULL COMMENT '사이트코드',
	`site_id` VARCHAR(40) NOT NULL COMMENT '사이트ID',
	`pcode` VARCHAR(250) NOT NULL COMMENT '사이트상품코드',
    `opt` text NOT NULL COMMENT '옵션',
    `customer` VARCHAR(20) NOT NULL COMMENT '거래처',
    `itemcode` VARCHAR(20) NOT NULL COMMENT '품목번호',
    `sendnoname` VARCHAR(50) NOT NULL COMMENT '송장상품명',
	`memo` VARCHAR(100) NULL DEFAULT '' COMMENT '메모',
	`regist` TINYINT(1) NOT NULL DEFAULT '0' COMMENT '적용',
	PRIMARY KEY (`number`),
	INDEX `site_code` (`site_code`),
	INDEX `site_id` (`site_id`),
	INDEX `pcode` (`pcode`),
	INDEX `itemcode` (`itemcode`)
 ) ENGINE={0} DEFAULT CHARSET=utf8 COMMENT='aldavel 전용 매칭테이블';
", engine));
                #endregion

                #region order_master_inven
                // CREATE TABLE without IF NOT EXISTS, as in the templates after it. Running this
                // text on a database that already has the table fails with a table-exists error.
                // The unique key on sku_code and order_pk allows one row per SKU per order.
                queryArr.Add("order_master_inven",
                    String.Format(@"
CREATE TABLE `order_master_inven` (
	`number` BIGINT(10) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'DB번호',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`master_code` VARCHAR(40) NOT NULL COMMENT '마스터코드',
	`sku_code` VARCHAR(60) NOT NULL COMMENT 'SKU코드',
	`stock` INT(10) NOT NULL COMMENT '매칭재고',
	`order_pk` INT(10) UNSIGNED NOT NULL COMMENT 'order_master DB 번호',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `sku_code_2` (`sku_code`, `order_pk`),
	INDEX `sku_code` (`sku_code`),
	INDEX `order_pk` (`order_pk`)
) ENGINE={0} DEFAULT CHARSET=utf8 COMMENT='주문매칭현황';
", engine));
                #endregion

                #region shop_opt_inven
                // The engine is InnoDB in the text. opt_name varchar(255) is indexed whole: 255 ×
                // 3 = 765 bytes, two bytes under InnoDB's 767-byte column limit. A longer column
                // would need a prefix index.
                queryArr.Add("shop_opt_inven",
                    String.Format(@"
CREATE TABLE `shop_opt_inven` (
	`number` BIGINT(10) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'DB번호',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`wid` VARCHAR(20) NOT NULL COMMENT '등록자',
	`site_code` VARCHAR(40) NOT NULL COMMENT '사이트코드',
	`site_id` VARCHAR(40) NOT NULL COMMENT '사이트아이디',
	`master_code` VARCHAR(60) NOT NULL COMMENT '마스터코드',
	`opt_name` VARCHAR(255) NOT NULL COMMENT '옵션',
	`uniq` CHAR(40) NOT NULL COMMENT '사이트코드,사이트아이디,마스터코드,옵션명을 더한 고유값',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `uniq` (`uniq`),
	INDEX `master_code` (`master_code`),
	INDEX `opt_name` (`opt_name`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='주문매칭현황';
", engine));
                #endregion

                #region shop_opt_inven_sub
                // The unique key on inv_pk, sku_code and master_code allows one row per SKU and
                // master code per shop_opt_inven row. stock is unsigned, so a negative value is
                // rejected in strict mode and clipped to 0 otherwise.
                queryArr.Add("shop_opt_inven_sub",
                    String.Format(@"
CREATE TABLE `shop_opt_inven_sub` (
	`number` BIGINT(10) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'DB번호',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`inv_pk` INT(10) UNSIGNED NOT NULL COMMENT 'shop_opt_inven 테이블 DB번호',
	`master_code` VARCHAR(40) NOT NULL COMMENT '마스터코드',
	`sku_code` VARCHAR(60) NOT NULL COMMENT 'SKU코드',
	`opt` VARCHAR(60) NOT NULL COMMENT '옵션명',
	`stock` INT(10) UNSIGNED NOT NULL COMMENT '재고',
	PRIMARY KEY (`number`),
    UNIQUE INDEX `inv_pk2` (`inv_pk`, `sku_code`, `master_code`),
	INDEX `inv_pk` (`inv_pk`),
	INDEX `sku_code` (`sku_code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='주문매칭현황';
", engine));
                #endregion

                #region shop_opt_inven_cmt
                queryArr.Add("shop_opt_inven_cmt",
                    String.Format(@"
CREATE TABLE `shop_opt_inven_cmt` (
	`number` INT(11) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'DB번호',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`wdate_ymd` INT(11) UNSIGNED NOT NULL COMMENT '등록일',
	`wid` VARCHAR(20) NOT NULL COMMENT '작업자',
	`type` ENUM('SYSTEM','USER') NOT NULL COMMENT '작업유형',
	`code` VARCHAR(60) NOT NULL COMMENT '마스터코드',
	`order_pk` INT(11) UNSIGNED NOT NULL COMMENT '주문DB번호',
	`msg` MEDIUMTEXT NOT NULL COMMENT '메세지',
	PRIMARY KEY (`number`),
	INDEX `code` (`code`),
	INDEX `order_pk` (`order_pk`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='주문매칭현황';
", engine));
                #endregion

                #region order_erp_cmt
                queryArr.Add("order_erp_cmt",
                    String.Format(@"
CREATE TABLE `order_erp_cmt` (
	`number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`wdate` DATETIME NOT NULL DEFAULT '0000-00-00 00:00:00',
	`wdate_ymd` INT(11) NOT NULL DEFAULT '0',
	`type` ENUM('SYSTEM','USER') NOT NULL DEFAULT 'SYSTEM',
	`pnumber` INT(11) NOT NULL DEFAULT '0',
	`wid` VARCHAR(20) NOT NULL DEFAULT '',
	`msg` MEDIUMTEXT NOT NULL,
	PRIMARY KEY (`number`),
	INDEX `wdate` (`wdate`, `wdate_ymd`, `wid`),
	INDEX `pcode` (`pnumber`),
	INDEX `type` (`type`),
	INDEX `msg` (`msg`(45))
) ENGINE={0} DEFAULT CHARSET=utf8 COMMENT='주문 erp 연동 로그테이블';
", engine));
                #endregion

                #region order_telcmt
                // time holds call length in seconds, separate from starttime and endtime.
                queryArr.Add("order_telcmt",
                    String.Format(@"
CREATE TABLE `order_telcmt` (
  `number` int(10) unsigned NOT NULL AUTO_INCREMENT COMMENT 'DB번호',
  `wdate` datetime NOT NULL COMMENT '등록일',
  `wdate_ymd` int(11) unsigned NOT NULL COMMENT '등록일(날짜)',
  `starttime` datetime NOT NULL COMMENT '통화시작시간',
  `endtime` datetime NOT NULL COMMENT '통화종료시간',
  `wid` varchar(20) NOT NULL COMMENT '사용자ID',
  `type` enum('SYSTEM','USER') NOT NULL COMMENT '자동/직접입력 등록여부',
  `tel` varchar(30) NOT NULL COMMENT '발신자번호',
  `pnumber` int(11) unsigned NOT NULL COMMENT '매칭DB번호',
  `time` int(10) unsigned NOT NULL COMMENT '통화시간(초단위)',
  `msg` mediumtext NOT NULL COMMENT '메모',
  PRIMARY KEY (`number`),
  KEY `msg` (`msg`(45)),
  KEY `type` (`type`),
  KEY `wdate` (`wdate`,`wdate_ymd`,`wid`,`time`)
) ENGINE={0} DEFAULT CHARSET=utf8 COMMENT='주문 CTI연동 통화이력 테이블';
", engine));
                #endregion

                #region shop_opt_coupang
                // The unique key on code, opt1 and opt2 takes (40 + 110 + 110) × 3 = 780 bytes,
                // under InnoDB's 3072-byte limit for a whole key.
                queryArr.Add("shop_opt_coupang",
                    String.Format(@"
CREATE TABLE `shop_opt_coupang` (
	`number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'PK',
	`wdate` DATETIME NOT NULL DEFAULT '0000-00-00 00:00:00' COMMENT '등록일',
	`type` ENUM('NONE','SELECT') NOT NULL DEFAULT 'SELECT' COMMENT '종류 SELECT: 선택형, NONE:옵션없음',
	`code` VARCHAR(40) NOT NULL COMMENT '마스터상품코드',
	`opt1` VARCHAR(110) NOT NULL COMMENT '옵션명1',
	`opt2` VARCHAR(110) NOT NULL DEFAULT '' COMMENT '옵션명2',
	`misc1` VARCHAR(60) NOT NULL DEFAULT '' COMMENT '옵션타입명1',
	`misc2` VARCHAR(60) NULL DEFAULT NULL COMMENT '옵션타입명2',
	`sub_opt1` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명1',
	`sub_opt2` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명2',
	`sub_opt3` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명3',
	`sub_opt4` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명4',
	`sub_opt5` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명5',
	`sub_opt6` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명6',
	`sub_opt7` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명7',
	`sub_opt8` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명8',
	`sub_opt9` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명9',
	`sub_opt10` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명10',
	`sub_opt11` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명11',
	`sub_opt12` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명12',
	`sub_opt13` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명13',
	`sub_opt14` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명14',
	`sub_opt15` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명15',
	`sub_opt16` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명16',
	`sub_opt17` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명17',
	`sub_opt18` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명18',
	`sub_opt19` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명19',
	`sub_opt20` VARCHAR(110) NULL DEFAULT NULL COMMENT '비노출옵션명20',
	`sub_misc1` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명1',
	`sub_misc2` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명2',
	`sub_misc3` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명3',
	`sub_misc4` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명4',
	`sub_misc5` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명5',
	`sub_misc6` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명6',
	`sub_misc7` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명7',
	`sub_misc8` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명8',
	`sub_misc9` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명9',
	`sub_misc10` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명10',
	`sub_misc11` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명11',
	`sub_misc12` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명12',
	`sub_misc13` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명13',
	`sub_misc14` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명14',
	`sub_misc15` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명15',
	`sub_misc16` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명16',
	`sub_misc17` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명17',
	`sub_misc18` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명18',
	`sub_misc19` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명19',
	`sub_misc20` VARCHAR(60) NULL DEFAULT NULL COMMENT '비노출옵션타입명20',
	`cate_code` INT(10) NOT NULL DEFAULT '0' COMMENT '카테고리코드',
	`price` INT(10) NOT NULL DEFAULT '0' COMMENT '판매가',
	`sale_price` INT(10) NOT NULL DEFAULT '0' COMMENT '할인률 기준가',
	`stock` INT(10) NOT NULL DEFAULT '0' COMMENT '판매수량',
	`soldout` TINYINT(1) UNSIGNED NOT NULL DEFAULT '0' COMMENT '품절여부',
	`use_barcode` ENUM('','Y','N') NOT NULL DEFAULT '' COMMENT '바코드사용여부 공란:상품정보, Y: 사용, N:사용안함',
	`barcode` VARCHAR(50) NULL DEFAULT NULL COMMENT '바코드번호',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `code_opt1_opt2` (`code`, `opt1`, `opt2`),
	INDEX `code` (`code`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='쿠팡 옵션 테이블';
", engine));
                #endregion

                #region shop_detail_coupang
                queryArr.Add("shop_detail_coupang",
                    String.Format(@"
CREATE TABLE `shop_detail_coupang` (
	`number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`code` VARCHAR(40) NOT NULL,
	`opt1` VARCHAR(110) NOT NULL COMMENT '옵션명1',
	`opt2` VARCHAR(110) NOT NULL DEFAULT '' COMMENT '옵션명2',
	`img1` VARCHAR(150) NOT NULL DEFAULT 'Y' COMMENT '대표이미지',
	`img2` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지1',
	`img3` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지2',
	`img4` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지3',
	`img5` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지4',
	`img6` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지5',
	`img7` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지6',
	`img8` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지7',
	`img9` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지8',
	`img10` VARCHAR(150) NULL DEFAULT NULL COMMENT '기타이미지9',
	`img_sub` VARCHAR(150) NULL DEFAULT NULL COMMENT '직사각형이미지',
	`content` LONGTEXT NULL COMMENT '상세설명',
	`siil_data` TEXT NULL COMMENT '품목정보',
	`use_cert` ENUM('','A','B','C') NOT NULL DEFAULT '' COMMENT '인증정보사용여부 공란:상품정보, A:사용, B:상세설명참조, C:사용안함',
	`cert` TEXT NULL COMMENT '인증정보',
	`tax` ENUM('','Y','N') NOT NULL DEFAULT '' COMMENT '과세여부 공란:상품정보, Y:과세, N:면세',
	`manage_code` VARCHAR(60) NULL DEFAULT NULL COMMENT '업체상품코드',
	`model` VARCHAR(200) NULL DEFAULT NULL COMMENT '모델명',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `code_opt1_opt2` (`code`, `opt1`, `opt2`),
	INDEX `code` (`code`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='쿠팡 옵션 상세테이블';
", engine));
                #endregion

                #region user_replace
                // The engine is InnoDB in the text. weight DECIMAL(10,2) holds values up to
                // 99999999.99.
                queryArr.Add("user_replace",
                    String.Format(@"
CREATE TABLE `user_replace` (
	`number` INT(11) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'DB번호',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`wid` VARCHAR(50) NOT NULL COMMENT '등록자',
	`src_word` VARCHAR(200) NOT NULL COMMENT '상품명',
	`dec_word` VARCHAR(200) NOT NULL COMMENT '변경상품명',
	`price` INT(11) NOT NULL DEFAULT '0' COMMENT '판매단가',
	`weight` DECIMAL(10,2) NOT NULL DEFAULT '0.00' COMMENT '무게',
	`memo` VARCHAR(200) NOT NULL COMMENT '비고',
	PRIMARY KEY (`number`),
	INDEX `src_word` (`src_word`),
	INDEX `dec_word` (`dec_word`),
	INDEX `memo` (`memo`)
) ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='커스텀정리규칙';
", engine));
                #endregion

                #region order_beldaro
                // uniq is unique, so a second row with the same hash is rejected. misc1 to misc10
                // are NOT NULL without defaults, so in strict mode every INSERT must supply them.
                queryArr.Add("order_beldaro",
                    String.Format(@"
CREATE TABLE `order_beldaro` (
	`number` INT(11) UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'PK',
	`wid` VARCHAR(20) NOT NULL COMMENT '작업자',
	`site_code` VARCHAR(10) NOT NULL COMMENT '사이트코드',
	`site_id` VARCHAR(40) NOT NULL COMMENT '사이트ID',
	`month` MEDIUMINT(9) NOT NULL COMMENT '정산기준월',
	`wdate` DATETIME NOT NULL COMMENT '등록일',
	`type` ENUM('정산','취소','배송비') NOT NULL COMMENT '주문타입',
	`remit_date` DATETIME NOT NULL COMMENT '정산일',
	`ocode` VARCHAR(230) NOT NULL COMMENT '주문번호',
	`pcode` VARCHAR(60) NOT NULL COMMENT '상품코드',
	`master_code` VARCHAR(60) NOT NULL COMMENT '마스터상품코드',
	`pname` VARCHAR(400) NOT NULL COMMENT '상품명',
	`popt` TEXT NOT NULL COMMENT '옵션',
	`count` SMALLINT(6) NOT NULL DEFAULT '0' COMMENT '수량',
	`oname` VARCHAR(50) NOT NULL COMMENT '주문자명',
	`price` BIGINT(20) NOT NULL DEFAULT '0' COMMENT '정산금액',
	`misc1` VARCHAR(200) NOT NULL,
	`misc2` VARCHAR(60) NOT NULL,
	`misc3` VARCHAR(60) NOT NULL,
	`misc4` VARCHAR(60) NOT NULL,
	`misc5` VARCHAR(60) NOT NULL,
	`misc6` VARCHAR(60) NOT NULL,
	`misc7` VARCHAR(60) NOT NULL,
	`misc8` VARCHAR(60) NOT NULL,
	`misc9` VARCHAR(60) NOT NULL,
	`misc10` VARCHAR(60) NOT NULL,
	`uniq` CHAR(40) NOT NULL COMMENT '주문중복방지해쉬값',
	PRIMARY KEY (`number`),
	UNIQUE INDEX `uniq` (`uniq`),
	INDEX `wdate` (`wdate`),
	INDEX `ocode` (`ocode`),
	INDEX `pcode` (`pcode`),
	INDEX `pay_date` (`remit_date`),
	INDEX `oname` (`oname`),
	INDEX `type` (`type`),
	INDEX `site_code_site_id_month` (`site_code`, `site_id`, `month`),
	INDEX `site_code_site_id` (`site_code`, `site_id`)
) ENGINE={0}  DEFAULT CHARSET=utf8 COMMENT='구매확정-norvidex 테이블';
", engine));
                #endregion

                #region order_beldaro_cmt
                queryArr.Add("order_beldaro_cmt",
                    String.Format(@"
CREATE TABLE `order_beldaro_cmt` (
	`number` INT(10) UNSIGNED NOT NULL AUTO_INCREMENT,
	`wdate` DATETIME NOT NULL DEFAULT '0000-00-00 00:00:00',
	`wdate_ymd` INT(11) NOT NULL DEFAULT '0',
	`type` ENUM('SYSTEM','USER') NOT NULL DEFAULT 'SYSTEM',
	`pnumber` INT(11) NOT NULL DEFAULT '0',
	`wid` VARCHAR(20) NOT NULL DEFAULT '',
	`msg` MEDIUMTEXT NOT NULL,
	PRIMARY KEY (`number`),
	INDEX `wdate` (`wdate`, `wdate_ymd`, `wid`),
	INDEX `pcode` (`pnumber`),
	INDEX `type` (`type`),
	INDEX `msg` (`msg`(45))
) ENGINE={0}  DEFAULT CHARSET=utf8 COMMENT='구매확정-norvidex C/S 테이블';
", engine));
                #endregion

                // An unknown tableNm throws KeyNotFoundException, which the catch below swallows.
                return queryArr[tableNm];
            }
            catch (Exception) { }

            // "" is the only failure value: an unknown name, a repeated key and a format error all
            // end here.
            return "";
        }

        /// <summary>
        /// Disposes designer components only on an explicit Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the window has no close button while the scripts run, and TopMost
        /// keeps it above other windows. The Shown handler wired at the end is what starts InitDO.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBInit));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(422, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "안녕하세요? 귀하는 현재 DB서버에 처음 접속하셨습니다.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(319, 48);
            this.label2.TabIndex = 1;
            this.label2.Text = "프로그램이 초기 DB 를 설정하고 있습니다. \r\n이 작업은 특정 계정으로 처음 접속 할 때 1회 실행 됩니다.\r\n\r\n잠시만 기다려 주십시오.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EMP.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(213, 111);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // DBInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 154);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DBInit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB 설정중...";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.DBInit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
