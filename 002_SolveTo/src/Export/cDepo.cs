/*
 * Copies one journal contract row into a new single-row export dataset and sets which side of the
 * deal is "ours" from the logged-in OTC broker. If the ask-side broker ID matches the session
 * broker ID, ask-side fields fill the primary keeper, broker and deponent columns, bid-side fields
 * fill the C-prefixed counterparty columns, and the sell mark is set. Otherwise the sides swap and
 * the buy mark is set. Nullable text columns become empty strings, and DataServiceLayer.Instance
 * login data must be filled before the call.
 */
using System;
using SydaRix.OTCData  ;

namespace SolveTo.Export
{
    public static class cDepo
    {
        public static dsExport GetDepoRowDs(dsIOTC.tblJournalContractsRow row)
        {
            dsExport ds = new dsExport();
            // The row is built from the new dataset's table but is not part of it until
            // AddtblJournalContractsRow at the end.
            dsExport.tblJournalContractsRow depo = ds.tblJournalContracts.NewtblJournalContractsRow();
            // A null source row returns null rather than an empty dataset, so callers must check
            // the result.
            if (row == null) return null;


            depo.JournalID = row.JournalID;
            // CreateDate is the local time of the export, not a value taken from the source row.
            depo.CreateDate = DateTime.Now;
            // Columns that have an Is...Null guard turn DBNull into an empty string. Columns read
            // directly, such as ContractDate or ISIN, are expected to hold a value.
            depo.Num = row.IsNumNull() ? "" : row.Num;
            depo.ContractDate = row.ContractDate;
            depo.EMMITNAME = row.EmmitName;
            depo.EMMITEDRP = row.EMMIT_EDRP;
            depo.ISIN = row.ISIN;
            depo.PaperTypeName = row.IsPaperTypeNameNull() ? "" : row.PaperTypeName;
            // The source PAPERS_COS pair feeds the NOMINAL pair, and each Text column is copied as
            // given next to its number.
            depo.NOMINAL = row.PAPERS_COS;
            depo.NOMINALText = row.PAPERS_COSText;
            depo.NominalSumm = row.NominalSumm;
            depo.NominalSummText = row.NominalSummText;
            depo.Price = row.Price;
            depo.Quantity = row.Quantity;
            depo.QuantityText = row.QuantityText;
            depo.Summ = row.SUMM;
            depo.SummText = row.SUMMText;

            // Both IDs are upper-cased and trimmed before comparing, so " ab1 " matches "AB1". A
            // match means the session broker is the seller.
            if (row.AskBrokerID.ToUpper().Trim() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper().Trim())
            {
                depo.strSell = "√";
                depo.strBuy = "";
                depo.KeeperEDRPOU = row.IsAskKeeperEDRPOUNull() ? "" : row.AskKeeperEDRPOU;
                depo.KeeperName = row.IsAskKeeperNameNull() ? "" : row.AskKeeperName;
                depo.KeeperMDO = row.IsAskKeeperMDONull() ? "" : row.AskKeeperMDO;
                depo.DeponentKeeperAccNo = row.IsAskKeeperAccNoNull() ? "" : row.AskKeeperAccNo;
                // The account number for the other side always comes from the opposite keeper,
                // here the bid keeper.
                depo.CDeponentKeeperAccNo = row.IsBidKeeperAccNoNull() ? "" : row.BidKeeperAccNo;



                // Broker, passport and INN data describe the session broker's own side, here the
                // ask side.
                depo.BrokerName = row.IsAskBrokerNameNull() ? "" : row.AskBrokerName;
                depo.BrokerEDRPOU = row.IsAskEDRPOUNull() ? "" : row.AskEDRPOU;
                depo.BrokerLicense = row.IsAskLicenseTextNull() ? "" : row.AskLicenseText;
                depo.BrokerAddress = row.IsAskLawerAddressNull()? "" : row.AskLawerAddress;
                depo.Passport = row.IsAskPassportNull() ? "" : row.AskPassport;
                depo.INN = row.IsAskClientINNNull() ? "" : row.AskClientINN; 


                // The C-prefixed columns describe the counterparty and mirror the primary columns
                // from the bid side.
                depo.CKeeperEDRPOU = row.IsBidKeeperEDRPOUNull() ? "" : row.BidKeeperEDRPOU;
                depo.CKeeperName = row.IsBidKeeperNameNull() ? "" : row.BidKeeperName;
                depo.CKeeperMDO = row.IsBidKeeperMDONull() ? "" : row.BidKeeperMDO;
                depo.CPassport = row.IsBidPassportNull() ? "" : row.BidPassport;
                depo.CINN = row.IsBidClientINNNull() ? "" : row.BidClientINN; 

                // A missing client ID, or one below 1 such as 0, means the broker trades for
                // itself. The broker's EDRPOU and name then stand in for the deponent and
                // strIsSelf is marked. Otherwise the client's data is used and strIsDepo is
                // marked.
                if (row.IsAskClientIDNull() || row.AskClientID < 1)
                {
                    depo.DeponentEDRPOU = row.IsAskEDRPOUNull() ? "" : row.AskEDRPOU;
                    depo.DeponentName = row.IsAskBrokerNameNull() ? "" : row.AskBrokerName;
                    depo.strIsSelf = "√";
                }
                else
                {
                    depo.DeponentEDRPOU = row.IsAskClientEDRPOUNull() ? "" : row.AskClientEDRPOU ;
                    depo.DeponentName = row.IsAskClientNameNull() ? "" : row.AskClientName;
                    depo.strIsDepo = "√";
                }

                // The same client-or-broker choice for the counterparty. In this case the broker's
                // LawerAddress stands in for the client address.
                if (row.IsBidClientIDNull() || row.BidClientID < 1)
                {
                    depo.CDeponentEDRPOU = row.IsBidEDRPOUNull() ? "" : row.BidEDRPOU;
                    depo.CDeponentName = row.IsBidBrokerNameNull() ? "" : row.BidBrokerName;
                    depo.CDepoAddress = row.IsBidLawerAddressNull() ? "" : row.BidLawerAddress;
                }
                else
                {
                    depo.CDeponentEDRPOU = row.IsBidClientEDRPOUNull() ? "" : row.BidClientEDRPOU;
                    depo.CDeponentName = row.IsBidClientNameNull() ? "" : row.BidClientName;
                    depo.CDepoAddress = row.IsBidClientAddressNull() ? "" : row.BidClientAddress;
                }
            }
            else
            {
                // Mirror of the branch above with ask and bid swapped: the session broker is the
                // buyer, so bid-side data fills the primary columns.
                depo.strSell = ""; 
                depo.strBuy = "√";
                depo.KeeperEDRPOU = row.IsBidKeeperEDRPOUNull() ? "" : row.BidKeeperEDRPOU;
                depo.KeeperName = row.IsBidKeeperNameNull() ? "" : row.BidKeeperName;
                depo.KeeperMDO = row.IsBidKeeperMDONull() ? "" : row.BidKeeperMDO;
                depo.DeponentKeeperAccNo = row.IsBidKeeperAccNoNull() ? "" : row.BidKeeperAccNo;
                depo.CDeponentKeeperAccNo = row.IsAskKeeperAccNoNull() ? "" : row.AskKeeperAccNo;






                depo.BrokerName = row.IsBidBrokerNameNull() ? "" : row.BidBrokerName;
                depo.BrokerEDRPOU = row.IsBidEDRPOUNull() ? "" : row.BidEDRPOU;
                depo.BrokerLicense = row.IsBidLicenseTextNull() ? "" : row.BidLicenseText;
                depo.BrokerAddress = row.IsBidLawerAddressNull() ? "" : row.BidLawerAddress;
                depo.Passport = row.IsBidPassportNull() ? "" : row.BidPassport;
                depo.INN = row.IsBidClientINNNull() ? "" : row.BidClientINN; 


                depo.CKeeperEDRPOU = row.IsAskKeeperEDRPOUNull() ? "" : row.AskKeeperEDRPOU;
                depo.CKeeperName = row.IsAskKeeperNameNull() ? "" : row.AskKeeperName;
                depo.CKeeperMDO = row.IsAskKeeperMDONull() ? "" : row.AskKeeperMDO;
                depo.CPassport = row.IsAskPassportNull() ? "" : row.AskPassport;
                depo.CINN = row.IsAskClientINNNull() ? "" : row.AskClientINN;

                // The bid client decides between strIsSelf and strIsDepo here, because bid is now
                // the session broker's side.
                if (row.IsBidClientIDNull() || row.BidClientID < 1)
                {
                    depo.DeponentEDRPOU = row.IsBidEDRPOUNull() ? "" : row.BidEDRPOU;
                    depo.DeponentName = row.IsBidBrokerNameNull() ? "" : row.BidBrokerName;
                    depo.strIsSelf = "√";
                }
                else
                {
                    depo.DeponentEDRPOU = row.IsBidClientEDRPOUNull() ? "" : row.BidClientEDRPOU;
                    depo.DeponentName = row.IsBidClientNameNull() ? "" : row.BidClientName;
                    depo.strIsDepo = "√";
                }

                if (row.IsAskClientIDNull() || row.AskClientID < 1)
                {
                    depo.CDeponentEDRPOU = row.IsAskEDRPOUNull() ? "" : row.AskEDRPOU;
                    depo.CDeponentName = row.IsAskBrokerNameNull() ? "" : row.AskBrokerName;
                    depo.CDepoAddress = row.IsAskLawerAddressNull() ? "" : row.AskLawerAddress;
                }
                else
                {
                    depo.CDeponentEDRPOU = row.IsAskClientEDRPOUNull() ? "" : row.AskClientEDRPOU;
                    depo.CDeponentName = row.IsAskClientNameNull() ? "" : row.AskClientName;
                    depo.CDepoAddress = row.IsAskClientAddressNull() ? "" : row.AskClientAddress;
                }
            }
            // Only here does the filled row join the table, so the returned dataset holds exactly
            // this one row.
            ds.tblJournalContracts.AddtblJournalContractsRow(depo);
            return ds;
        }
    }
}
