-- EMP seed: the tables EMP reads that its own DBInit does not create (see README, "Database").
-- Load once into the MariaDB the programs use (127.0.0.1):  mysql -h127.0.0.1 -uemp -pemp1234 < seed.sql
-- Columns are those the queries of EMP read and write. Head office tables (`_amp_common`, `fenralix`) get a few
-- rows; the product DB tables (`emp_prod`, the product DB the AMP stand-in's sign-in account names) start empty.
SET NAMES utf8;
SET sql_mode = '';

CREATE DATABASE IF NOT EXISTS `_amp_common` DEFAULT CHARACTER SET utf8;
USE `_amp_common`;

CREATE TABLE IF NOT EXISTS `fenralix_cate` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(20) NOT NULL default '',
  `c1` varchar(10) NOT NULL default '',
  `c2` varchar(10) NOT NULL default '',
  `c3` varchar(10) NOT NULL default '',
  `c4` varchar(10) NOT NULL default '',
  `c1_nm` varchar(100) NOT NULL default '',
  `c2_nm` varchar(100) NOT NULL default '',
  `c3_nm` varchar(100) NOT NULL default '',
  `c4_nm` varchar(100) NOT NULL default '',
  PRIMARY KEY (`number`),
  UNIQUE KEY `code` (`code`),
  KEY `c1` (`c1`,`c2`,`c3`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='기업(공통) 상품분류: code 는 c1c2c3c4 (빈 단계는 _)';

CREATE TABLE IF NOT EXISTS `fenralix_cate_map` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `pcode` varchar(20) NOT NULL default '',
  `acode` varchar(10) NOT NULL default '',
  `ccode` varchar(40) NOT NULL default '',
  `dc1` varchar(40) NOT NULL default '',
  `dc2` varchar(40) NOT NULL default '',
  `dc3` varchar(40) NOT NULL default '',
  `dc4` varchar(40) NOT NULL default '',
  PRIMARY KEY (`number`),
  KEY `pcode` (`pcode`,`acode`),
  KEY `ccode` (`ccode`,`acode`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='공통분류 -> 쇼핑몰 분류 매핑';

CREATE TABLE IF NOT EXISTS `shop_madein` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `madeinType` varchar(20) NOT NULL default '',
  `madein_big` varchar(60) NOT NULL default '',
  `madein_detail` varchar(60) NOT NULL default '',
  `code` varchar(20) NOT NULL default '',
  PRIMARY KEY (`number`),
  KEY `madeinType` (`madeinType`,`madein_big`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='원산지 목록';

CREATE TABLE IF NOT EXISTS `amp_pcertInfo` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `sitecode` varchar(10) NOT NULL default '',
  `ccode` varchar(20) NOT NULL default '',
  `cname` varchar(100) NOT NULL default '',
  `rc1` varchar(20) NOT NULL default '',
  `rc1_nm` varchar(100) NOT NULL default '',
  `rc2` varchar(20) NOT NULL default '',
  `rc2_nm` varchar(100) NOT NULL default '',
  PRIMARY KEY (`number`),
  KEY `sitecode` (`sitecode`,`ccode`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='쇼핑몰별 인증정보 코드';

CREATE TABLE IF NOT EXISTS `fenralix_site_cate` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `acode` varchar(10) NOT NULL default '',
  `ccode` varchar(40) NOT NULL default '',
  `dc1` varchar(40) NOT NULL default '',
  `dc2` varchar(40) NOT NULL default '',
  `dc3` varchar(40) NOT NULL default '',
  `dc4` varchar(40) NOT NULL default '',
  `dc5` varchar(40) NOT NULL default '',
  `dc1_nm` varchar(100) NOT NULL default '',
  `dc2_nm` varchar(100) NOT NULL default '',
  `dc3_nm` varchar(100) NOT NULL default '',
  `dc4_nm` varchar(100) NOT NULL default '',
  `dc5_nm` varchar(100) NOT NULL default '',
  PRIMARY KEY (`number`),
  KEY `acode` (`acode`,`ccode`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='쇼핑몰 분류 (개별카테고리)';

CREATE TABLE IF NOT EXISTS `coupang_cate` (
  `cate_id` int(11) NOT NULL,
  `cate_name` varchar(200) NOT NULL default '',
  `buy1` varchar(60) NOT NULL default '',
  `buy2` varchar(60) NOT NULL default '',
  `buy3` varchar(60) NOT NULL default '',
  `buy4` varchar(60) NOT NULL default '',
  `basic_buy` varchar(60) NOT NULL default '',
  PRIMARY KEY (`cate_id`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='쿠팡 분류와 구매옵션 타입';

CREATE TABLE IF NOT EXISTS `esm_matching` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `SiteId` varchar(5) NOT NULL default '',
  `SiteCategoryCode` varchar(20) NOT NULL default '',
  `SiteCategoryLCode` varchar(20) NOT NULL default '',
  `SiteCategoryMCode` varchar(20) NOT NULL default '',
  `SiteCategorySCode` varchar(20) NOT NULL default '',
  `SiteCategoryDCode` varchar(20) NOT NULL default '',
  `SDCategoryCode` varchar(40) NOT NULL default '',
  PRIMARY KEY (`number`),
  KEY `site` (`SiteId`,`SiteCategoryCode`),
  KEY `SDCategoryCode` (`SDCategoryCode`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='ESM 분류 -> 표준(SD) 분류';

INSERT IGNORE INTO `fenralix_cate` (`number`,`code`,`c1`,`c2`,`c3`,`c4`,`c1_nm`,`c2_nm`,`c3_nm`,`c4_nm`) VALUES
 (1,'01______','01','','','','패션의류','','',''),
 (2,'0101____','01','01','','','패션의류','여성의류','',''),
 (3,'010101__','01','01','01','','패션의류','여성의류','원피스',''),
 (4,'01010101','01','01','01','01','패션의류','여성의류','원피스','미니원피스'),
 (5,'02______','02','','','','식품','','',''),
 (6,'0201____','02','01','','','식품','과일','',''),
 (7,'020101__','02','01','01','','식품','과일','사과','');
INSERT IGNORE INTO `fenralix_cate_map` (`number`,`pcode`,`acode`,`ccode`,`dc1`,`dc2`,`dc3`,`dc4`) VALUES
 (1,'01010101','A077','1001','10','1001','100101','1001010'),
 (2,'020101__','A077','2001','20','2001','200101','');
INSERT IGNORE INTO `shop_madein` (`number`,`madeinType`,`madein_big`,`madein_detail`,`code`) VALUES
 (1,'국내','서울특별시','강남구','0101'),(2,'국내','경기도','수원시','0201'),(3,'해외','아시아','중국','1001'),(4,'해외','아시아','베트남','1002'),(5,'해외','유럽','이탈리아','2001');
INSERT IGNORE INTO `amp_pcertInfo` (`number`,`sitecode`,`ccode`,`cname`,`rc1`,`rc1_nm`,`rc2`,`rc2_nm`) VALUES
 (1,'A077','KC01','KC 안전인증','01','어린이제품','',''),(2,'A077','KC02','KC 전기용품','02','전기용품','01','안전인증'),(3,'A112','KC01','KC 안전인증','01','어린이제품','','');
INSERT IGNORE INTO `fenralix_site_cate` (`number`,`acode`,`ccode`,`dc1`,`dc2`,`dc3`,`dc4`,`dc5`,`dc1_nm`,`dc2_nm`,`dc3_nm`,`dc4_nm`,`dc5_nm`) VALUES
 (1,'A077','1001','10','1001','100101','1001010','','여성의류','원피스','미니','캐주얼',''),
 (2,'ESM','SD0101','01','0101','010101','','','패션','여성의류','원피스','',''),
 (3,'C005','E100','100','','','','','Women','','','','');
INSERT IGNORE INTO `coupang_cate` (`cate_id`,`cate_name`,`buy1`,`buy2`,`buy3`,`buy4`,`basic_buy`) VALUES
 (56137,'여성의류>원피스','색상','사이즈','','','색상'),(59258,'식품>과일>사과','수량','중량','','','');
INSERT IGNORE INTO `esm_matching` (`number`,`SiteId`,`SiteCategoryCode`,`SiteCategoryLCode`,`SiteCategoryMCode`,`SiteCategorySCode`,`SiteCategoryDCode`,`SDCategoryCode`) VALUES
 (1,'1','100000001','01','0101','010101','','SD0101'),(2,'2','200000001','01','0101','010101','','SD0101');

CREATE DATABASE IF NOT EXISTS `fenralix` DEFAULT CHARACTER SET utf8;
USE `fenralix`;

CREATE TABLE IF NOT EXISTS `shop_group_set_amp` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `acode` varchar(30) NOT NULL default '',
  `ocode` varchar(10) NOT NULL default '',
  `id` varchar(60) NOT NULL default '',
  `name` varchar(200) NOT NULL default '',
  `rid` int(11) NOT NULL default '5',
  `mini` char(1) NOT NULL default '0',
  `base_set` char(1) NOT NULL default '0',
  `cate_code` varchar(20) NOT NULL default '',
  `tid` varchar(40) NOT NULL default '',
  `mall_cate_name` varchar(200) NOT NULL default '',
  `set_data` mediumtext,
  PRIMARY KEY (`number`),
  KEY `acode` (`acode`,`ocode`,`id`),
  KEY `tid` (`tid`),
  KEY `cate_code` (`cate_code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='상품 세트 (AMP 서비스가 관리; set_data 는 "키=값" 줄들)';

INSERT IGNORE INTO `shop_group_set_amp` (`number`,`wdate`,`acode`,`ocode`,`id`,`name`,`rid`,`mini`,`base_set`,`cate_code`,`tid`,`mall_cate_name`,`set_data`) VALUES
 (1,'2024-01-01 00:00:00','P0001','B999','scmuser','기본 세트',5,'0','1','','','','deliv=무료\ndeliv_fee=0\nsell_term=90\nstock=999\ncontent1=\ncontent2='),
 (2,'2024-01-01 00:00:00','P0001','B999','scmuser','착불 세트',5,'0','0','','','','deliv=착불\ndeliv_fee=3000\nsell_term=30\nstock=100\ncontent1=\ncontent2=');

CREATE DATABASE IF NOT EXISTS `emp_prod` DEFAULT CHARACTER SET utf8;
USE `emp_prod`;

CREATE TABLE IF NOT EXISTS `shop_Qoo10` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(40) NOT NULL default '',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `edate` datetime NOT NULL default '0000-00-00 00:00:00',
  `prodTitle_1` varchar(250) NOT NULL default '',
  `prodTitle_2` varchar(250) NOT NULL default '',
  `prodTitle_3` varchar(250) NOT NULL default '',
  `prodNameType_1` varchar(250) NOT NULL default '',
  `prodNameType_2` varchar(250) NOT NULL default '',
  `prodNameType_3` varchar(250) NOT NULL default '',
  `shortTitle_1` varchar(250) NOT NULL default '',
  `shortTitle_2` varchar(250) NOT NULL default '',
  `shortTitle_3` varchar(250) NOT NULL default '',
  `simpleExplainTitle_1` varchar(250) NOT NULL default '',
  `simpleExplainTitle_2` varchar(250) NOT NULL default '',
  `simpleExplainTitle_3` varchar(250) NOT NULL default '',
  `sellPrice_1` varchar(250) NOT NULL default '',
  `sellPrice_2` varchar(250) NOT NULL default '',
  `sellPrice_3` varchar(250) NOT NULL default '',
  `sellReferencePrice_1` varchar(250) NOT NULL default '',
  `sellReferencePrice_2` varchar(250) NOT NULL default '',
  `sellReferencePrice_3` varchar(250) NOT NULL default '',
  `giftTitle_1` varchar(250) NOT NULL default '',
  `giftTitle_2` varchar(250) NOT NULL default '',
  `giftTitle_3` varchar(250) NOT NULL default '',
  `materialTitle_1` varchar(250) NOT NULL default '',
  `materialTitle_2` varchar(250) NOT NULL default '',
  `materialTitle_3` varchar(250) NOT NULL default '',
  `modelTitle_1` varchar(250) NOT NULL default '',
  `modelTitle_2` varchar(250) NOT NULL default '',
  `modelTitle_3` varchar(250) NOT NULL default '',
  `originTitle_1` varchar(250) NOT NULL default '',
  `originTitle_2` varchar(250) NOT NULL default '',
  `originTitle_3` varchar(250) NOT NULL default '',
  `addTitle1_1` text,
  `addTitle1_2` text,
  `addTitle1_3` text,
  `addTitle1_4` text,
  `addTitle1_5` text,
  `addTitle1_6` text,
  `addTitle1_7` text,
  `addTitle1_8` text,
  `addTitle1_9` text,
  `addTitle1_10` text,
  `addTitle2_1` text,
  `addTitle2_2` text,
  `addTitle2_3` text,
  `addTitle2_4` text,
  `addTitle2_5` text,
  `addTitle2_6` text,
  `addTitle2_7` text,
  `addTitle2_8` text,
  `addTitle2_9` text,
  `addTitle2_10` text,
  `addTitle3_1` text,
  `addTitle3_2` text,
  `addTitle3_3` text,
  `addTitle3_4` text,
  `addTitle3_5` text,
  `addTitle3_6` text,
  `addTitle3_7` text,
  `addTitle3_8` text,
  `addTitle3_9` text,
  `addTitle3_10` text,
  `addDescription1_1` text,
  `addDescription1_2` text,
  `addDescription1_3` text,
  `addDescription1_4` text,
  `addDescription1_5` text,
  `addDescription1_6` text,
  `addDescription1_7` text,
  `addDescription1_8` text,
  `addDescription1_9` text,
  `addDescription1_10` text,
  `addDescription2_1` text,
  `addDescription2_2` text,
  `addDescription2_3` text,
  `addDescription2_4` text,
  `addDescription2_5` text,
  `addDescription2_6` text,
  `addDescription2_7` text,
  `addDescription2_8` text,
  `addDescription2_9` text,
  `addDescription2_10` text,
  `addDescription3_1` text,
  `addDescription3_2` text,
  `addDescription3_3` text,
  `addDescription3_4` text,
  `addDescription3_5` text,
  `addDescription3_6` text,
  `addDescription3_7` text,
  `addDescription3_8` text,
  `addDescription3_9` text,
  `addDescription3_10` text,
  `img1` varchar(250) NOT NULL default '',
  `img2` varchar(250) NOT NULL default '',
  `img3` varchar(250) NOT NULL default '',
  `img4` varchar(250) NOT NULL default '',
  `img5` varchar(250) NOT NULL default '',
  `img6` varchar(250) NOT NULL default '',
  `img7` varchar(250) NOT NULL default '',
  `img8` varchar(250) NOT NULL default '',
  `img9` varchar(250) NOT NULL default '',
  `img10` varchar(250) NOT NULL default '',
  `img` varchar(250) NOT NULL default '',
  `imgUseMode` varchar(20) NOT NULL default '',
  `madein` varchar(200) NOT NULL default '',
  `languageTitle` varchar(20) NOT NULL default '',
  `useModeGift` varchar(5) NOT NULL default '',
  `useModeModel` varchar(5) NOT NULL default '',
  `quantity` int(11) NOT NULL default '0',
  `realStock` int(11) NOT NULL default '0',
  `safetyStock` int(11) NOT NULL default '0',
  PRIMARY KEY (`number`),
  UNIQUE KEY `code` (`code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='Qoo10 상품 정보 (상품코드별)';

CREATE TABLE IF NOT EXISTS `shop_Ensogo` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(40) NOT NULL default '',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `edate` datetime NOT NULL default '0000-00-00 00:00:00',
  `name` varchar(250) NOT NULL default '',
  `languageName` varchar(20) NOT NULL default '',
  `brand` varchar(100) NOT NULL default '',
  `useModeBrand` varchar(5) NOT NULL default '',
  `keyword1` varchar(100) NOT NULL default '',
  `keyword2` varchar(100) NOT NULL default '',
  `keyword3` varchar(100) NOT NULL default '',
  `keyword4` varchar(100) NOT NULL default '',
  `keyword5` varchar(100) NOT NULL default '',
  `languageKeyword` varchar(20) NOT NULL default '',
  `nprice` int(11) NOT NULL default '0',
  `sprice` int(11) NOT NULL default '0',
  `stock` int(11) NOT NULL default '0',
  `stock_real` int(11) NOT NULL default '0',
  `stock_safe` int(11) NOT NULL default '0',
  `img1` varchar(250) NOT NULL default '',
  `img2` varchar(250) NOT NULL default '',
  `img3` varchar(250) NOT NULL default '',
  `img4` varchar(250) NOT NULL default '',
  `img5` varchar(250) NOT NULL default '',
  `img6` varchar(250) NOT NULL default '',
  `img7` varchar(250) NOT NULL default '',
  `img8` varchar(250) NOT NULL default '',
  `img9` varchar(250) NOT NULL default '',
  `img10` varchar(250) NOT NULL default '',
  `imgUseMode` varchar(20) NOT NULL default '',
  PRIMARY KEY (`number`),
  UNIQUE KEY `code` (`code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='Ensogo 상품 정보 (상품코드별)';

CREATE TABLE IF NOT EXISTS `shop_opt_Qoo10` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `type` enum('NONE','SELECT','INPUT','MIX','ADDOPT') NOT NULL default 'SELECT',
  `code` varchar(60) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `Selname1` varchar(100) NOT NULL default '',
  `Selname2` varchar(100) NOT NULL default '',
  `Selname3` varchar(100) NOT NULL default '',
  `SelnameType1` varchar(60) NOT NULL default '',
  `SelnameType2` varchar(60) NOT NULL default '',
  `SelnameType3` varchar(60) NOT NULL default '',
  `Price` int(11) NOT NULL default '0',
  `Quantity` int(11) NOT NULL default '0',
  `Quantity_buy` int(11) NOT NULL default '0',
  `Quantity_safe` int(11) NOT NULL default '0',
  `realStock` int(11) NOT NULL default '0',
  `Safety_stock` int(11) NOT NULL default '0',
  `manage_code` varchar(60) NOT NULL default '',
  `sku_code` varchar(60) NOT NULL default '',
  `barcode_user` varchar(40) NOT NULL default '',
  `soldout` tinyint(1) unsigned NOT NULL default '0',
  `weight` int(11) NOT NULL default '0',
  `img` varchar(250) NOT NULL default '',
  `HSCode` varchar(20) NOT NULL default '',
  `Currency` varchar(10) NOT NULL default '',
  `rid` smallint(5) NOT NULL default '0',
  `wdate` date default NULL,
  PRIMARY KEY (`number`),
  KEY `code` (`code`,`type`),
  KEY `manage_code` (`manage_code`),
  KEY `sku_code` (`sku_code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='Qoo10 상품 옵션';

CREATE TABLE IF NOT EXISTS `shop_opt_Ensogo` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `type` enum('NONE','SELECT','INPUT','MIX','ADDOPT') NOT NULL default 'SELECT',
  `code` varchar(60) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `opt1` varchar(100) NOT NULL default '',
  `opt2` varchar(100) NOT NULL default '',
  `opt3` varchar(100) NOT NULL default '',
  `misc1` varchar(60) NOT NULL default '',
  `misc2` varchar(60) NOT NULL default '',
  `misc3` varchar(60) NOT NULL default '',
  `price` int(11) NOT NULL default '0',
  `stock` int(11) NOT NULL default '0',
  `stock_buy` int(11) NOT NULL default '0',
  `stock_real` int(11) NOT NULL default '0',
  `stock_safe` int(11) NOT NULL default '0',
  `manage_code` varchar(60) NOT NULL default '',
  `sku_code` varchar(60) NOT NULL default '',
  `barcode_user` varchar(40) NOT NULL default '',
  `soldout` tinyint(1) unsigned NOT NULL default '0',
  `weight` int(11) NOT NULL default '0',
  `rid` smallint(5) NOT NULL default '0',
  `wdate` date default NULL,
  PRIMARY KEY (`number`),
  KEY `code` (`code`,`type`),
  KEY `manage_code` (`manage_code`),
  KEY `sku_code` (`sku_code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='Ensogo 상품 옵션';

CREATE TABLE IF NOT EXISTS `shop_detail_mall_single` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(40) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `sku_code` varchar(60) NOT NULL default '',
  `groupkey` varchar(60) NOT NULL default '',
  `single_name3` varchar(200) NOT NULL default '',
  `single_site_sprice` int(11) NOT NULL default '0',
  `single_site_stock` int(11) NOT NULL default '0',
  `single_slave_state` enum('판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '판매대기',
  `single_slave_state_old` enum('변경없음','판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '변경없음',
  `single_slave_state_date` datetime NOT NULL default '0000-00-00 00:00:00',
  `single_slave_wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  `single_slave_reg_edate` datetime NOT NULL default '0000-00-00 00:00:00',
  `single_slave_reg_code` varchar(30) NOT NULL default '',
  `single_slave_reg_code_sub` varchar(30) NOT NULL default '',
  PRIMARY KEY (`number`),
  UNIQUE KEY `single` (`code`,`site_code`,`site_id`,`sku_code`),
  KEY `sku_code` (`sku_code`),
  KEY `single_slave_state` (`single_slave_state`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='단일상품(옵션별) 쇼핑몰 등록 정보';

CREATE TABLE IF NOT EXISTS `shop_detail_mall_single_count_byid` (
  `code` varchar(40) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `sku_code` varchar(60) NOT NULL default '',
  `single_slave_state` enum('판매대기','판매중','수정대기','취소대기','판매취소','판매종료','판매제외','종료대기','일시품절','재고품절대기','승인대기') NOT NULL default '판매대기',
  PRIMARY KEY (`code`,`site_code`,`site_id`,`sku_code`),
  KEY `site_code_site_id` (`site_code`,`site_id`,`single_slave_state`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='단일상품 ID별 카운트 집계';

CREATE TABLE IF NOT EXISTS `shop_detail_mall_opt` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(40) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `sku_code` varchar(60) NOT NULL default '',
  `site_count` int(11) NOT NULL default '0',
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  PRIMARY KEY (`number`),
  UNIQUE KEY `sku` (`site_code`,`site_id`,`sku_code`),
  KEY `code` (`code`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='쇼핑몰 아이디별 옵션(SKU) 판매수량';

CREATE TABLE IF NOT EXISTS `shop_detail_mall_cj` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(40) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `name3` varchar(200) NOT NULL default '',
  `cate_code2` varchar(50) NOT NULL default '',
  `brand` varchar(100) NOT NULL default '',
  `model` varchar(200) NOT NULL default '',
  `add_data` mediumtext,
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  PRIMARY KEY (`number`),
  UNIQUE KEY `code_id` (`code`,`site_id`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='CJ몰 상품 추가 정보';

CREATE TABLE IF NOT EXISTS `shop_detail_mall_11ST` (
  `number` int(10) unsigned NOT NULL auto_increment,
  `code` varchar(40) NOT NULL default '',
  `site_code` varchar(10) NOT NULL default '',
  `site_id` varchar(40) NOT NULL default '',
  `name3` varchar(200) NOT NULL default '',
  `cate_code2` varchar(50) NOT NULL default '',
  `brand` varchar(100) NOT NULL default '',
  `model` varchar(200) NOT NULL default '',
  `add_data` mediumtext,
  `wdate` datetime NOT NULL default '0000-00-00 00:00:00',
  PRIMARY KEY (`number`),
  UNIQUE KEY `code_id` (`code`,`site_id`)
) ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='11번가 상품 추가 정보';
