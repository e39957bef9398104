/*
 * Builds the SQL text and matching parameter lists that DataProvider runs for the monthly booking
 * grid and for one reservation's additional-cost total. Each public Get method switches on
 * ZalvoviaApp.Application to choose a private Fetch method. A query and its parameters come from
 * separate calls, so they must agree in placeholder count and order. The main queries take five
 * positional ? placeholders, and the invoice-total query takes one.
 */
using System;
using System.Data;
using PritaVo.Classes;

namespace FenreLio.Classes
{
    public class QueryProvider
    {
        /// <summary>
        /// Fetches the query property for our main data.
        /// </summary>
        private string FetchMainQueryProperty()
        {
            // Same as the default main query plus a filter on I.CommunalType; the LEFT JOIN keeps
            // bookings with no BankDetails row, leaving the BD columns null.
            string query = "SELECT B.BookingNumber, B.ItemCode, B.ItemPrice, B.Status, ";
            query += "B.ClientCode, B.ClientDescription, B.InvoiceNum, B.SubhireNum, ";
            query += "B.ContractID, I.Description As ItemDesc, BD.* ";
            query += "FROM ((Bookings B INNER JOIN Item I ON B.ItemCode = I.Code) ";
            query += "LEFT JOIN BankDetails BD ON BD.SupplierCustomerCode = B.ClientCode) ";
            query += "WHERE B.Invoiced = ? AND B.InvoiceNum <> ? ";
            query += "AND I.CommunalType IN (0, -1) AND I.ShowOnGrid = ? ";
            query += "AND B.ArrivalDate >= ? ";
            query += "AND B.DepartureDate <= ? ";
            query += "ORDER BY B.BookingNumber";

            return query;
        }

        /// <summary>
        /// Fetches the default query for our data.
        /// </summary>
        private string FetchMainQueryDefault()
        {
            // Its five placeholders are Invoiced, InvoiceNum, ShowOnGrid, ArrivalDate and
            // DepartureDate, in the same order as the Property query, so one parameter set serves
            // both.
            string query = "SELECT B.BookingNumber, B.ItemCode, B.ItemPrice, B.Status, ";
            query += "B.ClientCode, B.ClientDescription, B.InvoiceNum, B.SubhireNum, ";
            query += "B.ContractID, I.Description As ItemDesc, BD.* ";
            query += "FROM ((Bookings B INNER JOIN Item I ON B.ItemCode = I.Code) ";
            query += "LEFT JOIN BankDetails BD ON BD.SupplierCustomerCode = B.ClientCode) ";
            query += "WHERE B.Invoiced = ? AND B.InvoiceNum <> ? ";
            query += "AND I.ShowOnGrid = ? AND B.ArrivalDate >= ? ";
            query += "AND B.DepartureDate <= ? ORDER BY B.BookingNumber";

            return query;
        }

        private string FetchInvTotalQueryDefault()
        {
            // The INNER JOIN means a booking with no ReservationAdditionalCosts rows yields no row
            // at all; grouping by ItemPrice lets it be selected next to the SUM.
            string query = "SELECT B.BookingNumber, B.ItemPrice, ";
            query += "SUM(RAC.InclCharge) As AddCostTotal ";
            query += "FROM ReservationAdditionalCosts RAC INNER JOIN Bookings B ";
            query += "ON RAC.ReservationNum = B.BookingNumber WHERE ReservationNum = ? ";
            query += "GROUP BY B.BookingNumber, B.ItemPrice";

            return query;
        }

        /// <summary>
        /// Fetches the default parameters for our main Query.
        /// </summary>
        private Parameters FetchMainParamsDefault(int month, int year)
        {
            //get our default monthly date boundaries.
            DateTime arrDate = new DateTime(year, month, 1);
            // For month 2, year 2024: arrDate is 1 Feb 2024, AddMonths(1) gives 1 Mar, and
            // AddDays(-1) gives 29 Feb, both at midnight; a month outside 1 to 12 makes the
            // DateTime constructor throw.
            DateTime depDate = arrDate.AddMonths(1).AddDays(-1);

            Parameters parameters = new Parameters();
            // Added in the order of the ? placeholders in both main queries; the names do not
            // appear in the query text.
            Parameter param = parameters.Add("@BInvoiced");
            param.Direction = ParameterDirection.Input;
            param.Type = DbType.Boolean;
            param.Value = true;

            param = parameters.Add("@BInvNum");
            param.Direction = ParameterDirection.Input;
            param.Type = DbType.String;
            param.Value = "";

            param = parameters.Add("@IShowOnGrid");
            param.Direction = ParameterDirection.Input;
            param.Type = DbType.Boolean;
            param.Value = true;

            param = parameters.Add("@BArrival");
            param.Direction = ParameterDirection.Input;
            param.Type = DbType.DateTime;
            param.Value = arrDate;

            param = parameters.Add("@BDeparture");
            param.Direction = ParameterDirection.Input;
            param.Type = DbType.DateTime;
            param.Value = depDate;

            return parameters;
        }

        /// <summary>
        /// Fetches the default parameters for our inv total query.
        /// </summary>
        private Parameters FetchInvTotalParamsDefault(int booking)
        {
            Parameters parameters = new Parameters();
            Parameter param = parameters.Add("@BookingNum");
            param.Direction = ParameterDirection.Input;
            param.Type = DbType.Int32;
            // Binds to the single ? in WHERE ReservationNum = ?.
            param.Value = booking;

            return parameters;
        }

        /// <summary>
        /// Determines which main query to use and returns to calling method.
        /// </summary>
        public string GetMainQuery()
        {
            string query = "";

            // Only Property gets the CommunalType-filtered query; every other application value
            // takes the default.
            switch (ZalvoviaApp.Application)
            {
                case Enums.ZalvoviaApplication.Property:
                    query = FetchMainQueryProperty();
                    break;
                default:
                    query = FetchMainQueryDefault();
                    break;
            }

            return query;
        }

        /// <summary>
        /// Determines which main query parameters to use and returns to calling method.
        /// </summary>
        public Parameters GetMainParameters(int month, int year)
        {
            Parameters parameters;

            // With only a default branch, every application gets the same five parameters built
            // from month and year.
            switch (ZalvoviaApp.Application)
            {
                default:
                    parameters = FetchMainParamsDefault(month, year);
                    break;
            }

            return parameters;
        }

        /// <summary>
        /// Determines which inv total query to use and returns to calling method.
        /// </summary>
        public string GetInvTotalQuery()
        {
            string query = "";

            switch (ZalvoviaApp.Application)
            {
                default:
                    query = FetchInvTotalQueryDefault();
                    break;
            }

            return query;
        }

        /// <summary>
        /// Determines which inv total parameters to use and returns to calling method.
        /// </summary>
        public Parameters GetInvTotalParameters(int bookingNum)
        {
            Parameters parameters;

            // Every application value takes the default single-parameter list.
            switch (ZalvoviaApp.Application)
            {
                default:
                    parameters = FetchInvTotalParamsDefault(bookingNum);
                    break;
            }

            return parameters;
        }
    }
}
