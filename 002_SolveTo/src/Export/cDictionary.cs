using System;
using System.Collections.Generic;
using SydaRix.OTCData;
using SolveTo.DataLayer;
using BITTemplateWork;
using SolveTo.Support;
using SolveTo.Properties;

namespace SolveTo.Export
{
    /// <summary>
    /// Maps template placeholders to order fields with an optional .NET format string.
    /// </summary>
    public static class cDictionary
    {
        /// <summary>
        /// Keys are the literal markers in the template and must be unique, or the initializer
        /// throws on startup; null means the value is used without a format string.
        /// </summary>
        public static Dictionary<String, BITTemplateWork.cItem> dictDepo = new Dictionary<String, BITTemplateWork.cItem>()
        {
            /// Бланк поручения
            
            #region Бланк поручения
            /// Номер журнала регистрации.
            {"#JournalID", new BITTemplateWork.cItem("JournalID", null)},
            /// Дата поручения.
            {"#CreateDate", new BITTemplateWork.cItem("CreateDate", "dd.MM.yyyy")},
            /// Номер договора.
            {"#ContractNum", new BITTemplateWork.cItem("Num", null)},
            /// Дата договора.
            {"#ContractDate", new BITTemplateWork.cItem("ContractDate", "dd.MM.yyyy")},
            /// Дата С Временем начиная договора.
            {"#ContractDateTime", new BITTemplateWork.cItem("ContractDate", "dd.MM.yyyy HH:mm:ss")},
            /// Код Кипера.
            {"#KeeperEDRPOU", new BITTemplateWork.cItem("KeeperEDRPOU", null)},
            /// Название Кипера.
            {"#KeeperName", new BITTemplateWork.cItem("KeeperName", null)},
            /// Код МФО Кипера.
            {"#KeeperMDO", new BITTemplateWork.cItem("KeeperMDO", null)},

            /// Код Складывающего кипера.
            {"#CKeeperEDRPOU", new BITTemplateWork.cItem("CKeeperEDRPOU", null)},
            /// Название Складывающего кипера.
            {"#CKeeperName", new BITTemplateWork.cItem("CKeeperName", null)},
            /// Код МФО Складывающего кипера.
            {"#CKeeperMDO", new BITTemplateWork.cItem("CKeeperMDO", null)},

            /// Типы поручения [Прямое Поручение гора! ]
            {"#strBuy", new BITTemplateWork.cItem("strBuy", null)},
            /// Типы поручения [Обратное Поручение гора! ]
            {"#strSell", new BITTemplateWork.cItem("strSell", null)},
            /// Номер счета депо [Отправителя поручения].
            {"#DeponentKeeperAccNo", new BITTemplateWork.cItem("DeponentKeeperAccNo", null)},
            /// Название [Отправителя поручения].
            {"#DeponentName", new BITTemplateWork.cItem("DeponentName", null)},
            /// Код ЕГРПОУ [Отправителя поручения].
            {"#DeponentEDRPOU", new BITTemplateWork.cItem("DeponentEDRPOU", null)},

            /// Название Эмитента.
            {"#EMMITNAME", new BITTemplateWork.cItem("EMMITNAME", null)},
            /// ЕГРПОУ Эмитента.
            {"#EMMITEDRP", new BITTemplateWork.cItem("EMMITEDRP", null)},
            /// ISIN ценной бумаги.
            {"#ISIN", new BITTemplateWork.cItem("ISIN", null)},
            /// Краткое название цена бумаги (тип).
            {"#PaperTypeName", new BITTemplateWork.cItem("PaperTypeName", null)},
            /// Номинал.
            {"#NOMINAL", new BITTemplateWork.cItem("NOMINAL", "N2")},
            /// Номинал Пропись.
            {"#NOMINALText", new BITTemplateWork.cItem("NOMINALText", null)},
            /// Количество.
            {"#Quantity", new BITTemplateWork.cItem("Quantity", "N0")},
            /// Количество Пропись.
            {"#QuantityText", new BITTemplateWork.cItem("QuantityText", null)},
            /// сумма по Номиналу.
            {"#NominalSumm", new BITTemplateWork.cItem("NominalSumm", "N2")},
            /// сумма по Номиналу Пропись.
            {"#NominalSummText", new BITTemplateWork.cItem("NominalSummText", null)},
            /// сумма сделки.
            {"#Summ", new BITTemplateWork.cItem("Summ", "N2")},
            /// сумма сделки Пропись.
            {"#SummText", new BITTemplateWork.cItem("SummText", null)},

            /// CDepoAddress адрес . в депозитарии.
            {"#CDepoAddress", new BITTemplateWork.cItem("CDepoAddress", null)},

            /// Номер счета депо [складывающего поручения] получаетелья.
            {"#CDeponentKeeperAccNo", new BITTemplateWork.cItem("CDeponentKeeperAccNo", null)},
            /// Название [Получателя поручения].
            {"#CDeponentName", new BITTemplateWork.cItem("CDeponentName", null)},
            /// Код ЕГРПОУ [Получателя поручения].
            {"#CDeponentEDRPOU", new BITTemplateWork.cItem("CDeponentEDRPOU", null)},
           
            /// Данные о Првоерителе [Брокере].
            /// Название [Брокера].
            {"#BrokerName", new BITTemplateWork.cItem("BrokerName", null)},
            /// Код ЕГРПОУ [Брокера].
            {"#BrokerEDRPOU", new BITTemplateWork.cItem("BrokerEDRPOU", null)},
            /// Адрес [Брокера].
            {"#BrokerAddress", new BITTemplateWork.cItem("BrokerAddress", null)},
            /// Данные о Првоерителе [Брокера].
            /// Лицензия [Брокера].
            {"#BrokerLicense", new BITTemplateWork.cItem("BrokerLicense", null)},
            /// Находится ли счета Депо получателя в этом депозитарии.
            {"#strIsDepo", new BITTemplateWork.cItem("strIsDepo", null)},
            /// Является ли получатель собской стороной депозитория.
            {"#strIsSelf", new BITTemplateWork.cItem("strIsSelf", null)},
            /// Выпсывка из документа удостоверяющего личность [Отправителя поручения]
            {"#Passport", new BITTemplateWork.cItem("Passport", null)},
            /// Номер удостоверяющего личность [Получателя поручения]
            {"#CPassport", new BITTemplateWork.cItem("CPassport", null)},
            /// ИНН [Отправителя поручения]
            {"#INN", new BITTemplateWork.cItem("INN", null)},
             /// ИНН [Получателя поручения]
            {"#CINN", new BITTemplateWork.cItem("CINN", null)}
            #endregion
            /// End Of Перевод
        };

    }
}
