-- DALNETEC database schema (SQL Server). A new database is made from this script; GO ends each batch.
-- The program assigns every key itself (no IDENTITY columns); text columns are VARCHAR.

CREATE TABLE Accounts (
    ACCT_NO     VARCHAR(15)   NOT NULL PRIMARY KEY,
    LAST        VARCHAR(60)   NULL,
    FIRST       VARCHAR(60)   NULL,
    MIDDLE      VARCHAR(30)   NULL,
    SPOUSE      VARCHAR(60)   NULL,
    ADDR1       VARCHAR(80)   NULL,
    ADDR2       VARCHAR(80)   NULL,
    CITY        VARCHAR(50)   NULL,
    STATE       VARCHAR(20)   NULL,
    ZIP         VARCHAR(15)   NULL,
    H_PHONE     VARCHAR(25)   NULL,
    W_PHONE     VARCHAR(25)   NULL,
    C_PHONE     VARCHAR(25)   NULL,
    EMAIL       VARCHAR(100)  NULL,
    CUSTNOTE    VARCHAR(2000) NULL,
    CARE_OF     VARCHAR(60)   NULL,
    CATEGORY    VARCHAR(30)   NULL,
    ADD_DATE    DATETIME      NULL,
    SERV_ID     VARCHAR(15)   NULL,
    FNAME       AS (LTRIM(RTRIM(COALESCE(FIRST, '') + ' ' + COALESCE(LAST, '')))),
    REV_FNAME   AS (LTRIM(RTRIM(COALESCE(LAST, '') + ' ' + COALESCE(FIRST, ''))))
);
GO

CREATE TABLE ServiceLocs (
    SERV_ID     VARCHAR(15)   NOT NULL PRIMARY KEY,
    NUMBER      VARCHAR(15)   NULL,
    STREET      VARCHAR(60)   NULL,
    SUFFIX      VARCHAR(40)   NULL,
    ROUTE_NO    VARCHAR(10)   NULL,
    SERV_NOTES  VARCHAR(2000) NULL,
    CITY        VARCHAR(50)   NULL,
    STATE       VARCHAR(20)   NULL,
    ZIP         VARCHAR(15)   NULL,
    ACCT_NO     VARCHAR(15)   NULL,
    SERV_DESC   VARCHAR(80)   NULL,
    PARCEL      VARCHAR(40)   NULL,
    ADDR        AS (LTRIM(RTRIM(COALESCE(NUMBER, '') + ' ' + COALESCE(STREET, '') + ' ' + COALESCE(SUFFIX, '')))),
    REV_ADDR    AS (LTRIM(RTRIM(COALESCE(STREET, '') + ' ' + COALESCE(NUMBER, '') + ' ' + COALESCE(SUFFIX, ''))))
);
GO

CREATE TABLE Utilities (
    UTIL_PK     INT           NOT NULL PRIMARY KEY,
    SERV_ID     VARCHAR(15)   NULL,
    ACCT_NO     VARCHAR(15)   NULL,
    UTILITY     VARCHAR(20)   NULL,
    RATE_CODE   VARCHAR(10)   NULL,
    SERV_STAT   VARCHAR(10)   NULL,
    METER_NO    VARCHAR(30)   NULL,
    NOTES       VARCHAR(2000) NULL,
    READ_SEQ    VARCHAR(10)   NULL,
    SIZE        VARCHAR(10)   NULL,
    NO_OF_DIAL  INT           NULL,
    NO_OF_MIN   INT           NULL,
    INSTALL_DA  DATETIME      NULL,
    BEG_READ    VARCHAR(15)   NULL,
    ROUTE_NO    VARCHAR(10)   NULL
);
GO

CREATE TABLE Usages (
    UTILITY     VARCHAR(20)   NULL,
    SERV_ID     VARCHAR(15)   NULL,
    ACCT_NO     VARCHAR(15)   NULL,
    RATE_CODE   VARCHAR(10)   NULL,
    ACT_USAGE   INT           NULL,
    BILL_USAGE  INT           NULL,
    METER_NO    VARCHAR(30)   NULL,
    PRIOR_READ  INT           NULL,
    CUR_READ    INT           NULL,
    FLAG        VARCHAR(15)   NULL,
    REF_NO      VARCHAR(30)   NULL,
    BILL_CYCLE  INT           NULL,
    TRAN_DATE   DATETIME      NULL,
    PRIOR_DATE  DATETIME      NULL,
    CUR_DATE    DATETIME      NULL
);
GO

CREATE TABLE Transactions (
    SERV_ID     VARCHAR(15)   NULL,
    ACCT_NO     VARCHAR(15)   NULL,
    UTILITY     VARCHAR(20)   NULL,
    TRAN_CODE   VARCHAR(10)   NULL,
    ROUTE_NO    VARCHAR(10)   NULL,
    RATE_CODE   VARCHAR(10)   NULL,
    [DESC]      VARCHAR(60)   NULL,
    PAYTYPE     VARCHAR(15)   NULL,
    REF_NO      VARCHAR(30)   NULL,
    SIZE        VARCHAR(10)   NULL,
    BILL_CYCLE  INT           NULL,
    NO_OF_MIN   INT           NULL,
    TRAN_DATE   DATETIME      NULL,
    POST_DATE   DATETIME      NULL,
    DUE_DATE    DATETIME      NULL,
    AMOUNT      DECIMAL(12,2) NULL
);
GO

CREATE TABLE RateDescs (
    RATE_CODE   VARCHAR(10)   NOT NULL PRIMARY KEY,
    [DESC]      VARCHAR(60)   NULL,
    RATETYPE    VARCHAR(10)   NULL,
    METERED     VARCHAR(5)    NULL,
    UNITS       VARCHAR(10)   NULL,
    PEN_CODE    VARCHAR(10)   NULL,
    USGUTIL     VARCHAR(20)   NULL,
    APPLIES     VARCHAR(2)    NULL
);
GO

CREATE TABLE Rates (
    RATE_CODE   VARCHAR(10)   NOT NULL,
    RATENUM     VARCHAR(3)    NOT NULL,
    RATEAMT     DECIMAL(12,4) NULL,
    BEG_RANGE   INT           NULL,
    END_RANGE   INT           NULL,
    PRIMARY KEY (RATE_CODE, RATENUM)
);
GO

CREATE TABLE ArchivedAccounts (
    ACCT_NO     VARCHAR(15)   NOT NULL,
    LAST        VARCHAR(60)   NULL,
    FIRST       VARCHAR(60)   NULL,
    MIDDLE      VARCHAR(30)   NULL,
    SPOUSE      VARCHAR(60)   NULL,
    ADDR1       VARCHAR(80)   NULL,
    ADDR2       VARCHAR(80)   NULL,
    CITY        VARCHAR(50)   NULL,
    STATE       VARCHAR(20)   NULL,
    ZIP         VARCHAR(15)   NULL,
    H_PHONE     VARCHAR(25)   NULL,
    W_PHONE     VARCHAR(25)   NULL,
    C_PHONE     VARCHAR(25)   NULL,
    EMAIL       VARCHAR(100)  NULL,
    CUSTNOTE    VARCHAR(2000) NULL,
    CARE_OF     VARCHAR(60)   NULL,
    CATEGORY    VARCHAR(30)   NULL,
    ADD_DATE    DATETIME      NULL,
    SERV_ID     VARCHAR(15)   NULL,
    FNAME       VARCHAR(130)  NULL,
    REV_FNAME   VARCHAR(130)  NULL
);
GO

CREATE TABLE ArchivedServiceLocs (
    SERV_ID     VARCHAR(15)   NOT NULL,
    NUMBER      VARCHAR(15)   NULL,
    STREET      VARCHAR(60)   NULL,
    SUFFIX      VARCHAR(40)   NULL,
    ROUTE_NO    VARCHAR(10)   NULL,
    SERV_NOTES  VARCHAR(2000) NULL,
    CITY        VARCHAR(50)   NULL,
    STATE       VARCHAR(20)   NULL,
    ZIP         VARCHAR(15)   NULL,
    ACCT_NO     VARCHAR(15)   NULL,
    SERV_DESC   VARCHAR(80)   NULL,
    PARCEL      VARCHAR(40)   NULL,
    ADDR        VARCHAR(130)  NULL,
    REV_ADDR    VARCHAR(130)  NULL
);
GO

CREATE TABLE ArchivedUtilities (
    UTIL_PK     INT           NOT NULL,
    SERV_ID     VARCHAR(15)   NULL,
    ACCT_NO     VARCHAR(15)   NULL,
    UTILITY     VARCHAR(20)   NULL,
    RATE_CODE   VARCHAR(10)   NULL,
    SERV_STAT   VARCHAR(10)   NULL,
    METER_NO    VARCHAR(30)   NULL,
    NOTES       VARCHAR(2000) NULL,
    READ_SEQ    VARCHAR(10)   NULL,
    SIZE        VARCHAR(10)   NULL,
    NO_OF_DIAL  INT           NULL,
    NO_OF_MIN   INT           NULL,
    INSTALL_DA  DATETIME      NULL,
    BEG_READ    VARCHAR(15)   NULL,
    ROUTE_NO    VARCHAR(10)   NULL
);
GO

-- The Verify & Edit table kept between sessions: the vBillingData columns and those the Billing page adds.
CREATE TABLE SavedEditTable (
    ACCT_NO     VARCHAR(15)   NULL,
    SERV_ID     VARCHAR(15)   NULL,
    ROUTE_NO    VARCHAR(10)   NULL,
    READ_SEQ    VARCHAR(10)   NULL,
    METER_NO    VARCHAR(30)   NULL,
    UTILITY     VARCHAR(20)   NULL,
    RATE_CODE   VARCHAR(10)   NULL,
    REV_FNAME   VARCHAR(130)  NULL,
    LAST        VARCHAR(60)   NULL,
    FIRST       VARCHAR(60)   NULL,
    MIDDLE      VARCHAR(30)   NULL,
    ADDR1       VARCHAR(80)   NULL,
    ADDR2       VARCHAR(80)   NULL,
    CITY        VARCHAR(50)   NULL,
    STATE       VARCHAR(20)   NULL,
    ZIP         VARCHAR(15)   NULL,
    H_PHONE     VARCHAR(25)   NULL,
    W_PHONE     VARCHAR(25)   NULL,
    C_PHONE     VARCHAR(25)   NULL,
    CUSTNOTE    VARCHAR(2000) NULL,
    NUMBER      VARCHAR(15)   NULL,
    STREET      VARCHAR(60)   NULL,
    SUFFIX      VARCHAR(40)   NULL,
    CUR_READ    INT           NULL,
    CUR_DATE    DATETIME      NULL,
    RowNum      INT           NULL,
    READING     VARCHAR(20)   NULL,
    DATE        VARCHAR(20)   NULL,
    DIFF        VARCHAR(20)   NULL,
    FLAG        VARCHAR(15)   NULL,
    PREDICTED   VARCHAR(20)   NULL,
    DEMO        VARCHAR(20)   NULL
);
GO

-- Every account number ever used, live or archived (Account.GenerateAcctNo never reuses one).
CREATE VIEW AcctNoRegistry AS
SELECT ACCT_NO FROM Accounts
UNION
SELECT ACCT_NO FROM ArchivedAccounts;
GO

-- The latest reading of each service and utility (rollover and changeout rows carry earlier TRAN_DATEs).
CREATE VIEW vLatestUsage AS
SELECT UTILITY, SERV_ID, ACCT_NO, RATE_CODE, ACT_USAGE, BILL_USAGE, METER_NO, PRIOR_READ, CUR_READ,
       FLAG, REF_NO, BILL_CYCLE, TRAN_DATE, PRIOR_DATE, CUR_DATE
FROM (SELECT *, ROW_NUMBER() OVER (PARTITION BY SERV_ID, UTILITY ORDER BY TRAN_DATE DESC, CUR_DATE DESC) AS RowNum
      FROM Usages) U
WHERE RowNum = 1;
GO

-- One row per service with an active water meter, in reading order: the route sheets.
CREATE VIEW vRouteSheetData AS
SELECT S.SERV_ID, S.ACCT_NO, S.ROUTE_NO, U.READ_SEQ, S.ADDR, A.REV_FNAME, U.METER_NO, L.CUR_READ, L.CUR_DATE
FROM ServiceLocs S
JOIN Utilities U ON U.SERV_ID = S.SERV_ID AND U.UTILITY = '1WATER' AND U.SERV_STAT = 'ACTIVE'
LEFT JOIN Accounts A ON A.ACCT_NO = S.ACCT_NO
LEFT JOIN vLatestUsage L ON L.SERV_ID = U.SERV_ID AND L.UTILITY = U.UTILITY;
GO

-- One row per account to bill: its names and mailing address, its service and active water meter,
-- and the meter's latest reading (readings are matched to these rows by METER_NO).
CREATE VIEW vBillingData AS
SELECT * FROM (
    SELECT A.ACCT_NO, S.SERV_ID, S.ROUTE_NO, U.READ_SEQ, U.METER_NO, U.UTILITY, U.RATE_CODE,
           A.REV_FNAME, A.LAST, A.FIRST, A.MIDDLE, A.ADDR1, A.ADDR2, A.CITY, A.STATE, A.ZIP,
           A.H_PHONE, A.W_PHONE, A.C_PHONE, A.CUSTNOTE, S.NUMBER, S.STREET, S.SUFFIX,
           L.CUR_READ, L.CUR_DATE,
           ROW_NUMBER() OVER (PARTITION BY A.ACCT_NO ORDER BY U.UTIL_PK) AS RowNum
    FROM Accounts A
    JOIN ServiceLocs S ON S.SERV_ID = A.SERV_ID AND S.ACCT_NO = A.ACCT_NO
    JOIN Utilities U ON U.SERV_ID = S.SERV_ID AND U.UTILITY = '1WATER' AND U.SERV_STAT = 'ACTIVE'
    LEFT JOIN vLatestUsage L ON L.SERV_ID = U.SERV_ID AND L.UTILITY = U.UTILITY
) B
WHERE RowNum = 1;
GO

-- Water usage rows for the DEP report, chosen by date range (CUR_DATE) by its reader.
CREATE VIEW fDEPWaterUsage AS
SELECT SERV_ID, ACCT_NO, METER_NO, BILL_CYCLE, TRAN_DATE, PRIOR_DATE, CUR_DATE, PRIOR_READ, CUR_READ, ACT_USAGE, BILL_USAGE
FROM Usages
WHERE UTILITY = '1WATER';
GO

-- The base water and sewer rate codes the program assumes (W1 and S1), with their size rates
-- (RATENUM = position of the size in Billing.MeterSizes) at zero until set on the Settings page.
INSERT INTO RateDescs (RATE_CODE, [DESC], RATETYPE, METERED, UNITS, PEN_CODE, USGUTIL, APPLIES)
VALUES ('W1', 'Water', '', 'True', 'GAL', '', '', '01'),
       ('S1', 'Sewer', '', 'False', 'GAL', '', '', '02');
INSERT INTO Rates (RATE_CODE, RATENUM, RATEAMT, BEG_RANGE, END_RANGE)
VALUES ('W1', '01', 0, 0, 2000), ('W1', '02', 0, 0, 2000), ('W1', '03', 0, 0, 2000), ('W1', '04', 0, 0, 2000), ('W1', '05', 0, 0, 2000),
       ('S1', '01', 0, 0, 2000), ('S1', '02', 0, 0, 2000), ('S1', '03', 0, 0, 2000), ('S1', '04', 0, 0, 2000), ('S1', '05', 0, 0, 2000);
GO
