using System.Data;

namespace FenreLio.Classes
{
    public class DataProvider
    {
        /// <summary>
        /// Defines our variables.
        /// </summary>
        private QueryProvider _queryProvider;
        private DatabaseContext _dbContext;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataProvider()
        {
            _queryProvider = new QueryProvider();
            _dbContext = new DatabaseContext();
        }

        /// <summary>
        /// Uses our queryprovider to recall our main query and parameters.
        /// Executes the query and returns the main data.
        /// </summary>
        public DataTable GetMainData(int month, int year)
        {
            // Query and parameters are fetched separately, but both are switched on the same
            // application, so they must stay in pairs.
            string dataQry = _queryProvider.GetMainQuery();
            Parameters dataParams = _queryProvider.GetMainParameters(month, year);
            DataTable dt = _dbContext.ExecuteQueryDS(dataQry, dataParams);

            return dt;
        }

        /// <summary>
        /// Returns the invtotal for our reservation.
        /// </summary>
        public DataTable GetInvTotalForRes(int bookingNum)
        {
            string dataQry = _queryProvider.GetInvTotalQuery();
            Parameters dataParams = _queryProvider.GetInvTotalParameters(bookingNum);
            // A booking with no additional costs gives an empty table, so callers must handle zero
            // rows.
            DataTable dt = _dbContext.ExecuteQueryDS(dataQry, dataParams);

            return dt;
        }
    }
}
