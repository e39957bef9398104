using System;
using System.Collections.Generic;
using System.Data;

namespace FenreLio.Classes
{
    /// <summary>
    /// The booking fields a debit order uses.
    /// </summary>
    public class Booking
    {
        public int Number { get; set; }
        public string ItemCode { get; set; }
        public string ItemDesc { get; set; }
        public string InvoiceNum { get; set; }
        public decimal ItemPrice { get; set; }
        public string ClientCode { get; set; }
        public string ClientDescription { get; set; }
    }

    /// <summary>
    /// The customer's bank details (the BankDetails columns); empty when the customer has none.
    /// </summary>
    public class CustomerBank
    {
        public bool Found { get; set; }
        public int ActionDay { get; set; }
        public string AccountHolder { get; set; }
        public string AccountNumber { get; set; }
        public string BranchCode { get; set; }
        public int AccountType { get; set; }
        public decimal DebitOrderAmount { get; set; }
    }

    /// <summary>
    /// One booking's debit order, built from a row of the main query and the customer export
    /// settings.
    /// </summary>
    public class DebitOrder
    {
        #region Instance variables

        private ClientSettings _settings;
        private Booking _booking = new Booking();
        private CustomerBank _custBank = new CustomerBank();
        private List<string> _errors = new List<string>();
        private decimal _amount;

        #endregion

        #region Instance methods

        /// <summary>
        /// Initializes a new instance of the <see cref="DebitOrder"/> class and validates it.
        /// </summary>
        public DebitOrder(DataRowView row, ClientSettings settings)
        {
            _settings = settings;

            _booking.Number = Convert.ToInt32(row["BookingNumber"]);
            _booking.ItemCode = row["ItemCode"].ToString();
            _booking.ItemDesc = row["ItemDesc"].ToString();
            _booking.InvoiceNum = row["InvoiceNum"].ToString();
            _booking.ItemPrice = ToDecimal(row["ItemPrice"]);
            _booking.ClientCode = row["ClientCode"].ToString();
            _booking.ClientDescription = row["ClientDescription"].ToString();

            // The bank columns are null when the LEFT JOIN found no BankDetails row.
            _custBank.Found = row["SupplierCustomerCode"] != DBNull.Value;
            _custBank.ActionDay = (int)ToDecimal(row["DebitOrderActionDay"]);
            _custBank.AccountHolder = row["AccountHolder"].ToString().Trim();
            _custBank.AccountNumber = row["AccountNumber"].ToString().Trim();
            _custBank.BranchCode = row["BranchCode"].ToString().Trim();
            _custBank.AccountType = (int)ToDecimal(row["AccountType"]);
            _custBank.DebitOrderAmount = ToDecimal(row["DebitOrderAmount"]);

            _amount = CalculateAmount();
            Validate();
        }

        private static decimal ToDecimal(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        /// <summary>
        /// Works out the amount from the amount option: item price plus additional costs, item
        /// price only, or the customer's set debit order amount.
        /// </summary>
        private decimal CalculateAmount()
        {
            switch ((Enums.DOCustAmountOption)_settings.AmtOption)
            {
                case Enums.DOCustAmountOption.RentOnly:
                    return _booking.ItemPrice;
                case Enums.DOCustAmountOption.SetAmount:
                    return _custBank.DebitOrderAmount;
                default:
                    DataTable invTotal = new DataProvider().GetInvTotalForRes(_booking.Number);
                    // No row means the booking has no additional costs.
                    decimal addCosts = invTotal.Rows.Count > 0 ? ToDecimal(invTotal.Rows[0]["AddCostTotal"]) : 0;
                    return _booking.ItemPrice + addCosts;
            }
        }

        /// <summary>
        /// Collects the reasons why this order cannot be exported.
        /// </summary>
        private void Validate()
        {
            if (!_custBank.Found)
            {
                _errors.Add("No bank details");
            }
            else
            {
                if (_custBank.AccountHolder == "")
                    _errors.Add("Account holder missing");
                if (_custBank.AccountNumber == "")
                    _errors.Add("Account number missing");
                if (_custBank.BranchCode == "")
                    _errors.Add("Branch code missing");
                if (_custBank.AccountType == 0)
                    _errors.Add("Account type missing");
            }

            if (_amount <= 0)
            {
                _errors.Add("Amount is not above zero");
            }
        }

        /// <summary>
        /// Returns the booking field an extra option names: 0 booking number, 1 invoice number,
        /// 2 item code, 3 item description (the order of the lists in frmCustSettings).
        /// </summary>
        private string ExtraField(int option)
        {
            switch (option)
            {
                case 1:
                    return _booking.InvoiceNum;
                case 2:
                    return _booking.ItemCode;
                case 3:
                    return _booking.ItemDesc;
                default:
                    return _booking.Number.ToString();
            }
        }

        /// <summary>
        /// Returns the export line: account reference, account name, account holder, account
        /// type, branch code, account number, amount in cents and the three extra fields, each
        /// quoted and separated by commas.
        /// </summary>
        public string GenerateLine()
        {
            string[] fields =
            {
                AccRef, AccName, _custBank.AccountHolder, _custBank.AccountType.ToString(),
                _custBank.BranchCode, _custBank.AccountNumber, (_amount * 100).ToString("0"),
                ExtraField(_settings.ExtraOption1), ExtraField(_settings.ExtraOption2), ExtraField(_settings.ExtraOption3)
            };

            return "\"" + string.Join("\",\"", fields) + "\"";
        }

        /// <summary>
        /// Fills a row of the report's ErrorData table with this order and its errors.
        /// </summary>
        public DataRow PopulateErrorRow(DataRow errorRow)
        {
            errorRow["Id"] = _booking.Number.ToString();
            errorRow["AccRef"] = AccRef;
            errorRow["ClientDescription"] = _booking.ClientDescription;
            errorRow["Amount"] = _amount;
            errorRow["Errors"] = string.Join("; ", _errors);

            return errorRow;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the booking.
        /// </summary>
        public Booking Booking
        {
            get { return _booking; }
        }

        /// <summary>
        /// Gets the customer's bank details.
        /// </summary>
        public CustomerBank CustBank
        {
            get { return _custBank; }
        }

        /// <summary>
        /// Gets the account reference: the client code (option 0) or the booking number (1).
        /// </summary>
        public string AccRef
        {
            get { return _settings.AccOption == 1 ? _booking.Number.ToString() : _booking.ClientCode; }
        }

        /// <summary>
        /// Gets the account name: the client description (option 0) or the item description (1).
        /// </summary>
        public string AccName
        {
            get { return _settings.DescOption == 1 ? _booking.ItemDesc : _booking.ClientDescription; }
        }

        /// <summary>
        /// Gets the amount to debit.
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
        }

        /// <summary>
        /// Gets whether the order can be exported.
        /// </summary>
        public bool Valid
        {
            get { return _errors.Count == 0; }
        }

        #endregion
    }
}
