/*
 * Builds MySQL connection strings, runs single SQL commands, reads a table's next auto-increment
 * value, and produces the full script that creates the application's database. ConString assembles
 * settings from the shared server option, the static Password and DbName; passing withDb false
 * leaves the database out so a script can create it first. ExecuteQuery runs one command text on a
 * fresh connection and turns any exception into a reported error and -1. Query joins a CREATE
 * DATABASE/USE header, Tables() and ViewsAndFunctions() into one script, with foreign-key checks
 * switched off around them. DbName is static state read by GetDatabase, ConString, GetNextAutoNb
 * and Query, so changing it redirects all of them at once.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;

namespace MelteVo.Tools {
	/// <summary>
	/// Every member is static and there is no instance state, so all callers share the same
	/// Password and DbName values for the life of the process.
	/// </summary>
	public class MyConnection {

		/// <summary>
		/// Read each time ConString runs, so assigning a new value affects only connection strings
		/// built afterwards; strings already built keep the value they were created with.
		/// </summary>
		public static string Password = "YOUR_DB_PASSWORD";

		// Database Name
		public static string DbName { get; set; } = "meltevo";

		// Connection String
		public static string ConString(bool withDb = true) {

			// Using MySqlConnectionStringBuilder to specify connection string
			// A 'user' can have different permissions in multiple database instances or servers
			MySqlConnectionStringBuilder cb = new MySqlConnectionStringBuilder {
				Server = MyInformation.MyOptions.Server,
				UserID = "root",
				Password = Password,
				CharacterSet = "utf8",
				Port = 3306,
				PersistSecurityInfo = false,
				ConvertZeroDateTime = true, // convert '0000-00-00 00:00:00' => DateTime.MinValue
				AllowZeroDateTime = true,
			};

			// without specified database, we can create new database during restore
			if (withDb)
				cb.Database = GetDatabase();

			// With PersistSecurityInfo false, the provider drops the password from the
			// ConnectionString property of a connection once it is open. When withDb is false no
			// default schema is set, so unqualified table names fail until a USE statement runs,
			// which the script from Query supplies.
			return cb.ConnectionString;
		}

		// execute query
		public static int ExecuteQuery(string connection, string query) {

			// The try also covers creating the connection, so a malformed connection string ends
			// in the catch and yields -1 like a failed statement.
			try {
				// Both using blocks dispose the command and close the connection on exit,
				// including when ExecuteNonQuery throws. CommandTimeout is in seconds, so a long
				// script such as the one from Query may run for up to two minutes. A newly created
				// connection starts closed, so the state check below opens it on every call.
				using (MySqlConnection con = new MySqlConnection(connection))
				using (MySqlCommand cmd = new MySqlCommand(query, con) { CommandTimeout = 120 }) {

					// open connection if it's not already open
					if (con.State != System.Data.ConnectionState.Open)
						con.Open();

					// The result is the affected-row count reported by the provider; statements
					// such as CREATE TABLE or SET report 0, so 0 means success here and only the
					// catch branch marks a failure.
					return cmd.ExecuteNonQuery();
				}
			} catch (Exception ex) {
				// The exception is handed to MyInformation.Msg.ShowErrorMessageWithLog and not
				// rethrown, so callers never see the exception itself, only the return value
				// below.
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
				// Every failure, whether opening the connection, a SQL syntax error or a timeout,
				// collapses to the same -1, so a caller cannot tell them apart from the return
				// value.
				return -1;
			}
		}

		// get database name
		public static string GetDatabase() {
			// Returns DbName unchanged. Query places this value between backticks without
			// escaping, so it must be a plain identifier that contains no backtick for the script
			// to parse.
			return DbName;
		}

		// get AUTO_INCREMENT value of a Table
		public static int GetNextAutoNb(string tableName) {
			// The bare catch turns any failure, such as an unreachable server, into 0. A table
			// with no auto-increment column has AUTO_INCREMENT NULL, which cannot be materialized
			// as int, so that case also ends here.
			try {
				// The Data.MyEntity context is created per call and disposed when the block ends,
				// so no connection is held between lookups.
				using (var db = new Data.MyEntity()) {
					string query = @"SELECT AUTO_INCREMENT FROM INFORMATION_SCHEMA.TABLES
							WHERE TABLE_SCHEMA = @schema AND TABLE_NAME = @table";

					// The schema is bound from GetDatabase rather than taken from the context's
					// own connection, so the lookup follows DbName. For example, on a database
					// freshly built by Query, tableName "translation" returns 53, the
					// AUTO_INCREMENT option set in Tables() after seeding IDs 1 to 52. Values are
					// sent as parameters, so a table name is not pasted into the SQL text.
					var result = db.Database.SqlQuery<int>(query,
						new MySqlParameter("@schema", GetDatabase()),
						new MySqlParameter("@table", tableName)).ToList();
					// INSERT INTO INFORMATION_SCHEMA.TABLES has one row per schema and table pair,
					// so the list holds at most one value; an unknown table gives an empty list
					// and FirstOrDefault returns 0.
					return result.FirstOrDefault();
				}
			} catch {
				// Because 0 is also the result for a missing table, callers cannot use 0 to tell
				// an error from a table that does not exist.
				return 0;
			}
		}

		/// <summary>
		/// Returns the script text only and runs nothing itself. The database may not exist yet, so
		/// the script is meant for a connection built with ConString(false); CREATE DATABASE IF NOT
		/// EXISTS followed by USE makes every later unqualified table name land in the DbName
		/// database.
		/// </summary>
		public static string Query() {
			// Foreign-key checks are off because the tables are created in an order where some
			// reference tables that come later: account refers to account_type, and
			// account_transaction and voucher refer to journal, all defined further down. The seed
			// row for account with TID 530 is also inserted before account_type holds 530. Checks
			// are turned back on at the end, once every referenced table and row exists. SET NAMES
			// utf8mb4 sets the session character set that the Arabic seed text is sent in.
			string query = @"
--
-- Database:
--
CREATE DATABASE IF NOT EXISTS `" + GetDatabase() + @"` DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci;
USE `" + GetDatabase() + @"`;

SET NAMES utf8mb4;
SET FOREIGN_KEY_CHECKS = 0;

" + Tables() + @"
" + ViewsAndFunctions() + @"

SET FOREIGN_KEY_CHECKS = 1;
";
			// The same text is safe to produce repeatedly; since tables use IF NOT EXISTS and seed
			// rows use INSERT IGNORE, running it against an existing database leaves existing
			// tables and rows as they are.
			return query;
		}

		/// <summary>
		/// Returns fixed DDL and seed data with no parameters. Every CREATE uses IF NOT EXISTS, so
		/// changing a column here alters only newly created databases; an existing table keeps its
		/// old definition. billing_system is declared twice, and the second declaration does
		/// nothing because the table already exists by then.
		/// </summary>
		private static string Tables() {
			// Seed rows use INSERT IGNORE with explicit keys, so a rerun skips rows whose key
			// already exists and an edited seed row does not update the stored one. The seeded
			// accounts use the GenID of their account_type as AID: type 530 has GenID 5300001, the
			// Cash account has AID 5300001, and option.CashID points to that same 5300001. Tables
			// with AUTO_INCREMENT options start one past their highest seeded ID, for example
			// currency at 4 after IDs 1 to 3 and user at 2 after UID 1.
			return @"
-- ----------------------------
-- Table structure for billing_system (used to show tables in multiple db instances)
-- ----------------------------
CREATE TABLE IF NOT EXISTS `billing_system`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  PRIMARY KEY (`ID`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;



-- ----------------------------
-- Table structure for account
-- ----------------------------
CREATE TABLE IF NOT EXISTS `account`  (
  `AID` int(11) NOT NULL,
  `TID` int(11) NOT NULL,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `DOB` date NOT NULL,
  `Mobile` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Phone` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Address` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Email` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Notes` text CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Active` int(11) NOT NULL DEFAULT 1,
  `StartDate` date NULL DEFAULT NULL,
  `EndDate` date NULL DEFAULT NULL,
  `ServiceCode` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `ServicePrice` double NOT NULL,
  `IP` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `RegionId` int(11) NOT NULL DEFAULT 0,
  PRIMARY KEY (`AID`) USING BTREE,
  INDEX `TID`(`TID`) USING BTREE,
  CONSTRAINT `account_ibfk_1` FOREIGN KEY (`TID`) REFERENCES `account_type` (`TID`) ON DELETE RESTRICT ON UPDATE CASCADE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of account
-- ----------------------------
INSERT IGNORE INTO `account` VALUES (5300001, 530, 'Cash', '2020-01-01', '', '', '', '', '', 1, NULL, NULL, '', 0, '', 0);
INSERT IGNORE INTO `account` VALUES (6260001, 626, 'Other Expenses', '2020-01-01', '', '', '', '', '', 1, NULL, NULL, '', 0, '', 0);
INSERT IGNORE INTO `account` VALUES (7780001, 778, 'Other Incomes', '2020-01-01', '', '', '', '', '', 1, NULL, NULL, '', 0, '', 0);

-- ----------------------------
-- TABLE structure for account_transaction
-- ----------------------------
CREATE TABLE IF NOT EXISTS `account_transaction`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  `TranxNb` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Ref` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '0',
  `TranxID` int(11) NOT NULL,
  `AID` int(11) NOT NULL DEFAULT 0,
  `Debit` double NOT NULL,
  `Credit` double NOT NULL,
  `Notes` varchar(255) CHARACTER SET utf8 COLLATE utf8_bin NOT NULL,
  `Date` date NOT NULL,
  `CurID` int(11) NOT NULL,
  `CurRate` double NOT NULL,
  `Username` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `ServiceCode` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Month` date NULL DEFAULT NULL,
  PRIMARY KEY (`ID`) USING BTREE,
  INDEX `TranxID`(`TranxID`) USING BTREE,
  INDEX `CurID`(`CurID`) USING BTREE,
  INDEX `AID`(`AID`) USING BTREE,
  INDEX `TranxNb`(`TranxNb`) USING BTREE,
  CONSTRAINT `account_transaction_ibfk_1` FOREIGN KEY (`TranxID`) REFERENCES `transaction_type` (`TranxID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `account_transaction_ibfk_2` FOREIGN KEY (`CurID`) REFERENCES `currency` (`ID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `account_transaction_ibfk_3` FOREIGN KEY (`AID`) REFERENCES `account` (`AID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `account_transaction_ibfk_4` FOREIGN KEY (`TranxNb`) REFERENCES `journal` (`TranxNb`) ON DELETE RESTRICT ON UPDATE CASCADE
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- TABLE structure for account_type
-- ----------------------------
CREATE TABLE IF NOT EXISTS `account_type`  (
  `TID` int(11) NOT NULL,
  `NameEn` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `NameAr` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `GenID` int(11) NOT NULL DEFAULT 0,
  PRIMARY KEY (`TID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of account_type
-- ----------------------------
INSERT IGNORE INTO `account_type` VALUES (411, 'Customers', 'زبائن', 4110001);
INSERT IGNORE INTO `account_type` VALUES (428, 'Workers', 'موظفين', 4280001);
INSERT IGNORE INTO `account_type` VALUES (530, 'Cash', 'صندوق', 5300001);
INSERT IGNORE INTO `account_type` VALUES (626, 'Other Expenses', 'مصاريف أخرى', 6260001);
INSERT IGNORE INTO `account_type` VALUES (778, 'Other Incomes', 'مداخيل أخرى', 7780001);

-- ----------------------------
-- TABLE structure for billing_system
-- ----------------------------
CREATE TABLE IF NOT EXISTS `billing_system`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  PRIMARY KEY (`ID`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- TABLE structure for currency
-- ----------------------------
CREATE TABLE IF NOT EXISTS `currency`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Rate` double NOT NULL DEFAULT 0,
  PRIMARY KEY (`ID`) USING BTREE,
  INDEX `Name`(`Name`) USING BTREE,
  INDEX `ID`(`ID`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 4 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of currency
-- ----------------------------
INSERT IGNORE INTO `currency` VALUES (1, 'LBP', 1);
INSERT IGNORE INTO `currency` VALUES (2, 'USD', 1500);
INSERT IGNORE INTO `currency` VALUES (3, 'EUR', 1600);

-- ----------------------------
-- TABLE structure for info
-- ----------------------------
CREATE TABLE IF NOT EXISTS `info`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  `Company` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Address` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Mobile` varchar(100) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Phone` varchar(100) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Email` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Fax` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Website` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Logo` blob NULL,
  PRIMARY KEY (`ID`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 2 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of info
-- ----------------------------
INSERT IGNORE INTO `info` VALUES (1, 'ElveVo', '', '', '', '', '', '', NULL);

-- ----------------------------
-- TABLE structure for journal
-- ----------------------------
CREATE TABLE IF NOT EXISTS `journal`  (
  `TranxNb` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Ref` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `TranxID` int(11) NOT NULL,
  `Date` date NOT NULL,
  `Amount` double NOT NULL DEFAULT 0,
  `AID` int(11) NOT NULL,
  `AAID` int(11) NOT NULL,
  `CurID` int(11) NOT NULL,
  `CurRate` double NOT NULL,
  `Username` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  PRIMARY KEY (`TranxNb`) USING BTREE,
  INDEX `TranxID`(`TranxID`) USING BTREE,
  INDEX `CurID`(`CurID`) USING BTREE,
  INDEX `AID`(`AID`) USING BTREE,
  INDEX `AAID`(`AAID`) USING BTREE,
  CONSTRAINT `journal_ibfk_1` FOREIGN KEY (`TranxID`) REFERENCES `transaction_type` (`TranxID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `journal_ibfk_2` FOREIGN KEY (`CurID`) REFERENCES `currency` (`ID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `journal_ibfk_3` FOREIGN KEY (`AID`) REFERENCES `account` (`AID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `journal_ibfk_4` FOREIGN KEY (`AAID`) REFERENCES `account` (`AID`) ON DELETE RESTRICT ON UPDATE CASCADE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- TABLE structure for next
-- ----------------------------
CREATE TABLE IF NOT EXISTS `next`  (
  `ID` int(11) NOT NULL,
  `AutoNbNext` int(11) NOT NULL DEFAULT 1,
  `AutoNbLetter` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT 'R',
  PRIMARY KEY (`ID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of next
-- ----------------------------
INSERT IGNORE INTO `next` VALUES (1, 1000001, 'B');

-- ----------------------------
-- TABLE structure for next_barcode
-- ----------------------------
CREATE TABLE IF NOT EXISTS `next_barcode`  (
  `ID` int(11) NOT NULL,
  `NextBarcode` int(11) NOT NULL,
  PRIMARY KEY (`ID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of next_barcode
-- ----------------------------
INSERT IGNORE INTO `next_barcode` VALUES (1, 1001);

-- ----------------------------
-- TABLE structure for option
-- ----------------------------
CREATE TABLE IF NOT EXISTS `option`  (
  `ID` int(11) NOT NULL DEFAULT 1,
  `CashID` int(11) NOT NULL,
  `SalesID` int(11) NOT NULL,
  `PurchasesID` int(11) NOT NULL,
  PRIMARY KEY (`ID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of option
-- ----------------------------
INSERT IGNORE INTO `option` VALUES (1, 5300001, 0, 0);

-- ----------------------------
-- TABLE structure for other
-- ----------------------------
CREATE TABLE IF NOT EXISTS `other`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  `CID` int(11) NULL DEFAULT NULL,
  `Name` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Notes` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `IP` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  PRIMARY KEY (`ID`) USING BTREE,
  INDEX `ID`(`ID`) USING BTREE,
  INDEX `Name`(`Name`) USING BTREE,
  INDEX `category_ibfk_1`(`CID`) USING BTREE,
  CONSTRAINT `other_ibfk_1` FOREIGN KEY (`CID`) REFERENCES `other_group` (`CID`) ON DELETE RESTRICT ON UPDATE CASCADE
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- TABLE structure for other_group
-- ----------------------------
CREATE TABLE IF NOT EXISTS `other_group`  (
  `CID` int(11) NOT NULL,
  `NameEn` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `NameAr` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  PRIMARY KEY (`CID`) USING BTREE,
  INDEX `ID`(`CID`) USING BTREE,
  INDEX `Name`(`NameEn`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of other_group
-- ----------------------------
INSERT IGNORE INTO `other_group` VALUES (1, 'Category', 'الفئة');
INSERT IGNORE INTO `other_group` VALUES (2, 'Region', 'المنطقة');
INSERT IGNORE INTO `other_group` VALUES (3, 'Bridges', 'الجسر');

-- ----------------------------
-- TABLE structure for privilege
-- ----------------------------
CREATE TABLE IF NOT EXISTS `privilege`  (
  `ID` int(11) NOT NULL,
  `Type` int(11) NOT NULL,
  `NameEn` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `NameAr` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  PRIMARY KEY (`ID`) USING BTREE,
  INDEX `ID`(`ID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of privilege
-- ----------------------------
INSERT IGNORE INTO `privilege` VALUES (100, 1, 'Add Account', 'إضافة حساب');
INSERT IGNORE INTO `privilege` VALUES (101, 1, 'Delete Account', 'حذف الحساب');
INSERT IGNORE INTO `privilege` VALUES (102, 1, 'Edit Account', 'تحرير الحساب');
INSERT IGNORE INTO `privilege` VALUES (103, 1, 'View Accounts', 'عرض الحسابات');
INSERT IGNORE INTO `privilege` VALUES (104, 1, 'Account Transactions', 'معاملات الحساب');
INSERT IGNORE INTO `privilege` VALUES (131, 3, 'View Vouchers', 'عرض المدفوعات');
INSERT IGNORE INTO `privilege` VALUES (132, 3, 'Allow Voucher Delete', 'حذف دفعة');
INSERT IGNORE INTO `privilege` VALUES (133, 3, 'Allow Voucher Edit', 'تحرير دفعة');
INSERT IGNORE INTO `privilege` VALUES (134, 3, 'Payment', 'دفع');
INSERT IGNORE INTO `privilege` VALUES (135, 3, 'Receipt', 'قبض');
INSERT IGNORE INTO `privilege` VALUES (136, 3, 'Monthly Payments', 'المدفوعات الشهرية');
INSERT IGNORE INTO `privilege` VALUES (140, 4, 'Add Service', 'إضافة خدمة');
INSERT IGNORE INTO `privilege` VALUES (141, 4, 'Delete Service', 'حذف الخدمة');
INSERT IGNORE INTO `privilege` VALUES (142, 4, 'Edit Service', 'تحرير الخدمة');
INSERT IGNORE INTO `privilege` VALUES (143, 4, 'View Services', 'عرض الخدمات');
INSERT IGNORE INTO `privilege` VALUES (144, 4, 'Service Transactions', 'معاملات الخدمة');
INSERT IGNORE INTO `privilege` VALUES (171, 7, 'Other Tables', 'الجداول الأخرى');
INSERT IGNORE INTO `privilege` VALUES (172, 7, 'Users', 'المستخدمين');
INSERT IGNORE INTO `privilege` VALUES (173, 7, 'Currencies', 'العملات');
INSERT IGNORE INTO `privilege` VALUES (174, 7, 'Information', 'المعلومات');
INSERT IGNORE INTO `privilege` VALUES (175, 7, 'Maintenance', 'الصيانة');
INSERT IGNORE INTO `privilege` VALUES (176, 7, 'Translations', 'الترجمة');
INSERT IGNORE INTO `privilege` VALUES (177, 7, 'Transactions', 'المعاملات');
INSERT IGNORE INTO `privilege` VALUES (178, 7, 'Design Report', 'تصميم التقرير');
INSERT IGNORE INTO `privilege` VALUES (179, 7, 'Reports', 'التقارير');
INSERT IGNORE INTO `privilege` VALUES (180, 7, 'Backup/Restore', 'النسخ الاحتياطي/استعادة');
INSERT IGNORE INTO `privilege` VALUES (181, 7, 'Options', 'خيارات');

-- ----------------------------
-- TABLE structure for service
-- ----------------------------
CREATE TABLE IF NOT EXISTS `service`  (
  `Code` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Description` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `CatId` int(11) NOT NULL DEFAULT 0,
  `CostPrice` double NOT NULL DEFAULT 0,
  `SalePrice` double NOT NULL DEFAULT 0,
  PRIMARY KEY (`Code`) USING BTREE,
  UNIQUE INDEX `Code`(`Code`) USING BTREE,
  INDEX `Description`(`Description`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- TABLE structure for transaction_type
-- ----------------------------
CREATE TABLE IF NOT EXISTS `transaction_type`  (
  `TranxID` int(11) NOT NULL,
  `NameEn` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `NameAr` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  PRIMARY KEY (`TranxID`) USING BTREE,
  INDEX `TranxID`(`TranxID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of transaction_type
-- ----------------------------
INSERT IGNORE INTO `transaction_type` VALUES (20, 'Pay', 'دفع');
INSERT IGNORE INTO `transaction_type` VALUES (22, 'Receipt', 'قبض');

-- ----------------------------
-- TABLE structure for translation
-- ----------------------------
CREATE TABLE IF NOT EXISTS `translation`  (
  `ID` int(11) NOT NULL AUTO_INCREMENT,
  `Key` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `NameEn` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `NameAr` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  PRIMARY KEY (`ID`) USING BTREE,
  UNIQUE INDEX `Key`(`Key`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 53 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of translation
-- ----------------------------
INSERT IGNORE INTO `translation` VALUES (1, 'ID', 'ID', 'ID');
INSERT IGNORE INTO `translation` VALUES (2, 'Name', 'Name', 'الاسم');
INSERT IGNORE INTO `translation` VALUES (3, 'Rate', 'Rate', 'سعر الصرف');
INSERT IGNORE INTO `translation` VALUES (4, 'Code', 'Code', 'الرمز');
INSERT IGNORE INTO `translation` VALUES (5, 'Description', 'Description', 'الوصف');
INSERT IGNORE INTO `translation` VALUES (6, 'CatId', 'CatId', 'CatId');
INSERT IGNORE INTO `translation` VALUES (7, 'Category', 'Category', 'الفئة');
INSERT IGNORE INTO `translation` VALUES (8, 'CostPrice', 'Cost Price', 'سعر الكلفة');
INSERT IGNORE INTO `translation` VALUES (9, 'SalePrice', 'Sale Price', 'سعر البيع');
INSERT IGNORE INTO `translation` VALUES (10, 'Month', 'Month', 'الشهر');
INSERT IGNORE INTO `translation` VALUES (11, 'Date', 'Date', 'التاريخ');
INSERT IGNORE INTO `translation` VALUES (12, 'Ref', 'Ref', 'المرجع');
INSERT IGNORE INTO `translation` VALUES (13, 'TypeEn', 'Type En', 'نوع ك');
INSERT IGNORE INTO `translation` VALUES (14, 'TypeAr', 'Type Ar', 'نوع ع');
INSERT IGNORE INTO `translation` VALUES (15, 'Currency', 'Currency', 'العملة');
INSERT IGNORE INTO `translation` VALUES (16, 'Debit', 'Debit', 'مدين');
INSERT IGNORE INTO `translation` VALUES (17, 'Credit', 'Credit', 'دائن');
INSERT IGNORE INTO `translation` VALUES (18, 'colDebit', 'Debit LC', 'مدين LC');
INSERT IGNORE INTO `translation` VALUES (19, 'CurRate', 'Rate', 'سعر الصرف');
INSERT IGNORE INTO `translation` VALUES (20, 'colCredit', 'Credit LC', 'دائن LC');
INSERT IGNORE INTO `translation` VALUES (21, 'colBalance', 'Balance LC', 'الرصيد LC');
INSERT IGNORE INTO `translation` VALUES (22, 'myBalance', 'Balance LC', 'الرصيد LC');
INSERT IGNORE INTO `translation` VALUES (23, 'Notes', 'Notes', 'ملاحظات');
INSERT IGNORE INTO `translation` VALUES (24, 'Username', 'Username', 'اسم المستخدم');
INSERT IGNORE INTO `translation` VALUES (25, 'Amount', 'Amount', 'المبلغ');
INSERT IGNORE INTO `translation` VALUES (26, 'AID', 'AID', 'رقم الحساب');
INSERT IGNORE INTO `translation` VALUES (27, 'Account1', 'Account', 'الحساب');
INSERT IGNORE INTO `translation` VALUES (28, 'StartDate', 'Start Date', 'تاريخ البدء');
INSERT IGNORE INTO `translation` VALUES (29, 'ServiceName', 'Service Name', 'اسم الخدمة');
INSERT IGNORE INTO `translation` VALUES (30, 'Mobile', 'Mobile', 'المحمول');
INSERT IGNORE INTO `translation` VALUES (31, 'Phone', 'Phone', 'الهاتف');
INSERT IGNORE INTO `translation` VALUES (32, 'Address', 'Address', 'عنوان');
INSERT IGNORE INTO `translation` VALUES (33, 'Email', 'Email', 'البريد الإلكتروني');
INSERT IGNORE INTO `translation` VALUES (34, 'DOB', 'DOB', 'تاريخ الولادة');
INSERT IGNORE INTO `translation` VALUES (35, 'Active', 'Active', 'نشط');
INSERT IGNORE INTO `translation` VALUES (36, 'ServicePrice', 'Service Price', 'سعر الخدمة');
INSERT IGNORE INTO `translation` VALUES (37, 'ServiceCode', 'Service Code', 'رمز الخدمة');
INSERT IGNORE INTO `translation` VALUES (38, 'Paid', 'Paid', 'دفعت');
INSERT IGNORE INTO `translation` VALUES (39, 'Type', 'Type', 'النوع');
INSERT IGNORE INTO `translation` VALUES (40, 'NameEn', 'NameEn', 'الاسم ك');
INSERT IGNORE INTO `translation` VALUES (41, 'NameAr', 'NameAr', 'الاسم ع');
INSERT IGNORE INTO `translation` VALUES (42, 'Key', 'Key', 'الرئيسية');
INSERT IGNORE INTO `translation` VALUES (43, 'CID', 'CID', 'CID');
INSERT IGNORE INTO `translation` VALUES (44, 'AAID', 'AAID', 'رقم الحساب 2');
INSERT IGNORE INTO `translation` VALUES (45, 'Account2', 'Account2', 'الحساب 2');
INSERT IGNORE INTO `translation` VALUES (46, 'Qty', 'Qty', 'الكمية');
INSERT IGNORE INTO `translation` VALUES (47, 'Cost', 'Cost', 'الكلفة');
INSERT IGNORE INTO `translation` VALUES (48, 'Price', 'Price', 'السعر');
INSERT IGNORE INTO `translation` VALUES (49, 'TotalCost', 'Total Cost', 'الكلفة الإجمالية');
INSERT IGNORE INTO `translation` VALUES (50, 'TotalSales', 'Total Sales', 'إجمالي المبيعات');
INSERT IGNORE INTO `translation` VALUES (51, 'Profit', 'Profit', 'الربح');
INSERT IGNORE INTO `translation` VALUES (52, 'ProfitPercentage', 'Profit %', 'الربح %');

-- ----------------------------
-- TABLE structure for user
-- ----------------------------
CREATE TABLE IF NOT EXISTS `user`  (
  `UID` int(11) NOT NULL AUTO_INCREMENT,
  `Username` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Password` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Active` int(11) NOT NULL,
  `Privileges` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  PRIMARY KEY (`UID`) USING BTREE,
  UNIQUE INDEX `Username`(`Username`) USING BTREE,
  INDEX `Password`(`Password`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 2 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of user
-- ----------------------------
INSERT IGNORE INTO `user` VALUES (1, 'admin', '12345', 1, '');

-- ----------------------------
-- TABLE structure for voucher
-- ----------------------------
CREATE TABLE IF NOT EXISTS `voucher`  (
  `TranxNb` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Ref` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '0',
  `TranxID` int(11) NOT NULL,
  `Date` date NOT NULL,
  `Month` date NULL DEFAULT NULL,
  `Amount` double NOT NULL,
  `AID` int(11) NOT NULL,
  `AAID` int(11) NOT NULL,
  `CurID` int(11) NOT NULL DEFAULT 1,
  `CurRate` double NOT NULL DEFAULT 1,
  `Notes` text CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Username` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `ServiceCode` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `CostPrice` double NOT NULL,
  PRIMARY KEY (`TranxNb`) USING BTREE,
  INDEX `TranxID`(`TranxID`) USING BTREE,
  INDEX `AID`(`AID`) USING BTREE,
  INDEX `AAID`(`AAID`) USING BTREE,
  INDEX `CurID`(`CurID`) USING BTREE,
  INDEX `ServiceCode`(`ServiceCode`) USING BTREE,
  CONSTRAINT `voucher_ibfk_1` FOREIGN KEY (`TranxID`) REFERENCES `transaction_type` (`TranxID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `voucher_ibfk_2` FOREIGN KEY (`AID`) REFERENCES `account` (`AID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `voucher_ibfk_3` FOREIGN KEY (`AAID`) REFERENCES `account` (`AID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `voucher_ibfk_4` FOREIGN KEY (`CurID`) REFERENCES `currency` (`ID`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `voucher_ibfk_5` FOREIGN KEY (`TranxNb`) REFERENCES `journal` (`TranxNb`) ON DELETE RESTRICT ON UPDATE CASCADE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

";
		}

		/// <summary>
		/// Unlike the tables, each view is dropped and recreated, so rerunning the script always
		/// replaces view definitions with the ones here. CREATE VIEW needs its source tables to
		/// exist, so this text must follow Tables() in Query. With SQL SECURITY DEFINER and no
		/// DEFINER clause, MySQL records the account that ran the script, here the user from
		/// ConString, and the views run with its privileges.
		/// </summary>
		private static string ViewsAndFunctions() {
			// Inner joins drop rows whose referenced row is missing, while left joins to service
			// and other keep them with NULL names; for example, an account with the default empty
			// ServiceCode still appears in view_accounts with ServiceName NULL. view_vouchers
			// joins account twice, as acc1 on AID and acc2 on AAID, producing the Account1 and
			// Account2 columns that the translation seed rows have keys for. Column aliases such
			// as TypeEn, Currency and Region are the names callers read, so renaming one changes
			// the view's output columns.
			return @"
-- ----------------------------
-- View structure for view_accounts
-- ----------------------------
DROP VIEW IF EXISTS `view_accounts`;
CREATE ALGORITHM = UNDEFINED SQL SECURITY DEFINER VIEW `view_accounts` AS select `account`.`AID` AS `AID`,`account`.`TID` AS `TID`,`account_type`.`NameEn` AS `TypeEn`,`account_type`.`NameAr` AS `TypeAr`,`account`.`Name` AS `Name`,`account`.`DOB` AS `DOB`,`account`.`Mobile` AS `Mobile`,`account`.`Phone` AS `Phone`,`account`.`Address` AS `Address`,`account`.`Email` AS `Email`,`account`.`Notes` AS `Notes`,`account`.`Active` AS `Active`,`account`.`StartDate` AS `StartDate`,`account`.`ServiceCode` AS `ServiceCode`,`service`.`Description` AS `ServiceName`,`account`.`ServicePrice` AS `ServicePrice`,`account`.`EndDate` AS `EndDate`,`account`.`IP` AS `IP`,`account`.`RegionId` AS `RegionId`,`other`.`Name` AS `Region` from (((`account` join `account_type` on((`account`.`TID` = `account_type`.`TID`))) left join `service` on((`account`.`ServiceCode` = `service`.`Code`))) left join `other` on((`account`.`RegionId` = `other`.`ID`)));

-- ----------------------------
-- View structure for view_accounts_transactions
-- ----------------------------
DROP VIEW IF EXISTS `view_accounts_transactions`;
CREATE ALGORITHM = UNDEFINED SQL SECURITY DEFINER VIEW `view_accounts_transactions` AS select `account_transaction`.`ID` AS `ID`,`account_transaction`.`TranxNb` AS `TranxNb`,`account_transaction`.`Ref` AS `Ref`,`account_transaction`.`TranxID` AS `TranxID`,`transaction_type`.`NameEn` AS `TypeEn`,`transaction_type`.`NameAr` AS `TypeAr`,`account_transaction`.`AID` AS `AID`,`account`.`Name` AS `Name`,`account`.`Mobile` AS `Mobile`,`account`.`Phone` AS `Phone`,`account`.`Address` AS `Address`,`account`.`Email` AS `Email`,`account`.`Notes` AS `AccountNotes`,`service`.`Description` AS `Description`,`account_transaction`.`Debit` AS `Debit`,`account_transaction`.`Credit` AS `Credit`,`account_transaction`.`Notes` AS `Notes`,`account_transaction`.`Date` AS `Date`,`account_transaction`.`CurID` AS `CurID`,`currency`.`Name` AS `Currency`,`account_transaction`.`CurRate` AS `CurRate`,`account_transaction`.`Username` AS `Username`,`account_transaction`.`ServiceCode` AS `ServiceCode`,`account_transaction`.`Month` AS `Month` from ((((`account_transaction` join `transaction_type` on((`account_transaction`.`TranxID` = `transaction_type`.`TranxID`))) join `account` on((`account_transaction`.`AID` = `account`.`AID`))) left join `service` on((`account_transaction`.`ServiceCode` = `service`.`Code`))) join `currency` on((`account_transaction`.`CurID` = `currency`.`ID`)));

-- ----------------------------
-- View structure for view_services
-- ----------------------------
DROP VIEW IF EXISTS `view_services`;
CREATE ALGORITHM = UNDEFINED SQL SECURITY DEFINER VIEW `view_services` AS select `service`.`Code` AS `Code`,`service`.`Description` AS `Description`,`service`.`CatId` AS `CatId`,`other`.`Name` AS `Category`,`service`.`CostPrice` AS `CostPrice`,`service`.`SalePrice` AS `SalePrice` from (`service` left join `other` on((`service`.`CatId` = `other`.`ID`)));

-- ----------------------------
-- View structure for view_vouchers
-- ----------------------------
DROP VIEW IF EXISTS `view_vouchers`;
CREATE ALGORITHM = UNDEFINED SQL SECURITY DEFINER VIEW `view_vouchers` AS select `voucher`.`TranxNb` AS `TranxNb`,`voucher`.`Ref` AS `Ref`,`voucher`.`TranxID` AS `TranxID`,`transaction_type`.`NameEn` AS `TypeEn`,`transaction_type`.`NameAr` AS `TypeAr`,`voucher`.`Date` AS `Date`,`voucher`.`Amount` AS `Amount`,`voucher`.`AID` AS `AID`,`acc1`.`Name` AS `Account1`,`voucher`.`AAID` AS `AAID`,`acc2`.`Name` AS `Account2`,`voucher`.`CurID` AS `CurID`,`currency`.`Name` AS `Currency`,`voucher`.`CurRate` AS `CurRate`,`voucher`.`Notes` AS `Notes`,`voucher`.`Username` AS `Username`,`voucher`.`ServiceCode` AS `ServiceCode`,`service`.`Description` AS `Description`,`voucher`.`CostPrice` AS `CostPrice`,`voucher`.`Month` AS `Month` from (((((`voucher` join `transaction_type` on((`voucher`.`TranxID` = `transaction_type`.`TranxID`))) join `account` `acc1` on((`voucher`.`AID` = `acc1`.`AID`))) join `account` `acc2` on((`voucher`.`AAID` = `acc2`.`AID`))) join `currency` on((`voucher`.`CurID` = `currency`.`ID`))) left join `service` on((`voucher`.`ServiceCode` = `service`.`Code`)));

";
		}

	}
}
