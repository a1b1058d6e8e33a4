// Stand-in for the suite's Billing module: accounts with their notice addresses and services, bills
// with their usage history, and bill runs as the source of a bill run's correspondence. It reads
// the BILLING tables; the budget billing notices are declared only.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Billing
{
    public enum ServiceDefinitionAssetType { None = 0, Usage = 1 }

    public interface IAddressContact { string EMailAddress { get; } }

    public interface ISendNoticesTo { IAddressContact AddressContact { get; } }

    public interface IServiceOptions { ServiceDefinitionAssetType AssetType { get; } }

    public interface IAccountService
    {
        int AccountServiceKey { get; }
        IServiceOptions ServiceOptions { get; }
        System.Collections.ICollection LineItems { get; }
    }

    public interface IAccount : IComponent
    {
        int AccountKey { get; set; }
        string DoNotSendNotices { get; }
        IEnumerable<ISendNoticesTo> SendNoticesStrings { get; }
        IEnumerable<IAccountService> AccountServices { get; }
    }

    public interface IBill : IComponent
    {
        int BillKey { get; set; }
        DateTime BillDate { get; }
        IBill PreviousBill { get; }
        IAccount Account { get; }
    }

    public interface IAccountHistoricalUsageDetail
    {
        Result GetOutputAccountHistoricalUsage(out double[][] p_dConsumptionData, out string p_sUnitOfMeasure, int p_iAccountServiceKey, int p_iBillKey, DateTime p_dtBillDate, int p_iPreviousBillKey);
    }

    public interface IBudgetBillingNoticeCollectionBase : IComponentCollection
    {
        int CorrespondenceSchedule { get; set; }
    }

    public interface IBudgetBillingNoticeCollection : IBudgetBillingNoticeCollectionBase { }

    /// <summary>Runs a parameterised query of the Billing module.</summary>
    internal static class BillingQuery
    {
        public static DataTable Select(UserInfo p_oUser, string p_sSql, params object[] p_arValues)
        {
            DBParameterCollection l_colParameters = new DBParameterCollection();
            foreach (object l_oValue in p_arValues) l_colParameters.AddValue(l_oValue);
            DataSet l_dsRows = new DataSet();
            DataServices.ExecSQL(p_oUser.GetProvider(), p_sSql, l_colParameters, ref l_dsRows).Assert();
            return l_dsRows.Tables[0];
        }
    }

    internal class NoticeAddress : IAddressContact, ISendNoticesTo
    {
        public string EMailAddress { get; set; }
        public IAddressContact AddressContact { get { return this; } }
    }

    internal class ServiceOptions : IServiceOptions
    {
        public ServiceDefinitionAssetType AssetType { get; set; }
    }

    internal class AccountService : IAccountService
    {
        public int AccountServiceKey { get; set; }
        public IServiceOptions ServiceOptions { get; set; }
        public System.Collections.ICollection LineItems { get; set; }
    }

    /// <summary>An account (BILLING.ACCOUNT): its contact, notice e-mail addresses and services.</summary>
    [Serializable]
    public class Account : StubComponent<Account.AccountData>, IAccount
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Billing", "ACCOUNT", "Billing", "Account", "ACCOUNTKEY",
            "ACCOUNTNUMBER:V", "NAME:V", "DONOTSENDNOTICES:V", "CONTACTKEY:I", "DELIVERYOPTION:I", "EMAIL:V");

        public Account() : base(m_oTable) { }

        public int AccountKey { get { return Key; } set { Key = value; } }

        public string DoNotSendNotices { get { return LoadedData.DONOTSENDNOTICES; } }

        /// <summary>The addresses that notices go to (BILLING.SENDNOTICESTO).</summary>
        public IEnumerable<ISendNoticesTo> SendNoticesStrings
        {
            get
            {
                foreach (DataRow l_drRow in BillingQuery.Select(UserInfo, "SELECT EMAILADDRESS FROM BILLING.SENDNOTICESTO WHERE ACCOUNTKEY = @p0 ORDER BY SENDNOTICESTOKEY", AccountKey).Rows)
                {
                    yield return new NoticeAddress { EMailAddress = Converter.CastToString(l_drRow[0]) };
                }
            }
        }

        /// <summary>The account's services (BILLING.ACCOUNTSERVICE) with their line items.</summary>
        public IEnumerable<IAccountService> AccountServices
        {
            get
            {
                foreach (DataRow l_drRow in BillingQuery.Select(UserInfo, "SELECT ACCOUNTSERVICEKEY, ASSETTYPE FROM BILLING.ACCOUNTSERVICE WHERE ACCOUNTKEY = @p0 ORDER BY ACCOUNTSERVICEKEY", AccountKey).Rows)
                {
                    int l_iKey = Converter.CastToInt(l_drRow[0]);
                    yield return new AccountService
                    {
                        AccountServiceKey = l_iKey,
                        ServiceOptions = new ServiceOptions { AssetType = (ServiceDefinitionAssetType)Converter.CastToInt(l_drRow[1]) },
                        LineItems = BillingQuery.Select(UserInfo, "SELECT LINEITEMKEY FROM BILLING.LINEITEM WHERE ACCOUNTSERVICEKEY = @p0", l_iKey).Rows
                    };
                }
            }
        }

        [Serializable]
        public class AccountData : StubData<AccountData>
        {
            public int ACCOUNTKEY;
            public string ACCOUNTNUMBER = "";
            public string NAME = "";
            public string DONOTSENDNOTICES = "";
            public int CONTACTKEY;
            public int DELIVERYOPTION;
            public string EMAIL = "";
        }
    }

    /// <summary>A bill (BILLING.BILL) of an account, in a bill run.</summary>
    [Serializable]
    public class Bill : StubComponent<Bill.BillData>, IBill
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Billing", "BILL", "Billing", "Bill", "BILLKEY",
            "ACCOUNTKEY:I", "BILLRUNKEY:I", "BILLDATE:T", "PREVBILLKEY:I", "AMOUNT:V", "CORRKEY:I");

        public Bill() : base(m_oTable) { }

        public int BillKey { get { return Key; } set { Key = value; } }

        public DateTime BillDate { get { return LoadedData.BILLDATE; } }

        public IBill PreviousBill
        {
            get { return new Bill { UserInfo = UserInfo, BillKey = LoadedData.PREVBILLKEY > 0 ? LoadedData.PREVBILLKEY : 1 }; }
        }

        public IAccount Account
        {
            get { return new Account { UserInfo = UserInfo, AccountKey = LoadedData.ACCOUNTKEY }; }
        }

        [Serializable]
        public class BillData : StubData<BillData>
        {
            public int BILLKEY;
            public int ACCOUNTKEY;
            public int BILLRUNKEY;
            public DateTime BILLDATE;
            public int PREVBILLKEY;
            public string AMOUNT = "";
            public int CORRKEY;
        }
    }

    /// <summary>The consumption history of an account service (BILLING.USAGEHISTORY).</summary>
    [Serializable]
    public class AccountHistoricalUsageDetail : IAccountHistoricalUsageDetail
    {
        /// <summary>
        /// Month and consumption pairs of the service's readings in the year up to the bill date,
        /// oldest first, and the service's unit of measure.
        /// </summary>
        public Result GetOutputAccountHistoricalUsage(out double[][] p_dConsumptionData, out string p_sUnitOfMeasure, int p_iAccountServiceKey, int p_iBillKey, DateTime p_dtBillDate, int p_iPreviousBillKey)
        {
            UserInfo l_oUser = ServerApplication.CurrentUser;
            DataTable l_dtRows = BillingQuery.Select(l_oUser,
                "SELECT READDATE, CONSUMPTION FROM BILLING.USAGEHISTORY WHERE ACCOUNTSERVICEKEY = @p0 AND READDATE <= @p1 AND READDATE > @p2 ORDER BY READDATE",
                p_iAccountServiceKey, p_dtBillDate, p_dtBillDate.AddYears(-1));
            List<double[]> l_lData = new List<double[]>();
            foreach (DataRow l_drRow in l_dtRows.Rows)
            {
                l_lData.Add(new[] { (double)Convert.ToDateTime(l_drRow[0]).Month, Convert.ToDouble(l_drRow[1]) });
            }
            p_dConsumptionData = l_lData.ToArray();
            DataTable l_dtUnit = BillingQuery.Select(l_oUser, "SELECT UNITOFMEASURE FROM BILLING.ACCOUNTSERVICE WHERE ACCOUNTSERVICEKEY = @p0", p_iAccountServiceKey);
            p_sUnitOfMeasure = l_dtUnit.Rows.Count > 0 ? Converter.CastToString(l_dtUnit.Rows[0][0]) : string.Empty;
            return Result.Success;
        }
    }

    /// <summary>A bill run: the source of its correspondence, one BILLRUN node and one contact per bill.</summary>
    [Serializable]
    public class BillRun : ICorrespondenceDataSource
    {
        public Result GetCorrespondenceData(int p_iBillRunKey, out string p_sContent, out DataTable p_dtContacts)
        {
            p_dtContacts = new DataTable();
            p_dtContacts.Columns.Add("ContactKey", typeof(int));
            p_dtContacts.Columns.Add("DeliveryOption", typeof(int));
            p_dtContacts.Columns.Add("EntityKey", typeof(int));
            p_dtContacts.Columns.Add("EMail", typeof(string));
            p_dtContacts.Columns.Add("SortSequence", typeof(int));
            DataTable l_dtBills = BillingQuery.Select(ServerApplication.CurrentUser,
                "SELECT b.BILLKEY, b.BILLDATE, b.AMOUNT, a.ACCOUNTKEY, a.ACCOUNTNUMBER, a.NAME, a.CONTACTKEY, a.DELIVERYOPTION, a.EMAIL " +
                "FROM BILLING.BILL b INNER JOIN BILLING.ACCOUNT a ON b.ACCOUNTKEY = a.ACCOUNTKEY WHERE b.BILLRUNKEY = @p0 ORDER BY b.BILLKEY", p_iBillRunKey);

            StringBuilder l_sbXml = new StringBuilder();
            using (XmlWriter l_oWriter = XmlWriter.Create(l_sbXml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                l_oWriter.WriteStartElement("WELRIRIX");
                int l_iSequence = 0;
                foreach (DataRow l_drBill in l_dtBills.Rows)
                {
                    l_oWriter.WriteStartElement("BILLRUN");
                    l_oWriter.WriteAttributeString("ID", Converter.CastToString(l_drBill["BILLKEY"]));
                    l_oWriter.WriteElementString("ACCOUNTNUMBER", Converter.CastToString(l_drBill["ACCOUNTNUMBER"]));
                    l_oWriter.WriteElementString("NAME", Converter.CastToString(l_drBill["NAME"]));
                    l_oWriter.WriteElementString("BILLDATE", Convert.ToDateTime(l_drBill["BILLDATE"]).ToString("yyyy-MM-dd"));
                    l_oWriter.WriteElementString("AMOUNT", Converter.CastToString(l_drBill["AMOUNT"]));
                    l_oWriter.WriteEndElement();
                    p_dtContacts.Rows.Add(Converter.CastToInt(l_drBill["CONTACTKEY"]), Converter.CastToInt(l_drBill["DELIVERYOPTION"]), Converter.CastToInt(l_drBill["BILLKEY"]), Converter.CastToString(l_drBill["EMAIL"]), ++l_iSequence);
                }
                l_oWriter.WriteEndElement();
            }
            p_sContent = l_sbXml.ToString();
            return Result.Success;
        }
    }
}
