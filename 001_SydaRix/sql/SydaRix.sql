-- SydaRix server databases for MariaDB (in place of SQL Server): MILEZO_OTC (OTCConnString) and
-- TIS_new_demo2, the exchange's database (MILEZOConnString); tables, views, stored procedures and the
-- reference data a first start needs. Load: mariadb < 001_SydaRix/sql/SydaRix.sql (drops and re-creates).
DROP DATABASE IF EXISTS MILEZO_OTC;
DROP DATABASE IF EXISTS TIS_new_demo2;
CREATE DATABASE MILEZO_OTC CHARACTER SET utf8mb4;
CREATE DATABASE TIS_new_demo2 CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'otc'@'localhost' IDENTIFIED BY 'otc';
CREATE USER IF NOT EXISTS 'otc'@'127.0.0.1' IDENTIFIED BY 'otc';
GRANT ALL ON MILEZO_OTC.* TO 'otc'@'localhost', 'otc'@'127.0.0.1';
GRANT ALL ON TIS_new_demo2.* TO 'otc'@'localhost', 'otc'@'127.0.0.1';

USE MILEZO_OTC;

-- брокеры и их АРМы (логин, пароль как SHA-256)
CREATE TABLE tblBrokers (ID_BrokerOTC VARCHAR(20) PRIMARY KEY, LawerName VARCHAR(255), EDRPOU VARCHAR(20));
CREATE TABLE tblArm (ID_Arm_OTC VARCHAR(20) PRIMARY KEY, ID_BrokerOTC VARCHAR(20) NOT NULL REFERENCES tblBrokers(ID_BrokerOTC),
  Login VARCHAR(50) NOT NULL UNIQUE, Password CHAR(64) NOT NULL);

-- справочники
CREATE TABLE tblMarketPlaces (MarketPlaceID INT PRIMARY KEY, FullName VARCHAR(255));
CREATE TABLE tblPaperTypes (PaperTypeID INT PRIMARY KEY, TypeName VARCHAR(100));
CREATE TABLE tblCurrency (CurrencyCode VARCHAR(3) PRIMARY KEY, CurrencyName VARCHAR(100));
CREATE TABLE tblCountry (CountryCode VARCHAR(3) PRIMARY KEY, CountryName VARCHAR(100));
CREATE TABLE tblDod7Code (Dod7Code VARCHAR(10) PRIMARY KEY, Dod7TypeName VARCHAR(100));
CREATE TABLE tblBanks (MFO VARCHAR(6) PRIMARY KEY, BankName VARCHAR(255));
CREATE TABLE tblKeepersNBU (MDO VARCHAR(10) PRIMARY KEY, EDRPOU VARCHAR(20), NAZVA VARCHAR(255));
CREATE TABLE tblKeepersNDU (ID_Keeper VARCHAR(10) PRIMARY KEY, EDRPOU VARCHAR(20), KeeperShortName VARCHAR(255));
CREATE TABLE tblListing (ID_Listing INT PRIMARY KEY, IsRemoved BOOL NOT NULL DEFAULT 0, EMMIT_NAME VARCHAR(255),
  EMMIT_EDRP VARCHAR(20), ISIN VARCHAR(12), Series VARCHAR(20), TICKER VARCHAR(20), CPInfo VARCHAR(255), IsFixedRate BOOL,
  IsAuction BOOL, DepoIDRC INT, DepoIDRCText VARCHAR(100), EmmitDate DATE, CurrencyCode VARCHAR(3), Dod7TypeName VARCHAR(100),
  PaperTypeName VARCHAR(100), PAPERS_COS DECIMAL(18,2), PAPERS_KOL BIGINT, PAPERS_REA BIGINT, TermRepaymentTo DATE);
CREATE TABLE tblPayments (ID_Listing INT NOT NULL REFERENCES tblListing(ID_Listing), PaymentDate DATE NOT NULL, Value DOUBLE NOT NULL);

CREATE VIEW vwBrokers AS SELECT ID_BrokerOTC, LawerName, EDRPOU FROM tblBrokers;
CREATE VIEW vwMarketPlaces AS SELECT MarketPlaceID, FullName FROM tblMarketPlaces;
CREATE VIEW vwPaperTypes AS SELECT PaperTypeID, TypeName FROM tblPaperTypes;
CREATE VIEW vwCurrency AS SELECT CurrencyCode, CurrencyName FROM tblCurrency;
CREATE VIEW vwDod7Code AS SELECT Dod7Code, Dod7TypeName FROM tblDod7Code;
CREATE VIEW vwBanks AS SELECT MFO, BankName FROM tblBanks;
CREATE VIEW vwKeepersNBU AS SELECT MDO, EDRPOU, NAZVA FROM tblKeepersNBU;
CREATE VIEW vwKeepersNDU AS SELECT ID_Keeper, EDRPOU, KeeperShortName FROM tblKeepersNDU;

-- вход: АРМ (или любой, если не задан) с логином и паролем
DELIMITER //
CREATE PROCEDURE spLogin(IN ID_Arm VARCHAR(20), IN Login VARCHAR(50), IN Password VARCHAR(100))
BEGIN
  SELECT a.ID_Arm_OTC, a.ID_BrokerOTC, b.LawerName FROM tblArm a JOIN tblBrokers b ON b.ID_BrokerOTC = a.ID_BrokerOTC
  WHERE a.Login = Login AND a.Password = SHA2(Password, 256) AND (ID_Arm IS NULL OR a.ID_Arm_OTC = ID_Arm);
END //
CREATE PROCEDURE spChangePassword(IN ID_Arm VARCHAR(20), IN Login VARCHAR(50), IN Password VARCHAR(100), IN NewPassword VARCHAR(100))
BEGIN
  UPDATE tblArm a SET a.Password = SHA2(NewPassword, 256)
  WHERE a.ID_Arm_OTC = ID_Arm AND a.Login = Login AND a.Password = SHA2(Password, 256);
END //
DELIMITER ;

-- тестовые брокеры (АРМы - OU сертификатов stubs/make-test-pki.sh)
INSERT INTO tblBrokers VALUES ('B001', 'ТОВ "Брокер Один"', '30000001'), ('B002', 'ТОВ "Брокер Два"', '30000002'),
  ('B003', 'ТОВ "Брокер Три"', '30000003');
INSERT INTO tblArm VALUES ('ARM001', 'B001', 'broker1', SHA2('password1', 256)), ('ARM002', 'B002', 'broker2', SHA2('password2', 256)),
  ('ARM003', 'B003', 'broker3', SHA2('password3', 256));

INSERT INTO tblMarketPlaces VALUES (1, 'Внебиржевой рынок'), (2, 'Биржевой рынок'), (3, 'Рынок РЕПО');
INSERT INTO tblPaperTypes VALUES (1, 'Акция простая'), (2, 'Облигация предприятия'), (3, 'Облигация государственная');
INSERT INTO tblCurrency VALUES ('UAH', 'Гривна'), ('USD', 'Доллар США'), ('EUR', 'Евро');
INSERT INTO tblCountry VALUES ('804', 'Украина'), ('840', 'США'), ('276', 'Германия');
INSERT INTO tblDod7Code VALUES ('1', 'Акции'), ('2', 'Облигации предприятий'), ('3', 'Государственные облигации');
INSERT INTO tblBanks VALUES ('300001', 'Национальный банк'), ('300023', 'Банк Первый'), ('300528', 'Банк Второй');
INSERT INTO tblKeepersNBU VALUES ('100001', '20000001', 'Депозитарий НБУ'), ('100002', '20000002', 'Хранитель НБУ Второй');
INSERT INTO tblKeepersNDU VALUES ('K001', '20000011', 'Хранитель Первый'), ('K002', '20000012', 'Хранитель Второй');
INSERT INTO tblListing VALUES
  (1, 0, 'ПАО "Энергия"', '10000001', 'UA1000000001', NULL, 'ENRG', NULL, NULL, NULL, 1, 'НДУ', '2010-03-01', 'UAH', 'Акции',
   'Акция простая', 0.25, 1000000, 1000000, NULL),
  (2, 0, 'ПАО "Металл"', '10000002', 'UA2000000002', 'A', 'METL', 'купон 15% годовых', 1, 0, 1, 'НДУ', '2024-01-15', 'UAH',
   'Облигации предприятий', 'Облигация предприятия', 1000, 50000, 50000, '2028-01-15'),
  (3, 0, 'Министерство финансов', '00013480', 'UA4000000003', NULL, 'OVDP', 'купон 12% годовых', 1, 1, 2, 'НБУ', '2025-06-01', 'UAH',
   'Государственные облигации', 'Облигация государственная', 1000, 100000, 100000, '2027-06-01'),
  (4, 1, 'ПАО "Старое"', '10000004', 'UA5000000004', NULL, 'OLD', NULL, NULL, NULL, 1, 'НДУ', '2005-01-01', 'UAH', 'Акции',
   'Акция простая', 1, 10000, 10000, NULL);
INSERT INTO tblPayments VALUES (2, '2026-07-15', 75), (2, '2027-01-15', 75), (2, '2027-07-15', 75), (2, '2028-01-15', 1075),
  (3, '2026-12-01', 60), (3, '2027-06-01', 1060);

USE TIS_new_demo2;
