-- db/schema.sql
--
-- The database that the PosSmartDevice module (src/) reads and writes, in MariaDB's dialect:
-- the tables, the stored procedures and the function the module calls. Each one is written
-- from its callers in src/ and holds only the columns a caller reads or writes.
--
-- Load it into an empty database with the mariadb client:
--     mariadb DBNAME < db/schema.sql
-- Loading it again is harmless: tables are created only when missing, routines are replaced.
--
-- Conventions:
--   * GUIDs are CHAR(36) (MySqlConnector reads CHAR(36) as System.Guid and writes Guid
--     parameters as their 36-character text).
--   * Several readers go by ordinal after SELECT *, so the column order of
--     POSSDPrintDesign000, POSSDPrintDesignSection000 and POSSDPrintDesignSectionItem000
--     matters and must not change.
--   * Enum values are written by the code as numbers and stored as INT (the Type columns are
--     NOT NULL: the list readers read them without a NULL check), except
--     POSSDPrintDesignSectionItem000.Key, which is read back with GetString and parsed by
--     name or number (Enum.Parse), so it is text holding the number.
--   * Procedure parameters are named exactly like the keys the C# code passes (without '@'),
--     because MySqlConnector binds stored procedure parameters by name.
--   * Affected rows: ExecuteNonQuery on a CALL of these procedures reports the rows changed by
--     all the statements the procedure ran (MariaDB 10.11 with MySqlConnector 2.4.0, also seen
--     through SELECT ROW_COUNT() after the CALL; a closing COMMIT does not reset it). Each
--     procedure whose caller checks that count changes rows exactly when the caller must see
--     success: a missing setting deletes nothing, an import with nothing new inserts nothing.
--   * Procedures that change several tables do it in one transaction, rolled back on error.
--   * An open shift has the close date 1980-01-01.
--   * MariaDB names are at most 64 characters: a procedure whose name in the code is longer is
--     created under the first 64 characters of that name (one case, noted at the procedure).

ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Print designs
-- ---------------------------------------------------------------------------------------------

-- Read by ordinal (PrintDesignRepository.GetAll / Get): GUID, Number, Name, LatinName, Type,
-- LanguageType. Type is PrintDesignType, LanguageType is LanguageType (both enums as numbers).
CREATE TABLE IF NOT EXISTS POSSDPrintDesign000 (
    GUID         CHAR(36)     NOT NULL,
    Number       INT          NOT NULL DEFAULT 0,
    Name         VARCHAR(250) NOT NULL DEFAULT '',
    LatinName    VARCHAR(250) NOT NULL DEFAULT '',
    Type         INT          NOT NULL,
    LanguageType INT          NOT NULL DEFAULT 0,
    PRIMARY KEY (GUID),
    KEY IX_POSSDPrintDesign000_Number (Number)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Read by ordinal after "SELECT PDS.*, PD.Type" (PrintSectionRepository.GetAll): exactly these
-- seven columns in this order, so that the design's Type lands at ordinal 7.
-- Type is PrintSectionType as a number.
CREATE TABLE IF NOT EXISTS POSSDPrintDesignSection000 (
    GUID         CHAR(36)   NOT NULL,
    ParentGuid   CHAR(36)   NOT NULL,
    Number       INT        NOT NULL DEFAULT 0,
    IsRepeated   TINYINT(1) NOT NULL DEFAULT 0,
    Type         INT        NOT NULL,
    RowsCount    INT        NOT NULL DEFAULT 0,
    ColumnsCount INT        NOT NULL DEFAULT 0,
    PRIMARY KEY (GUID),
    KEY IX_POSSDPrintDesignSection000_ParentGuid (ParentGuid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Read by ordinal (PrintSectionItemRepository.GetAll): GUID, ParentGuid, Number, Key, Value,
-- Type, RowNumber, ColumnNumber, RowSpan, ColumnSpan, Style.
-- Key: PrintSectionItemKey written as a parameter, i.e. its number, kept as text (the reader
-- uses GetString and Enum.Parse, which accepts "12" as well as "ShiftCode"); NULL reads as Normal.
-- Type: PrintSectionItemType as a number. Style: the item's style XML.
CREATE TABLE IF NOT EXISTS POSSDPrintDesignSectionItem000 (
    GUID         CHAR(36)     NOT NULL,
    ParentGuid   CHAR(36)     NOT NULL,
    Number       INT          NOT NULL DEFAULT 0,
    `Key`        VARCHAR(250) NULL,
    Value        TEXT         NOT NULL DEFAULT '',
    Type         INT          NOT NULL,
    RowNumber    INT          NOT NULL DEFAULT 0,
    ColumnNumber INT          NOT NULL DEFAULT 0,
    RowSpan      INT          NOT NULL DEFAULT 1,
    ColumnSpan   INT          NOT NULL DEFAULT 1,
    Style        TEXT         NOT NULL DEFAULT '',
    PRIMARY KEY (GUID),
    KEY IX_POSSDPrintDesignSectionItem000_ParentGuid (ParentGuid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Image links of print items: GUID is the item's GUID, Name the image path.
-- (PrintSectionItemRepository.SaveImage / UpdateImage; removed by prcPOSSD_PrintDesign_Delete.)
CREATE TABLE IF NOT EXISTS bm000 (
    Name TEXT     NOT NULL,
    GUID CHAR(36) NOT NULL,
    KEY IX_bm000_GUID (GUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Designs used by stations and by return-coupon settings: only the design reference is read
-- (PrintDesignRepository.IsPrintDesignUsed).
CREATE TABLE IF NOT EXISTS POSSDStationPrintDesign000 (
    PrintDesignGUID CHAR(36) NOT NULL,
    KEY IX_POSSDStationPrintDesign000_PrintDesignGUID (PrintDesignGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS POSSDStationReturnCouponSettings000 (
    PrintDesignTypeGUID CHAR(36) NOT NULL,
    KEY IX_POSSDStationReturnCouponSettings000_PrintDesignTypeGUID (PrintDesignTypeGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Options (name -> value), read through fnOption_GetValue.
CREATE TABLE IF NOT EXISTS Options000 (
    Name  VARCHAR(250) NOT NULL,
    Value TEXT         NULL,
    PRIMARY KEY (Name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Stations, material groups and additional-copy print settings
-- ---------------------------------------------------------------------------------------------

-- POS stations (POSStation.Load reads GUID, Code, Number, Name, LatinName; shifts show Name).
CREATE TABLE IF NOT EXISTS POSSDStation000 (
    GUID      CHAR(36)     NOT NULL,
    Number    INT          NOT NULL DEFAULT 0,
    Code      VARCHAR(250) NOT NULL DEFAULT '',
    Name      VARCHAR(250) NOT NULL DEFAULT '',
    LatinName VARCHAR(250) NOT NULL DEFAULT '',
    PRIMARY KEY (GUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Material groups (AdditionalCopyPrintSettingMatGroup.Load reads GUID, Code, Name, Number,
-- LatinName by name).
CREATE TABLE IF NOT EXISTS gr000 (
    GUID      CHAR(36)     NOT NULL,
    Number    INT          NOT NULL DEFAULT 0,
    Code      VARCHAR(250) NOT NULL DEFAULT '',
    Name      VARCHAR(250) NOT NULL DEFAULT '',
    LatinName VARCHAR(250) NOT NULL DEFAULT '',
    PRIMARY KEY (GUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- The material groups offered to a station
-- (AdditionalCopyPrintSettingMatGroupRepository.GetAll(stationGuid):
--  SELECT gr000.* FROM POSSDStationGroup000 INNER JOIN gr000 ON (GroupGUID = gr000.GUID)
--  WHERE StationGUID = ...).
CREATE TABLE IF NOT EXISTS POSSDStationGroup000 (
    StationGUID CHAR(36) NOT NULL,
    GroupGUID   CHAR(36) NOT NULL,
    PRIMARY KEY (StationGUID, GroupGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Additional-copy print setting headers (AdditionalCopyPrintSetting.ToSQLInsert / ToSQLUpdate).
-- OperationType is MaterialOperationType, LanguageType is LanguageType (numbers).
CREATE TABLE IF NOT EXISTS POSSDAdditionalCopyPrintSettingHeader000 (
    GUID            CHAR(36)     NOT NULL,
    PrintDesignGUID CHAR(36)     NOT NULL,
    Number          INT          NOT NULL DEFAULT 0,
    Name            VARCHAR(250) NOT NULL DEFAULT '',
    LatinName       VARCHAR(250) NOT NULL DEFAULT '',
    OperationType   INT          NOT NULL DEFAULT 0,
    LanguageType    INT          NOT NULL DEFAULT 0,
    PRIMARY KEY (GUID),
    KEY IX_POSSDAdditionalCopyPrintSettingHeader000_PrintDesignGUID (PrintDesignGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- The material groups of a setting (AdditionalCopyPrintSettingDetail.ToSQLInsert).
CREATE TABLE IF NOT EXISTS POSSDAdditionalCopyPrintSettingDetail000 (
    GUID                 CHAR(36) NOT NULL,
    AdditionalCopyPSGUID CHAR(36) NOT NULL,
    GroupGUID            CHAR(36) NOT NULL,
    Number               INT      NOT NULL DEFAULT 0,
    PRIMARY KEY (GUID),
    KEY IX_POSSDAdditionalCopyPrintSettingDetail000_PS (AdditionalCopyPSGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- The stations a setting is linked to (StationAdditionalCopyPrintSetting.ToSQLInsert).
-- UsedByPOSPrinter: 1 while a POS printer of the station uses the setting.
CREATE TABLE IF NOT EXISTS POSSDRelatedAdditionalCopyPrintSetting000 (
    GUID                 CHAR(36)   NOT NULL,
    StationGUID          CHAR(36)   NOT NULL,
    AdditionalCopyPSGUID CHAR(36)   NOT NULL,
    UsedByPOSPrinter     TINYINT(1) NOT NULL DEFAULT 0,
    PRIMARY KEY (GUID),
    KEY IX_POSSDRelatedAdditionalCopyPrintSetting000_Station (StationGUID),
    KEY IX_POSSDRelatedAdditionalCopyPrintSetting000_PS (AdditionalCopyPSGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Employees, shifts and the shift grid's saved state
-- ---------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS POSSDEmployee000 (
    GUID CHAR(36)     NOT NULL,
    Name VARCHAR(250) NOT NULL DEFAULT '',
    PRIMARY KEY (GUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Cashier shifts with their totals (read through prcPOSSD_Shift_GetShifts, in the columns
-- Shift.Load reads). CloseDate 1980-01-01 means the shift is still open; the shift's State is
-- derived from it. CashType: Convert.ToBoolean.
CREATE TABLE IF NOT EXISTS POSSDShift000 (
    GUID                    CHAR(36)     NOT NULL,
    StationGUID             CHAR(36)     NOT NULL,
    EmployeeGUID            CHAR(36)     NOT NULL,
    Code                    VARCHAR(250) NOT NULL DEFAULT '',
    OpenDate                DATETIME     NOT NULL,
    CloseDate               DATETIME     NOT NULL DEFAULT '1980-01-01 00:00:00',
    OpeningCash             DOUBLE       NOT NULL DEFAULT 0,
    SalesCount              INT          NOT NULL DEFAULT 0,
    SalesTotal              DOUBLE       NOT NULL DEFAULT 0,
    ReturnSalesCount        INT          NOT NULL DEFAULT 0,
    ReturnSalesTotal        DOUBLE       NOT NULL DEFAULT 0,
    ReceiveOperationCount   INT          NOT NULL DEFAULT 0,
    ReceiveOperationTotal   DOUBLE       NOT NULL DEFAULT 0,
    PaymentOperationCount   INT          NOT NULL DEFAULT 0,
    PaymentOperationTotal   DOUBLE       NOT NULL DEFAULT 0,
    ExternalOperationAmount DOUBLE       NOT NULL DEFAULT 0,
    CashType                TINYINT(1)   NOT NULL DEFAULT 0,
    DeficitSurplus          DOUBLE       NOT NULL DEFAULT 0,
    PayCentralBox           DOUBLE       NOT NULL DEFAULT 0,
    Cash                    DOUBLE       NOT NULL DEFAULT 0,
    FloatCash               DOUBLE       NOT NULL DEFAULT 0,
    PRIMARY KEY (GUID),
    KEY IX_POSSDShift000_OpenDate (OpenDate),
    KEY IX_POSSDShift000_CloseDate (CloseDate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- The shift grid's default state, one row per ShiftGridColumnsStateType:
-- 1 order, 2 visibility, 3 grouping, 4 fixed, 5 filter (FilterShiftState as a number).
CREATE TABLE IF NOT EXISTS POSSDShiftGridDefaultState000 (
    StateType INT  NOT NULL,
    State     TEXT NOT NULL,
    PRIMARY KEY (StateType)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Function and procedures
-- ---------------------------------------------------------------------------------------------

DELIMITER $$

-- An option's stored value, else the given default
-- (PrintDesignRepository.IsGCCSystemEnabled: SELECT fnOption_GetValue('ValvovoCfg_EnableGCCTaxSystem', 0)).
CREATE OR REPLACE FUNCTION fnOption_GetValue(OptionName VARCHAR(250), DefaultValue TEXT)
RETURNS TEXT
READS SQL DATA
BEGIN
    DECLARE v TEXT DEFAULT NULL;
    SELECT Value INTO v FROM Options000 WHERE Name = OptionName LIMIT 1;
    RETURN IFNULL(v, DefaultValue);
END$$

-- Deletes a print design with its sections, their items and the items' image rows.
-- (PrintDesignRepository.DeleteWithDetails; the caller ignores the row count, which is the
-- number of rows deleted, 0 when the design did not exist.)
CREATE OR REPLACE PROCEDURE prcPOSSD_PrintDesign_Delete(IN GUID CHAR(36))
MODIFIES SQL DATA
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
    START TRANSACTION;

    DELETE FROM bm000
    WHERE bm000.GUID IN (SELECT I.GUID
                         FROM POSSDPrintDesignSectionItem000 AS I
                         INNER JOIN POSSDPrintDesignSection000 AS S ON S.GUID = I.ParentGuid
                         WHERE S.ParentGuid = GUID);

    DELETE I FROM POSSDPrintDesignSectionItem000 AS I
    INNER JOIN POSSDPrintDesignSection000 AS S ON S.GUID = I.ParentGuid
    WHERE S.ParentGuid = GUID;

    DELETE FROM POSSDPrintDesignSection000 WHERE ParentGuid = GUID;

    DELETE FROM POSSDPrintDesign000 WHERE POSSDPrintDesign000.GUID = GUID;

    COMMIT;
END$$

-- Three result sets, read by AdditionalCopyPrintSettingRepository.LoadData in this order, for
-- one setting (Find):
--   1. headers: GUID, PrintDesignGUID, Number, Name, LatinName, OperationType, LanguageType,
--      PDNumber, PDName, PDLatinName (the design's number and names)
--   2. details: GUID, AdditionalCopyPSGUID, GroupGUID, Number, GRCode, GRName, GRLatinName
--   3. station links: GUID, StationGUID, AdditionalCopyPSGUID, UsedByPOSPrinter, links used by
--      a POS printer first (the delete check looks at the first link).
CREATE OR REPLACE PROCEDURE prcPOSSD_AdditionalCopyPrintSetting_Get(IN PSGUID CHAR(36))
READS SQL DATA
BEGIN
    SELECT H.GUID, H.PrintDesignGUID, H.Number, H.Name, H.LatinName, H.OperationType, H.LanguageType,
           IFNULL(PD.Number, 0) AS PDNumber, IFNULL(PD.Name, '') AS PDName, IFNULL(PD.LatinName, '') AS PDLatinName
    FROM POSSDAdditionalCopyPrintSettingHeader000 AS H
    LEFT JOIN POSSDPrintDesign000 AS PD ON PD.GUID = H.PrintDesignGUID
    WHERE H.GUID = PSGUID
    ORDER BY H.Number;

    SELECT D.GUID, D.AdditionalCopyPSGUID, D.GroupGUID, D.Number,
           IFNULL(G.Code, '') AS GRCode, IFNULL(G.Name, '') AS GRName, IFNULL(G.LatinName, '') AS GRLatinName
    FROM POSSDAdditionalCopyPrintSettingDetail000 AS D
    LEFT JOIN gr000 AS G ON G.GUID = D.GroupGUID
    WHERE D.AdditionalCopyPSGUID = PSGUID
    ORDER BY D.Number;

    SELECT R.GUID, R.StationGUID, R.AdditionalCopyPSGUID, R.UsedByPOSPrinter
    FROM POSSDRelatedAdditionalCopyPrintSetting000 AS R
    WHERE R.AdditionalCopyPSGUID = PSGUID
    ORDER BY R.UsedByPOSPrinter DESC;
END$$

-- The same three result sets for every setting linked to the station (GetAll(stationGuid)).
-- The details and links are those of these settings (all of their station links).
CREATE OR REPLACE PROCEDURE prcPOSSD_AdditionalCopyPrintSetting_GetAll(IN StationGUID CHAR(36))
READS SQL DATA
BEGIN
    SELECT H.GUID, H.PrintDesignGUID, H.Number, H.Name, H.LatinName, H.OperationType, H.LanguageType,
           IFNULL(PD.Number, 0) AS PDNumber, IFNULL(PD.Name, '') AS PDName, IFNULL(PD.LatinName, '') AS PDLatinName
    FROM POSSDAdditionalCopyPrintSettingHeader000 AS H
    LEFT JOIN POSSDPrintDesign000 AS PD ON PD.GUID = H.PrintDesignGUID
    WHERE EXISTS (SELECT 1 FROM POSSDRelatedAdditionalCopyPrintSetting000 AS L
                  WHERE L.AdditionalCopyPSGUID = H.GUID AND L.StationGUID = StationGUID)
    ORDER BY H.Number;

    SELECT D.GUID, D.AdditionalCopyPSGUID, D.GroupGUID, D.Number,
           IFNULL(G.Code, '') AS GRCode, IFNULL(G.Name, '') AS GRName, IFNULL(G.LatinName, '') AS GRLatinName
    FROM POSSDAdditionalCopyPrintSettingDetail000 AS D
    LEFT JOIN gr000 AS G ON G.GUID = D.GroupGUID
    WHERE EXISTS (SELECT 1 FROM POSSDRelatedAdditionalCopyPrintSetting000 AS L
                  WHERE L.AdditionalCopyPSGUID = D.AdditionalCopyPSGUID AND L.StationGUID = StationGUID)
    ORDER BY D.AdditionalCopyPSGUID, D.Number;

    SELECT R.GUID, R.StationGUID, R.AdditionalCopyPSGUID, R.UsedByPOSPrinter
    FROM POSSDRelatedAdditionalCopyPrintSetting000 AS R
    WHERE EXISTS (SELECT 1 FROM POSSDRelatedAdditionalCopyPrintSetting000 AS L
                  WHERE L.AdditionalCopyPSGUID = R.AdditionalCopyPSGUID AND L.StationGUID = StationGUID)
    ORDER BY R.AdditionalCopyPSGUID, R.UsedByPOSPrinter DESC;
END$$

-- Deletes a setting with its details and station links. The CALL reports the rows deleted:
-- above 0 when the setting existed (its header row at least), 0 when it did not
-- (AdditionalCopyPrintSettingRepository.Delete returns result > 0).
CREATE OR REPLACE PROCEDURE prcPOSSD_AdditionalCopyPrintSetting_Delete(IN additionalCopyPSGUID CHAR(36))
MODIFIES SQL DATA
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
    START TRANSACTION;

    DELETE FROM POSSDAdditionalCopyPrintSettingDetail000
    WHERE POSSDAdditionalCopyPrintSettingDetail000.AdditionalCopyPSGUID = additionalCopyPSGUID;

    DELETE FROM POSSDRelatedAdditionalCopyPrintSetting000
    WHERE POSSDRelatedAdditionalCopyPrintSetting000.AdditionalCopyPSGUID = additionalCopyPSGUID;

    DELETE FROM POSSDAdditionalCopyPrintSettingHeader000
    WHERE POSSDAdditionalCopyPrintSettingHeader000.GUID = additionalCopyPSGUID;

    COMMIT;
END$$

-- Links to the destination station every setting linked to a station of the source list that
-- the destination does not have yet. SourceStationGuidList is the import dialog's quoted,
-- comma-separated list: 'guid','guid'. The CALL reports the number of links added
-- (AdditionalCopyPrintSettingRepository.Import returns result > 0).
CREATE OR REPLACE PROCEDURE prcPOSSDAdditionalCopyPrintSetting_import(
    IN DestinationStationGUID CHAR(36),
    IN SourceStationGuidList  TEXT)
MODIFIES SQL DATA
BEGIN
    INSERT INTO POSSDRelatedAdditionalCopyPrintSetting000 (GUID, StationGUID, AdditionalCopyPSGUID, UsedByPOSPrinter)
    SELECT UUID(), DestinationStationGUID, S.AdditionalCopyPSGUID, 0
    FROM (SELECT DISTINCT L.AdditionalCopyPSGUID
          FROM POSSDRelatedAdditionalCopyPrintSetting000 AS L
          INNER JOIN POSSDAdditionalCopyPrintSettingHeader000 AS H ON H.GUID = L.AdditionalCopyPSGUID
          WHERE FIND_IN_SET(CONCAT('''', L.StationGUID, ''''), REPLACE(SourceStationGuidList, ' ', '')) > 0
            AND L.StationGUID <> DestinationStationGUID) AS S
    WHERE NOT EXISTS (SELECT 1 FROM POSSDRelatedAdditionalCopyPrintSetting000 AS D
                      WHERE D.AdditionalCopyPSGUID = S.AdditionalCopyPSGUID
                        AND D.StationGUID = DestinationStationGUID);
END$$

-- The stations that have at least one setting, other than the excluded one, in the columns
-- POSStation.Load reads: GUID, Code, Number, Name, LatinName. One result set.
-- The code calls it prcPOSSDRelatedAdditionalCopyPrintSetting_GetAssociatedPOSStation, 65
-- characters; MariaDB names are at most 64, so it is created under the first 64 characters of
-- that name, and the SqlClient stand-in must shorten a longer procedure name the same way.
CREATE OR REPLACE PROCEDURE prcPOSSDRelatedAdditionalCopyPrintSetting_GetAssociatedPOSStatio(IN ExcludeStationGUID CHAR(36))
READS SQL DATA
BEGIN
    SELECT ST.GUID, ST.Code, ST.Number, ST.Name, ST.LatinName
    FROM POSSDStation000 AS ST
    WHERE ST.GUID <> ExcludeStationGUID
      AND EXISTS (SELECT 1
                  FROM POSSDRelatedAdditionalCopyPrintSetting000 AS L
                  INNER JOIN POSSDAdditionalCopyPrintSettingHeader000 AS H ON H.GUID = L.AdditionalCopyPSGUID
                  WHERE L.StationGUID = ST.GUID)
    ORDER BY ST.Number;
END$$

-- The groups of GRGuidList (quoted, comma-separated: 'guid','guid') already used by another
-- setting of the station with the same print design and operation type, in the columns
-- AdditionalCopyPrintSettingMatGroup.Load reads: GUID, Code, Name, Number, LatinName.
CREATE OR REPLACE PROCEDURE prcPOSSDAdditionalCopyPrintSetting_GetUsedGroup(
    IN StationGuid          CHAR(36),
    IN AdditionalCopyPSGUID CHAR(36),
    IN PDGuid               CHAR(36),
    IN OperationType        INT,
    IN GRGuidList           TEXT)
READS SQL DATA
BEGIN
    SELECT G.GUID, G.Code, G.Name, G.Number, G.LatinName
    FROM gr000 AS G
    WHERE FIND_IN_SET(CONCAT('''', G.GUID, ''''), REPLACE(GRGuidList, ' ', '')) > 0
      AND EXISTS (SELECT 1
                  FROM POSSDAdditionalCopyPrintSettingDetail000 AS D
                  INNER JOIN POSSDAdditionalCopyPrintSettingHeader000 AS H ON H.GUID = D.AdditionalCopyPSGUID
                  INNER JOIN POSSDRelatedAdditionalCopyPrintSetting000 AS L ON L.AdditionalCopyPSGUID = H.GUID
                  WHERE D.GroupGUID = G.GUID
                    AND L.StationGUID = StationGuid
                    AND H.GUID <> AdditionalCopyPSGUID
                    AND H.PrintDesignGUID = PDGuid
                    AND H.OperationType = OperationType)
    ORDER BY G.Number;
END$$

-- The shifts in the columns Shift.Load reads. ShiftStartDate 1980-01-01 asks for the open
-- shifts only (close date 1980-01-01); any other date for the shifts opened on or after that
-- day. State: 1 closed, 0 open. StationName / EmployeeName are the station's and employee's names.
CREATE OR REPLACE PROCEDURE prcPOSSD_Shift_GetShifts(IN ShiftStartDate DATETIME)
READS SQL DATA
BEGIN
    SELECT SH.GUID, SH.StationGUID, SH.EmployeeGUID,
           IFNULL(ST.Name, '') AS StationName,
           IFNULL(E.Name, '') AS EmployeeName,
           SH.Code,
           CASE WHEN SH.CloseDate < '1980-01-02' THEN 0 ELSE 1 END AS State,
           SH.OpenDate, SH.CloseDate,
           SH.OpeningCash,
           SH.SalesCount, SH.SalesTotal,
           SH.ReturnSalesCount, SH.ReturnSalesTotal,
           SH.ReceiveOperationCount, SH.ReceiveOperationTotal,
           SH.PaymentOperationCount, SH.PaymentOperationTotal,
           SH.ExternalOperationAmount,
           SH.CashType,
           SH.DeficitSurplus,
           SH.PayCentralBox,
           SH.Cash,
           SH.FloatCash
    FROM POSSDShift000 AS SH
    LEFT JOIN POSSDStation000 AS ST ON ST.GUID = SH.StationGUID
    LEFT JOIN POSSDEmployee000 AS E ON E.GUID = SH.EmployeeGUID
    WHERE (DATE(ShiftStartDate) = '1980-01-01' AND SH.CloseDate < '1980-01-02')
       OR (DATE(ShiftStartDate) <> '1980-01-01' AND SH.OpenDate >= DATE(ShiftStartDate))
    ORDER BY SH.OpenDate, SH.Code;
END$$

-- Stores the five default state strings of the shift grid (POSSDShiftsRepository.SaveAsDefault,
-- which checks that the count is above 0). The CALL reports the rows deleted and inserted
-- (5 the first time, 10 afterwards); the last statement inserts the five rows.
CREATE OR REPLACE PROCEDURE prcPOSSD_Shift_SaveShiftGridDefaultState(
    IN ColumnsOrderState      TEXT,
    IN ColumnsVisibilityState TEXT,
    IN ColumnsGroupingState   TEXT,
    IN ColumnsFixedState      TEXT,
    IN FilterState            TEXT)
MODIFIES SQL DATA
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
    START TRANSACTION;

    DELETE FROM POSSDShiftGridDefaultState000 WHERE StateType BETWEEN 1 AND 5;

    INSERT INTO POSSDShiftGridDefaultState000 (StateType, State) VALUES
        (1, IFNULL(ColumnsOrderState, '')),
        (2, IFNULL(ColumnsVisibilityState, '')),
        (3, IFNULL(ColumnsGroupingState, '')),
        (4, IFNULL(ColumnsFixedState, '')),
        (5, IFNULL(FilterState, ''));

    COMMIT;
END$$

-- One saved state as the column State (no row when nothing was saved for that type)
-- (POSSDShiftsRepository.ReadcolumnsStateDefaultValue).
CREATE OR REPLACE PROCEDURE prcPOSSD_Shift_GetShiftGridDefaultState(IN StateType INT)
READS SQL DATA
BEGIN
    SELECT S.State
    FROM POSSDShiftGridDefaultState000 AS S
    WHERE S.StateType = StateType;
END$$

DELIMITER ;
