/*
 * Builds customers from the Bookings table by grouping on ClientCode, so each code gives one
 * OICustomer. MAX picks a single description when bookings with the same code disagree. Both
 * public methods go through LoadCustomers, which splices an optional WHERE clause in ahead of
 * GROUP BY.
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
    /// Reads the customers, one per client code on the bookings.
    /// </summary>
    public class CustomerDataProvider
    {
        #region Public Methods
        public List<OICustomer> LoadAllCustomers()
        {
            // An empty clause and null parameters read every client code.
            return LoadCustomers("", null);
        }

        /// <summary>
        /// Returns null when no booking carries the code.
        /// </summary>
        public OICustomer LoadCustomerByCode(string code)
        {
            Parameters parameters = new Parameters();
            parameters.Add(new Parameter("@ClientCode", DbType.String, code));

            // The clause ends with a space because it is joined directly before GROUP BY.
            List<OICustomer> customers = LoadCustomers("WHERE ClientCode = ? ", parameters);
            return (customers.Count > 0) ? customers[0] : null;
        }
        #endregion

        #region Private Methods
        private List<OICustomer> LoadCustomers(string where, Parameters parameters)
        {
            string query = "SELECT ClientCode, MAX(ClientDescription) AS ClientDescription FROM Bookings ";
            query += where + "GROUP BY ClientCode ORDER BY ClientCode";

            return DatabaseContext.Query(query, parameters, row => new OICustomer
            {
                Code = Convert.ToString(row["ClientCode"]),
                Description = Convert.ToString(row["ClientDescription"])
            });
        }
        #endregion
    }
}
