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

-- брокеры (юридический адрес, лицензия) и их АРМы (логин, пароль как SHA-256)
CREATE TABLE tblBrokers (ID_BrokerOTC VARCHAR(20) PRIMARY KEY, LawerName VARCHAR(255), EDRPOU VARCHAR(20), LawerAddress VARCHAR(255),
  LicenseText VARCHAR(255));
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

-- клиенты брокеров и их счета (ClientOper, PaperAccountWork, MoneyAccountWork)
CREATE TABLE tblBrokerClients (ID_Client INT AUTO_INCREMENT PRIMARY KEY, ID_BrokerOTC VARCHAR(20) NOT NULL, ClientName VARCHAR(255),
  EDRPOU VARCHAR(20), EDRISI VARCHAR(20), NerezCode VARCHAR(20), INN VARCHAR(20), PassportNo VARCHAR(50), Address VARCHAR(255),
  Person VARCHAR(255), PersonPost VARCHAR(100), Phone VARCHAR(50), Fax VARCHAR(50), EMAIL VARCHAR(100), IsLawerClient BOOL, IsNerez BOOL,
  PassportSer VARCHAR(10), PassportNumber VARCHAR(20), PassportIssuer VARCHAR(255), PassportDate DATE, CountryCode VARCHAR(3));
CREATE TABLE tblPaperAccounts (ID_Account INT AUTO_INCREMENT PRIMARY KEY, ID_BrokerOTC VARCHAR(20) NOT NULL, ClientID INT,
  KeeperMDO VARCHAR(10), KeeperAccNo VARCHAR(50));
CREATE TABLE tblMoneyAccounts (ID_Account INT AUTO_INCREMENT PRIMARY KEY, ID_BrokerOTC VARCHAR(20) NOT NULL, ClientID INT,
  MFO VARCHAR(6), BankAccNo VARCHAR(50));
CREATE VIEW vwBrokerClients AS SELECT * FROM tblBrokerClients;

-- файлы (StartSendFile/SendFile пакетами, тикет с FileData)
CREATE TABLE tblFiles (FileID BIGINT AUTO_INCREMENT PRIMARY KEY, ID_Arm_OTC VARCHAR(20), FileName VARCHAR(255), FileExtension VARCHAR(20),
  FileLength BIGINT, FileData LONGBLOB, IsComplete BOOL NOT NULL DEFAULT 0);

-- тикеты; IsActive - на рынке (не снят и не принят); шаг торгов растет при каждом изменении рынка
CREATE TABLE tblTickets (TicketID BIGINT AUTO_INCREMENT PRIMARY KEY, ID_BrokerOTC VARCHAR(20) NOT NULL, ID_Arm_OTC VARCHAR(20),
  ListingID INT NOT NULL, Price DOUBLE, Quantity BIGINT, TermDelivery DATETIME, TermPayment DATETIME, IsAddressToBroker BOOL, IsBuy BOOL,
  MarketPlaceID INT, PeriodFrom DATETIME, PeriodTo DATETIME, IsMILEZOOnly BOOL, ClientID INT, FileID BIGINT, OrderTypeID INT,
  MainTicketID BIGINT, IsCCP BOOL, NKD DOUBLE, NKD2 DOUBLE, RepoRate DOUBLE, RepoPeriod INT, RepoRateSum DECIMAL(18,2), TermPart2 DATETIME,
  Price2 DOUBLE, CreateDate DATETIME NOT NULL DEFAULT NOW(), IsActive BOOL NOT NULL DEFAULT 1, RemoveDate DATETIME, RemoveMessage VARCHAR(255));
CREATE TABLE tblTicketVisibleBrokers (TicketID BIGINT NOT NULL, ID_BrokerOTC VARCHAR(20) NOT NULL, PRIMARY KEY (TicketID, ID_BrokerOTC));
CREATE TABLE tblTradeStep (nTradeStep BIGINT NOT NULL);
INSERT INTO tblTradeStep VALUES (1);
-- принятые тикеты (сделки): Ask - тикет продавца, Bid - покупателя; условия - по принятому (Main) тикету
CREATE TABLE tblAcceptedTickets (AcceptedTicketID BIGINT AUTO_INCREMENT PRIMARY KEY, MainTicketID BIGINT NOT NULL,
  AskTicket BIGINT NOT NULL, BidTicket BIGINT NOT NULL, ContractDate DATETIME NOT NULL DEFAULT NOW(), Status VARCHAR(100));
-- бумаги, добавленные брокерам в листинг
CREATE TABLE tblListingBrokersAdd (ID_Listing INT NOT NULL, ID_BrokerOTC VARCHAR(20) NOT NULL, AddDate DATE NOT NULL);

-- заявки по сделкам (подписанные), журнал договоров, договоры через почту
CREATE TABLE tblApplications (ApplicationID BIGINT AUTO_INCREMENT PRIMARY KEY, ID_BrokerOTC VARCHAR(20) NOT NULL,
  AcceptedTicketID BIGINT NOT NULL, nJournalID INT, CreateDate DATETIME NOT NULL DEFAULT NOW(), IsBuy BOOL, IsComplete BOOL,
  IsRemoval BOOL, IsRejected BOOL, StatusMessage VARCHAR(255), ClientID INT, KeeperMDO VARCHAR(10), KeeperAccNo VARCHAR(50),
  MFO VARCHAR(6), BankAccNo VARCHAR(50), BasisText VARCHAR(1000), rawSign LONGBLOB);
CREATE TABLE tblJournalContracts (JournalID INT AUTO_INCREMENT PRIMARY KEY, AcceptedTicketID BIGINT NOT NULL UNIQUE, Num VARCHAR(50),
  ContractDate DATETIME NOT NULL DEFAULT NOW());
CREATE TABLE tblJournalContractMail (ID BIGINT AUTO_INCREMENT PRIMARY KEY, AcceptedTicketID BIGINT NOT NULL, ID_BrokerOTC VARCHAR(20),
  BrokerName VARCHAR(255), MailGUID VARCHAR(50), FileGUID VARCHAR(50), FileName VARCHAR(255), IsBuy BOOL,
  CreateDate DATETIME NOT NULL DEFAULT NOW(), rawSign LONGBLOB);

-- чат брокеров
CREATE TABLE tblBrokerMessages (MessageID BIGINT AUTO_INCREMENT PRIMARY KEY, dtMessage DATETIME NOT NULL DEFAULT NOW(),
  strFromBrokerID VARCHAR(20), strFromName VARCHAR(255), strText TEXT, strToBrokerID VARCHAR(20), rawMessage LONGBLOB, rawSign LONGBLOB,
  IsSigned BOOL);

-- рынок (GetSecureTickets): тикет с бумагой, брокером и рынком
CREATE VIEW vwTickets AS SELECT t.TicketID, t.ID_BrokerOTC, b.LawerName AS BrokerName, t.ID_BrokerOTC AS BrokerTicket,
  b.EDRPOU AS BrokerEDRPOU, t.ListingID, l.TICKER, l.ISIN, l.EMMIT_NAME, l.EMMIT_EDRP, l.Series, l.CurrencyCode, l.PaperTypeName,
  p.PaperTypeID, t.IsBuy, t.Price, t.Quantity, t.MarketPlaceID, m.FullName AS MarketPlaceName, m.FullName AS MarketPlaceNameLawer,
  IF(t.IsMILEZOOnly, 'MILEZO', NULL) AS StockExchangeName, t.TermDelivery, t.TermPayment, t.PeriodFrom, t.PeriodTo,
  t.IsAddressToBroker, t.IsCCP, t.NKD, t.NKD2, t.RepoPeriod, t.RepoRate, t.RepoRateSum, t.Price2, t.TermPart2, t.OrderTypeID,
  t.MainTicketID, t.CreateDate, t.ClientID, t.FileID, t.IsActive
FROM tblTickets t JOIN tblBrokers b ON b.ID_BrokerOTC = t.ID_BrokerOTC JOIN tblListing l ON l.ID_Listing = t.ListingID
  LEFT JOIN tblPaperTypes p ON p.TypeName = l.PaperTypeName LEFT JOIN tblMarketPlaces m ON m.MarketPlaceID = t.MarketPlaceID;

-- сторона сделки: тикет, брокер, клиент
CREATE VIEW vwTicketSide AS SELECT t.TicketID, t.ID_BrokerOTC AS BrokerID, b.LawerName AS BrokerName, b.EDRPOU, b.LawerAddress,
  b.LicenseText, c.ClientName,
  c.EDRPOU AS ClientEDRPOU, c.EDRISI AS ClientEDRISI, c.INN AS ClientINN, c.PassportNo AS ClientPassportNo,
  c.IsLawerClient AS ClientIsLawerClient, c.IsNerez AS ClientIsNerez, c.NerezCode AS ClientNerezCode, c.CountryCode AS ClientCountryCode
FROM tblTickets t JOIN tblBrokers b ON b.ID_BrokerOTC = t.ID_BrokerOTC LEFT JOIN tblBrokerClients c ON c.ID_Client = t.ClientID;

-- реестр тикетов (GetSecureAcceptedTickets)
CREATE VIEW vwAcceptedTickets AS SELECT a.AcceptedTicketID, a.ContractDate, a.Status, t.MarketPlaceID, t.MarketPlaceName,
  t.StockExchangeName, t.IsCCP, t.FileID, f.FileName, t.ISIN, t.TICKER, t.Series, t.EMMIT_NAME AS EmmitName, t.EMMIT_EDRP,
  t.PaperTypeName, l.Dod7TypeName AS dod7Name, l.PAPERS_COS, t.CurrencyCode, l.TermRepaymentTo, t.Price, t.Quantity,
  t.Price * t.Quantity AS SUMM, t.NKD, t.TermDelivery, t.TermPayment, t.Price2, t.Price2 * t.Quantity AS Summ2, t.NKD2, t.TermPart2,
  t.RepoPeriod, t.RepoRate, t.RepoRateSum,
  a.AskTicket, s.BrokerID AS AskBrokerID, s.BrokerName AS AskBrokerName, s.EDRPOU AS AskEDRPOU, s.LawerAddress AS AskLawerAddress,
  s.LicenseText AS AskLicenseText, s.ClientName AS AskClientName,
  s.ClientEDRPOU AS AskClientEDRPOU, s.ClientEDRISI AS AskClientEDRISI, s.ClientINN AS AskClientINN,
  s.ClientPassportNo AS AskClientPassportNo, s.ClientIsLawerClient AS AskClientIsLawerClient, s.ClientIsNerez AS AskClientIsNerez,
  s.ClientNerezCode AS AskClientNerezCode, s.ClientCountryCode AS AskClientCountryCode,
  a.BidTicket, d.BrokerID AS BidBrokerID, d.BrokerName AS BidBrokerName, d.EDRPOU AS BidEDRPOU, d.LawerAddress AS BidLawerAddress,
  d.LicenseText AS BidLicenseText, d.ClientName AS BidClientName,
  d.ClientEDRPOU AS BidClientEDRPOU, d.ClientEDRISI AS BidClientEDRISI, d.ClientINN AS BidClientINN,
  d.ClientPassportNo AS BidClientPassportNo, d.ClientIsLawerClient AS BidClientIsLawerClient, d.ClientIsNerez AS BidClientIsNerez,
  d.ClientNerezCode AS BidClientNerezCode, d.ClientCountryCode AS BidClientCountryCode
FROM tblAcceptedTickets a JOIN vwTickets t ON t.TicketID = a.MainTicketID JOIN tblListing l ON l.ID_Listing = t.ListingID
  JOIN vwTicketSide s ON s.TicketID = a.AskTicket JOIN vwTicketSide d ON d.TicketID = a.BidTicket
  LEFT JOIN tblFiles f ON f.FileID = t.FileID;

-- реестр заявок (GetSecureApplicationsReestr)
CREATE VIEW vwApplicationsReestr AS SELECT a.ApplicationID, a.ID_BrokerOTC, a.AcceptedTicketID, a.nJournalID, a.CreateDate, a.IsBuy,
  IF(a.IsBuy, 'Покупка', 'Продажа') AS IsBuyText, a.IsComplete, a.IsRemoval, a.IsRejected, a.StatusMessage,
  COALESCE(c.EDRPOU, c.INN) AS ClientCode, c.ClientName, IF(a.IsBuy, t.AskBrokerName, t.BidBrokerName) AS ToBrokerName, t.ISIN,
  t.Series, t.EmmitName AS EMMIT_NAME, t.EMMIT_EDRP, t.dod7Name, t.Price, t.Quantity, t.SUMM AS Summ, t.NKD, t.TermDelivery,
  t.TermPayment, t.TermRepaymentTo, a.KeeperMDO, a.KeeperAccNo, a.MFO, a.BankAccNo, a.BasisText
FROM tblApplications a JOIN vwAcceptedTickets t ON t.AcceptedTicketID = a.AcceptedTicketID
  LEFT JOIN tblBrokerClients c ON c.ID_Client = a.ClientID;

-- сторона договора: действующая (не снятая) заявка стороны, ее клиент и хранитель
CREATE VIEW vwApplicationSide AS SELECT a.ApplicationID, a.AcceptedTicketID, a.IsBuy, a.ClientID, c.INN AS ClientINN,
  c.EDRPOU AS ClientEDRPOU, c.ClientName, c.Address AS ClientAddress, c.PassportNo AS Passport,
  COALESCE(nbu.EDRPOU, ndu.EDRPOU) AS KeeperEDRPOU, COALESCE(nbu.NAZVA, ndu.KeeperShortName) AS KeeperName, a.KeeperMDO, a.KeeperAccNo
FROM tblApplications a LEFT JOIN tblBrokerClients c ON c.ID_Client = a.ClientID
  LEFT JOIN tblKeepersNBU nbu ON nbu.MDO = a.KeeperMDO LEFT JOIN tblKeepersNDU ndu ON ndu.ID_Keeper = a.KeeperMDO
WHERE a.IsRemoval IS NULL AND a.IsRejected IS NULL;

-- журнал договоров (GetSecureJournalContracts): сделка и заявки сторон
CREATE VIEW vwJournalContracts AS SELECT j.JournalID, j.Num, j.ContractDate, j.AcceptedTicketID, t.EmmitName, t.EMMIT_EDRP, t.ISIN,
  t.PaperTypeName, t.PAPERS_COS, t.PAPERS_COS * t.Quantity AS NominalSumm, t.Price, t.Quantity, t.SUMM,
  t.AskBrokerID, t.AskBrokerName, t.AskEDRPOU, t.AskLicenseText, t.AskLawerAddress, s.Passport AS AskPassport, s.ClientID AS AskClientID, s.ClientINN AS AskClientINN,
  s.ClientEDRPOU AS AskClientEDRPOU, s.ClientName AS AskClientName, s.ClientAddress AS AskClientAddress,
  s.KeeperEDRPOU AS AskKeeperEDRPOU, s.KeeperName AS AskKeeperName, s.KeeperMDO AS AskKeeperMDO, s.KeeperAccNo AS AskKeeperAccNo,
  t.BidBrokerID, t.BidBrokerName, t.BidEDRPOU, t.BidLicenseText, t.BidLawerAddress, d.Passport AS BidPassport, d.ClientID AS BidClientID, d.ClientINN AS BidClientINN,
  d.ClientEDRPOU AS BidClientEDRPOU, d.ClientName AS BidClientName, d.ClientAddress AS BidClientAddress,
  d.KeeperEDRPOU AS BidKeeperEDRPOU, d.KeeperName AS BidKeeperName, d.KeeperMDO AS BidKeeperMDO, d.KeeperAccNo AS BidKeeperAccNo,
  EXISTS (SELECT 1 FROM tblJournalContractMail m WHERE m.AcceptedTicketID = j.AcceptedTicketID) AS IsArc
FROM tblJournalContracts j JOIN vwAcceptedTickets t ON t.AcceptedTicketID = j.AcceptedTicketID
  LEFT JOIN vwApplicationSide s ON s.ApplicationID = (SELECT MAX(x.ApplicationID) FROM vwApplicationSide x
    WHERE x.AcceptedTicketID = j.AcceptedTicketID AND NOT x.IsBuy)
  LEFT JOIN vwApplicationSide d ON d.ApplicationID = (SELECT MAX(x.ApplicationID) FROM vwApplicationSide x
    WHERE x.AcceptedTicketID = j.AcceptedTicketID AND x.IsBuy);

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
-- тикет (cProcessingMessage.SaveTicketsToDataBase); принятие (OrderTypeID 2) действующего тикета другого брокера заключает
-- сделку: оба тикета уходят с рынка. Адресный тикет видят только брокеры AddressBrokers (коды через запятую или точку с запятой).
CREATE PROCEDURE spAddTicket(IN ID_BrokerOTC VARCHAR(20), IN ID_Arm_OTC VARCHAR(20), IN ListingID INT, IN Price DOUBLE,
  IN Quantity BIGINT, IN TermDelivery DATETIME, IN TermPayment DATETIME, IN IsAddressToBroker BOOL, IN IsBuy BOOL, IN MarketPlaceID INT,
  IN PeriodFrom DATETIME, IN PeriodTo DATETIME, IN AddressBrokers VARCHAR(1000), IN IsMILEZOOnly BOOL, IN ClientID INT,
  IN FileName VARCHAR(255), IN FileExtension VARCHAR(20), IN FileID BIGINT, IN FileData LONGBLOB, IN OrderTypeID INT,
  IN MainTicketID BIGINT, IN IsCCP BOOL, IN NKD DOUBLE, IN NKD2 DOUBLE, IN RepoRate DOUBLE, IN RepoPeriod INT,
  IN RepoRateSum DECIMAL(18,2), IN TermPart2 DATETIME, IN Price2 DOUBLE)
BEGIN
  DECLARE nTicketID BIGINT;
  DECLARE strBrokers VARCHAR(1000) DEFAULT IF(IsAddressToBroker, REPLACE(IFNULL(AddressBrokers, ''), ';', ','), '');
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
  START TRANSACTION;
  IF FileData IS NOT NULL THEN
    INSERT INTO tblFiles (ID_Arm_OTC, FileName, FileExtension, FileLength, FileData, IsComplete)
    VALUES (ID_Arm_OTC, FileName, FileExtension, LENGTH(FileData), FileData, 1);
    SET FileID = LAST_INSERT_ID();
  END IF;
  IF OrderTypeID = 2 THEN
    UPDATE tblTickets t SET t.IsActive = 0 WHERE t.TicketID = MainTicketID AND t.IsActive AND t.ID_BrokerOTC <> ID_BrokerOTC
      AND t.IsBuy <> IsBuy AND (NOT t.IsAddressToBroker OR EXISTS (SELECT 1 FROM tblTicketVisibleBrokers v
        WHERE v.TicketID = t.TicketID AND v.ID_BrokerOTC = ID_BrokerOTC));
    IF ROW_COUNT() = 0 THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Тикет снят или уже принят';
    END IF;
  END IF;
  INSERT INTO tblTickets (ID_BrokerOTC, ID_Arm_OTC, ListingID, Price, Quantity, TermDelivery, TermPayment, IsAddressToBroker, IsBuy,
    MarketPlaceID, PeriodFrom, PeriodTo, IsMILEZOOnly, ClientID, FileID, OrderTypeID, MainTicketID, IsCCP, NKD, NKD2, RepoRate,
    RepoPeriod, RepoRateSum, TermPart2, Price2, IsActive)
  VALUES (ID_BrokerOTC, ID_Arm_OTC, ListingID, Price, Quantity, TermDelivery, TermPayment, IsAddressToBroker, IsBuy,
    MarketPlaceID, PeriodFrom, PeriodTo, IsMILEZOOnly, ClientID, NULLIF(FileID, 0), OrderTypeID, MainTicketID, IsCCP, NKD, NKD2, RepoRate,
    RepoPeriod, RepoRateSum, TermPart2, Price2, OrderTypeID <> 2);
  SET nTicketID = LAST_INSERT_ID();
  IF OrderTypeID = 2 THEN
    INSERT INTO tblAcceptedTickets (MainTicketID, AskTicket, BidTicket)
    VALUES (MainTicketID, IF(IsBuy, MainTicketID, nTicketID), IF(IsBuy, nTicketID, MainTicketID));
  END IF;
  WHILE strBrokers <> '' DO
    INSERT IGNORE INTO tblTicketVisibleBrokers SELECT nTicketID, TRIM(SUBSTRING_INDEX(strBrokers, ',', 1)) FROM DUAL
      WHERE TRIM(SUBSTRING_INDEX(strBrokers, ',', 1)) <> '';
    SET strBrokers = IF(LOCATE(',', strBrokers) > 0, SUBSTRING(strBrokers, LOCATE(',', strBrokers) + 1), '');
  END WHILE;
  UPDATE tblTradeStep SET nTradeStep = nTradeStep + 1;
  COMMIT;
END //
-- снятие своего действующего тикета
CREATE PROCEDURE spRemoveTicket(IN ID_BrokerOTC VARCHAR(20), IN TicketID BIGINT, IN strMessage VARCHAR(255))
BEGIN
  UPDATE tblTickets t SET t.IsActive = 0, t.RemoveDate = NOW(), t.RemoveMessage = strMessage
  WHERE t.TicketID = TicketID AND t.ID_BrokerOTC = ID_BrokerOTC AND t.IsActive;
  IF ROW_COUNT() > 0 THEN
    UPDATE tblTradeStep SET nTradeStep = nTradeStep + 1;
  END IF;
END //
CREATE PROCEDURE spAddBrokerMessage(IN strText TEXT, IN strFromName VARCHAR(255), IN strFromBrokerID VARCHAR(20),
  IN strToBrokerID VARCHAR(20), IN rawMessage LONGBLOB, IN rawSign LONGBLOB, IN IsSigned BOOL)
BEGIN
  INSERT INTO tblBrokerMessages (strText, strFromName, strFromBrokerID, strToBrokerID, rawMessage, rawSign, IsSigned)
  VALUES (strText, strFromName, strFromBrokerID, strToBrokerID, rawMessage, rawSign, IsSigned);
END //
DELIMITER ;

-- тестовые брокеры (АРМы - OU сертификатов stubs/make-test-pki.sh)
INSERT INTO tblBrokers VALUES
  ('B001', 'ТОВ "Брокер Один"', '30000001', 'г. Киев, ул. Крещатик, 10', 'Лицензия НКЦБФР серия АЕ № 100001 от 01.03.2013'),
  ('B002', 'ТОВ "Брокер Два"', '30000002', 'г. Львов, пл. Рынок, 2', 'Лицензия НКЦБФР серия АЕ № 100002 от 15.05.2014'),
  ('B003', 'ТОВ "Брокер Три"', '30000003', 'г. Одесса, ул. Дерибасовская, 3', 'Лицензия НКЦБФР серия АЕ № 100003 от 20.09.2015');
INSERT INTO tblArm VALUES ('ARM001', 'B001', 'broker1', SHA2('password1', 256)), ('ARM002', 'B002', 'broker2', SHA2('password2', 256)),
  ('ARM003', 'B003', 'broker3', SHA2('password3', 256));

INSERT INTO tblMarketPlaces VALUES (1, 'Фондовая биржа'), (2, 'Биржевой рынок облигаций'), (3, 'Рынок РЕПО'), (6, 'Внебиржевой рынок');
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

-- сделки внебиржевого рынка, отправленные на биржу (SendTicketToMILEZO)
CREATE TABLE tblOTCDeals (AcceptedTicketID BIGINT PRIMARY KEY, ISIN VARCHAR(12), Price DOUBLE, Quantity BIGINT, SUMM DECIMAL(18,2),
  TermDelivery DATETIME, TermPayment DATETIME, AskBrokerID VARCHAR(20), BidBrokerID VARCHAR(20), SendBrokerID VARCHAR(20),
  dtSend DATETIME NOT NULL DEFAULT NOW());
