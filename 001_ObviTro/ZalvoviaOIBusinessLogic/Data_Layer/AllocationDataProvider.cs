using System;
using System.Collections.Generic;
using System.Data;
using PritaVo.Classes;
using ZalvoviaOIBusinessLogic.Classes;
using DatabaseContext = ZalvoviaOIBusinessLogic.Classes.DatabaseContext;

namespace ZalvoviaOIBusinessLogic.Data_Layer
{
    /// <summary>
    /// Reads and saves allocations and the allocation order that auto allocation follows.
    /// </summary>
    public class AllocationDataProvider
    {
        /// <summary>
        /// The report group ID that stands for the rent in the allocation order and on rent
        /// allocations.
        /// </summary>
        public const int RentGroupId = -1;

        #region Public Methods
        /// <summary>
        /// Makes the database hold exactly these rent allocations for the booking; those with ID -1
        /// are added as new.
        /// </summary>
        public void SaveRentAllocations(int bookingNumber, List<Allocation> allocations)
        {
            Parameters parameters = BookingDataProvider.BookingParameters(bookingNumber);
            parameters.Add(new Parameter("@Type", DbType.Int32, (int)AllocationType.RentReceipt));

            SaveAllocations("BookingNumber = ? AND Type = ?", parameters, allocations);
        }

        /// <summary>
        /// Makes the database hold exactly these allocations for the additional cost; those with
        /// ID -1 are added as new.
        /// </summary>
        public void SaveAddCostAllocations(int addCostId, List<Allocation> allocations)
        {
            Parameters parameters = new Parameters();
            parameters.Add(new Parameter("@AddCostId", DbType.Int32, addCostId));
            parameters.Add(new Parameter("@Type", DbType.Int32, (int)AllocationType.AddCostReceipt));

            SaveAllocations("AddCostId = ? AND Type = ?", parameters, allocations);
        }

        public void DeleteAllAllocations(Booking booking)
        {
            DatabaseContext.ExecuteNonQuery("DELETE FROM Allocations WHERE BookingNumber = ?", BookingDataProvider.BookingParameters(booking.BookingNumber));
        }

        /// <summary>
        /// The rent (key RentGroupId) and the report groups (key: report group ID, value: its
        /// description) in the order auto allocation follows.
        /// </summary>
        public List<KeyValuePair<int, string>> GetAllocationOrder()
        {
            return DatabaseContext.Query("SELECT ReportGroupId, Description FROM AllocationOrder ORDER BY SortOrder", null,
                row => new KeyValuePair<int, string>(Convert.ToInt32(row["ReportGroupId"]), Convert.ToString(row["Description"])));
        }

        /// <summary>
        /// Saves the order: the first ID given is allocated first.
        /// </summary>
        public void SaveAllocationOrder(List<int> reportGroupIds)
        {
            for (int i = 0; i < reportGroupIds.Count; i++)
            {
                Parameters parameters = new Parameters();
                parameters.Add(new Parameter("@SortOrder", DbType.Int32, i + 1));
                parameters.Add(new Parameter("@ReportGroupId", DbType.Int32, reportGroupIds[i]));
                DatabaseContext.ExecuteNonQuery("UPDATE AllocationOrder SET SortOrder = ? WHERE ReportGroupId = ?", parameters);
            }
        }
        #endregion

        #region Internal Methods
        internal List<Allocation> GetAllocations(int bookingNumber)
        {
            string query = "SELECT * FROM Allocations WHERE BookingNumber = ? ORDER BY ID";

            return DatabaseContext.Query(query, BookingDataProvider.BookingParameters(bookingNumber), row => new Allocation
            {
                ID = Convert.ToInt32(row["ID"]),
                BookingNumber = Convert.ToInt32(row["BookingNumber"]),
                TransactionID = Convert.ToInt32(row["TransactionID"]),
                Type = (AllocationType)Convert.ToInt32(row["Type"]),
                AddCostId = Convert.ToInt32(row["AddCostId"]),
                AddCostCode = Convert.ToString(row["AddCostCode"]),
                ReportGroupId = Convert.ToInt32(row["ReportGroupId"]),
                AllocatedAmount = Convert.ToDecimal(row["AllocatedAmount"]),
                AllocationDate = Convert.ToDateTime(row["AllocationDate"]),
                AutoAllocation = Convert.ToBoolean(row["AutoAllocation"]),
                AutoOrder = Convert.ToInt32(row["AutoOrder"]),
                SameGroupOrder = Convert.ToInt32(row["SameGroupOrder"])
            });
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Deletes the allocations that match the condition, then writes the given ones, keeping
        /// the IDs of those already saved.
        /// </summary>
        private void SaveAllocations(string condition, Parameters conditionParameters, List<Allocation> allocations)
        {
            DatabaseContext.ExecuteNonQuery("DELETE FROM Allocations WHERE " + condition, conditionParameters);

            string query = "INSERT INTO Allocations (ID, BookingNumber, TransactionID, Type, AddCostId, AddCostCode, ReportGroupId, ";
            query += "AllocatedAmount, AllocationDate, AutoAllocation, AutoOrder, SameGroupOrder) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            foreach (Allocation allocation in allocations)
            {
                Parameters parameters = new Parameters();
                // A null ID lets the database number a new allocation.
                parameters.Add(new Parameter("@ID", DbType.Int32, (allocation.ID == -1) ? (object)DBNull.Value : allocation.ID));
                parameters.Add(new Parameter("@BookingNumber", DbType.Int32, allocation.BookingNumber));
                parameters.Add(new Parameter("@TransactionID", DbType.Int32, allocation.TransactionID));
                parameters.Add(new Parameter("@Type", DbType.Int32, (int)allocation.Type));
                parameters.Add(new Parameter("@AddCostId", DbType.Int32, allocation.AddCostId));
                parameters.Add(new Parameter("@AddCostCode", DbType.String, allocation.AddCostCode));
                parameters.Add(new Parameter("@ReportGroupId", DbType.Int32, allocation.ReportGroupId));
                parameters.Add(new Parameter("@AllocatedAmount", DbType.Currency, allocation.AllocatedAmount));
                parameters.Add(new Parameter("@AllocationDate", DbType.DateTime, allocation.AllocationDate));
                parameters.Add(new Parameter("@AutoAllocation", DbType.Boolean, allocation.AutoAllocation));
                parameters.Add(new Parameter("@AutoOrder", DbType.Int32, allocation.AutoOrder));
                parameters.Add(new Parameter("@SameGroupOrder", DbType.Int32, allocation.SameGroupOrder));
                DatabaseContext.ExecuteNonQuery(query, parameters);
            }
        }
        #endregion
    }
}
