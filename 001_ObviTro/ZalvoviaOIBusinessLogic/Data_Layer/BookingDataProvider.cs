/*
 * Reads a customer's bookings within an arrival-date window, and a booking's additional costs and
 * receipts by booking number. Each method builds SQL text with positional ? placeholders, fills a
 * Parameters list in the same order, and passes both to DatabaseContext.Query with a lambda that
 * maps each DataRow to an object. BookingParameters supplies the single booking-number parameter
 * that GetAddCosts, GetReceipts and AllocationDataProvider share. Set StartDate and EndDate before
 * calling GetAllBookingsForCustomer: left at their defaults, the window covers only the first day
 * of year 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PritaVo.Classes;
using ZalvoviaOIBusinessLogic.Classes;
using DatabaseContext = ZalvoviaOIBusinessLogic.Classes.DatabaseContext;

namespace ZalvoviaOIBusinessLogic.Data_Layer
{
    /// <summary>
    /// Reads bookings and the additional costs and receipts that belong to one.
    /// </summary>
    public class BookingDataProvider
    {
        #region Properties
        /// <summary>
        /// First arrival day of the bookings returned.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Last arrival day (the whole day) of the bookings returned.
        /// </summary>
        public DateTime EndDate { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// The customer's bookings arriving from StartDate to EndDate, by booking number, without
        /// their costs, receipts and allocations.
        /// </summary>
        public List<Booking> GetAllBookingsForCustomer(string clientCode, bool excludePackageComponents)
        {
            string query = "SELECT BookingNumber, ItemCode, ItemPrice, Status, ClientCode, ClientDescription, ";
            query += "InvoiceNum, ArrivalDate, DepartureDate FROM Bookings ";
            // The upper bound is exclusive and is set to midnight after EndDate. For example, if
            // EndDate is 15:30 on some day, the bound becomes the next midnight, so a booking
            // arriving at 23:00 on EndDate still matches.
            query += "WHERE ClientCode = ? AND ArrivalDate >= ? AND ArrivalDate < ? ";
            // Each fragment ends with a space, so the optional filter can be spliced in before
            // ORDER BY.
            if (excludePackageComponents)
            {
                query += "AND PackageComponent = 0 ";
            }
            query += "ORDER BY BookingNumber";

            // The placeholders are positional ?, so the parameters must be added in the same order
            // as they appear in the query text. Their names do not bind them.
            Parameters parameters = new Parameters();
            parameters.Add(new Parameter("@ClientCode", DbType.String, clientCode));
            // Dropping the time part makes the whole start day count.
            parameters.Add(new Parameter("@StartDate", DbType.DateTime, StartDate.Date));
            parameters.Add(new Parameter("@EndDate", DbType.DateTime, EndDate.Date.AddDays(1)));

            // Convert.ToString turns a DBNull into an empty string, but the numeric and date
            // conversions throw on DBNull. Status is cast from the stored integer without a range
            // check.
            return DatabaseContext.Query(query, parameters, row => new Booking
            {
                BookingNumber = Convert.ToInt32(row["BookingNumber"]),
                ItemCode = Convert.ToString(row["ItemCode"]),
                RentAmount = Convert.ToDecimal(row["ItemPrice"]),
                Status = (BookingStatus)Convert.ToInt32(row["Status"]),
                ClientCode = Convert.ToString(row["ClientCode"]),
                ClientDescription = Convert.ToString(row["ClientDescription"]),
                InvoiceNum = Convert.ToString(row["InvoiceNum"]),
                ArrivalDate = Convert.ToDateTime(row["ArrivalDate"]),
                DepartureDate = Convert.ToDateTime(row["DepartureDate"])
            });
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Rows are matched on ReservationNum and kept in ID order. InclCharge becomes InclAmount.
        /// </summary>
        internal List<AdditionalCost> GetAddCosts(int bookingNumber)
        {
            string query = "SELECT ID, RateCode, Description, InclCharge, ReportGroup FROM ReservationAdditionalCosts ";
            query += "WHERE ReservationNum = ? ORDER BY ID";

            return DatabaseContext.Query(query, BookingParameters(bookingNumber), row => new AdditionalCost
            {
                ID = Convert.ToInt32(row["ID"]),
                RateCode = Convert.ToString(row["RateCode"]),
                Description = Convert.ToString(row["Description"]),
                InclAmount = Convert.ToDecimal(row["InclCharge"]),
                ReportGroup = Convert.ToInt32(row["ReportGroup"])
            });
        }

        /// <summary>
        /// Ordering by TransactionID after the date gives a fixed order to receipts from the same
        /// day. Each receipt starts with an empty RecAllocations list.
        /// </summary>
        internal List<ReceiptTransaction> GetReceipts(int bookingNumber)
        {
            string query = "SELECT TransactionID, DocumentNumber, TransactionDate, Description, Amount FROM Receipts ";
            query += "WHERE BookingNumber = ? ORDER BY TransactionDate, TransactionID";

            return DatabaseContext.Query(query, BookingParameters(bookingNumber), row => new ReceiptTransaction
            {
                TransactionID = Convert.ToInt32(row["TransactionID"]),
                DocumentNumber = Convert.ToString(row["DocumentNumber"]),
                TransactionDate = Convert.ToDateTime(row["TransactionDate"]),
                Description = Convert.ToString(row["Description"]),
                ReceiptTotal = Convert.ToDecimal(row["Amount"])
            });
        }

        /// <summary>
        /// The one parameter of the queries by booking number.
        /// </summary>
        internal static Parameters BookingParameters(int bookingNumber)
        {
            // A fresh list is built on each call, so callers can append further parameters without
            // affecting another query.
            Parameters parameters = new Parameters();
            parameters.Add(new Parameter("@BookingNumber", DbType.Int32, bookingNumber));
            return parameters;
        }
        #endregion
    }
}
