/*
 * Checks the booking business layer against a throwaway SQLite database. The tests cover reading
 * bookings in a date range, loading charges, receipts and shared allocations, keeping totals as
 * allocations come and go, saving and auto-allocating, the allocation order, customers and the
 * startup connection checks. The constructor seeds the database from the schema, writes the
 * registry and initialises the data context. Load reads a booking through the provider for March
 * 2024 and fills it, and most assertions are totals worked out from the seed amounts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;
using ZalvoviaOIBusinessLogic.Classes;
using ZalvoviaOIBusinessLogic.Data_Layer;

namespace ZalvoviaOIBusinessLogic.Tests
{
    /// <summary>
    /// Each test gets a fresh database built from db/schema.sql and registry values for the Property
    /// application, in the registry under a temporary HOME (set by the test command).
    /// </summary>
    public class BusinessLogicTests : IDisposable
    {
        const string AppKey = @"Software\Zalvovia Property Management";
        readonly string _dbPath = Path.GetTempFileName();

        public BusinessLogicTests()
        {
            // Mono keeps HKEY_CURRENT_USER under $HOME/.mono/registry (MONO_REGISTRY_PATH moves only
            // the machine hive): refuse to write the registry unless HOME is a temporary folder.
            Assert.StartsWith(Path.GetTempPath(), Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/");

            // The seed gives booking 101 rent of 500 with 200 already saved from R001, so R001 has
            // 100 available and R002 380. Water 150 sits in report group 1 and Cleaning 50 in
            // group 2. The order runs group 1, then rent (-1), then group 2.
            Exec(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(BusinessLogicTests).Assembly.Location), "../../../../../db/schema.sql")) + @"
                INSERT INTO Bookings (BookingNumber, ItemCode, ItemPrice, Status, ClientCode, ClientDescription, InvoiceNum, ArrivalDate, DepartureDate, PackageComponent) VALUES
                    (101, 'U1', 500, 1, 'C1', 'Alpha', 'INV101', '2024-03-05 00:00:00', '2024-03-25 00:00:00', 0),
                    (102, 'U2', 300, 1, 'C1', 'Alpha', 'INV102', '2024-03-31 00:00:00', '2024-04-05 00:00:00', 1),
                    (103, 'U1', 500, 1, 'C1', 'Alpha', 'INV103', '2024-04-01 00:00:00', '2024-04-20 00:00:00', 0),
                    (201, 'U3', 400, 0, 'C2', 'Beta', '', '2024-03-10 00:00:00', '2024-03-20 00:00:00', 0);
                INSERT INTO ReservationAdditionalCosts (ID, ReservationNum, InclCharge, RateCode, Description, ReportGroup) VALUES
                    (1, 101, 150, 'WATER', 'Water', 1), (2, 101, 50, 'CLEAN', 'Cleaning', 2);
                INSERT INTO Receipts (TransactionID, BookingNumber, DocumentNumber, TransactionDate, Description, Amount) VALUES
                    (1, 101, 'R001', '2024-03-06 00:00:00', 'EFT', 300), (2, 101, 'R002', '2024-03-07 00:00:00', 'Cash', 380);
                INSERT INTO Allocations (ID, BookingNumber, TransactionID, Type, AllocatedAmount, AllocationDate) VALUES
                    (7, 101, 1, 0, 200, '2024-03-06 10:00:00');
                INSERT INTO AllocationOrder (ReportGroupId, Description, SortOrder) VALUES
                    (1, 'Utilities', 1), (-1, 'Rent', 2), (2, 'Services', 3);");

            // xUnit builds a new instance for each test, so this constructor writes Path back even
            // after a test has pointed it elsewhere.
            Registry.CurrentUser.CreateSubKey(@"Software\Zalvovia").SetValue("Application", "1");
            RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey);
            key.SetValue("Path", _dbPath);
            ZalvoviaApp.FetchApplicationValues();
            DatabaseContext.Initialize();
        }

        public void Dispose()
        {
            File.Delete(_dbPath);
        }

        void Exec(string sql)
        {
            // Opens and closes its own connection for each batch of SQL.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + _dbPath))
            {
                connection.Open();
                new SqliteCommand(sql, connection).ExecuteNonQuery();
            }
        }

        static Booking Load(int bookingNumber, bool excludePackageComponents = true)
        {
            // In the March 2024 range, bookings 101 and 102 fall inside and 103 starts on 1 April.
            BookingDataProvider provider = new BookingDataProvider { StartDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 31) };
            // Find returns null for a booking outside the range, and Clone then throws. Clone is
            // shallow, but LoadBookingInfo gives the copy new lists, so the provider's booking is
            // left unchanged.
            Booking booking = (Booking)provider.GetAllBookingsForCustomer("C1", excludePackageComponents).Find(c => c.BookingNumber == bookingNumber).Clone();
            booking.LoadBookingInfo();
            return booking;
        }

        [Theory]
        [InlineData(true, new[] { 101 })]
        [InlineData(false, new[] { 101, 102 })]
        public void GetAllBookingsForCustomer_ReturnsBookingsInRange(bool excludePackageComponents, int[] expected)
        {
            BookingDataProvider provider = new BookingDataProvider { StartDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 31) };

            // Booking 102 arrives on 31 March and is a package component, so it appears only when
            // package components are not excluded. Booking 103 arrives on 1 April, and 201 belongs
            // to customer C2.
            Assert.Equal(expected, provider.GetAllBookingsForCustomer("C1", excludePackageComponents).Select(c => c.BookingNumber));
        }

        [Fact]
        public void LoadBookingInfo_LoadsChargesReceiptsAndSharedAllocations()
        {
            Booking booking = Load(101);

            Assert.Equal(new[] { "WATER", "CLEAN" }, booking.AddCosts.Select(c => c.RateCode));
            Assert.Equal(new[] { "R001", "R002" }, booking.Receipts.Select(c => c.DocumentNumber));
            // LoadAllocations puts one instance in both lists, so a change made through the rent
            // list is seen from the receipt.
            Assert.Same(booking.RentAllocations[0], booking.Receipts[0].RecAllocations[0]);
            Assert.Equal(200M, booking.TotalAllocatedRent);
            // 300 − 200 = 100 left on R001.
            Assert.Equal(100M, booking.Receipts[0].TotalAvailable);
            Assert.Equal(BookingStatus.Invoiced, booking.Status);

            // frmMain's deep copy of the receipts.
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<ReceiptTransaction>), null, int.MaxValue, false, true, null);
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, booking.Receipts);
            stream.Position = 0;
            List<ReceiptTransaction> copy = (List<ReceiptTransaction>)serializer.ReadObject(stream);
            Assert.Equal(7, copy[0].RecAllocations[0].ID);
            Assert.Equal(100M, copy[0].TotalAvailable);
            // R002 has no saved allocation, so its copied list is empty.
            Assert.Empty(copy[1].RecAllocations);
        }

        [Fact]
        public void AddAndDeleteAllocations_KeepTotals()
        {
            Booking booking = Load(101);
            AdditionalCost water = booking.AddCosts[0];
            ReceiptTransaction r002 = booking.Receipts[1];
            // ID -1 marks the allocation as unsaved; TransactionID 2 is R002 and AddCostId 1 is
            // Water.
            Allocation allocation = new Allocation { ID = -1, TransactionID = 2, Type = AllocationType.AddCostReceipt, AddCostId = 1, AllocatedAmount = 80M };

            // A top-up adds the same instance again: it is held once.
            for (int i = 0; i < 2; i++)
            {
                // The second round adds the same instance again and must not count it twice,
                // leaving Water at 80 and R002 at 380 − 80 = 300.
                water.AddAllocation(allocation);
                r002.AddAllocation(allocation);
            }
            Assert.Equal(80M, water.TotalAllocated);
            Assert.Equal(300M, r002.TotalAvailable);

            // Water's DeleteAllocation finds the allocation by transaction ID 2 and returns that
            // instance.
            Assert.Same(allocation, water.DeleteAllocation(2));
            r002.DeleteAllocation(allocation);
            Assert.Equal(0M, water.TotalAllocated);
            Assert.Equal(380M, r002.TotalAvailable);

            // Removing by document number R001 returns saved allocation 7 and leaves no rent
            // allocated.
            Assert.Equal(7, booking.DeleteAllocation("R001").ID);
            Assert.Equal(0M, booking.TotalAllocatedRent);
        }

        [Fact]
        public void SaveAllocations_DatabaseHoldsExactlyTheList()
        {
            AllocationDataProvider provider = new AllocationDataProvider();
            Booking booking = Load(101);
            // Allocation 7 is changed in place to 150, while Cleaning gets a new unsaved 40 from
            // R002.
            booking.RentAllocations[0].AllocatedAmount = 150M;
            booking.AddCosts[1].AddAllocation(new Allocation { ID = -1, BookingNumber = 101, TransactionID = 2, Type = AllocationType.AddCostReceipt, AddCostId = 2, AddCostCode = "CLEAN", ReportGroupId = 2, AllocatedAmount = 40M, AllocationDate = DateTime.Now, AutoOrder = -1, SameGroupOrder = -1 });

            provider.SaveRentAllocations(101, booking.RentAllocations);
            provider.SaveAddCostAllocations(2, booking.AddCosts[1].AddCostAllocations);
            // Reloading after the saves makes the checks read what the database now holds.
            booking = Load(101);

            // The saved allocation keeps ID 7, and R002 is left with 380 − 40 = 340.
            Assert.Equal(7, booking.RentAllocations.Single().ID);
            Assert.Equal(150M, booking.TotalAllocatedRent);
            Assert.Equal(40M, booking.AddCosts[1].TotalAllocated);
            Assert.Equal(340M, booking.Receipts[1].TotalAvailable);

            // An empty list removes every rent allocation saved for booking 101.
            provider.SaveRentAllocations(101, new List<Allocation>());
            Assert.Empty(Load(101).RentAllocations);

            // This is the copy loaded after the first save, not a fresh load.
            provider.DeleteAllAllocations(booking);
            Assert.Empty(Load(101).Receipts.SelectMany(c => c.RecAllocations));
        }

        [Fact]
        public void AutoAllocateBooking_FollowsOrderWithinCapsAndSaves()
        {
            // Transaction ID 0 takes every receipt. The allocator fills and saves its own loaded
            // copy, and the next line reloads the booking to read what was stored.
            new AutoAllocator().AutoAllocateBooking(Load(101), 0);
            Booking booking = Load(101);

            // Utilities first: R001's 100 then 50 of R002 (caps), then rent 300, Services gets the 30 left.
            Assert.Equal(new[] { 100M, 50M }, booking.AddCosts[0].AddCostAllocations.Select(c => c.AllocatedAmount));
            Assert.Equal(500M, booking.TotalAllocatedRent);
            Assert.Equal(30M, booking.AddCosts[1].TotalAllocated);
            Assert.Equal(0M, booking.Receipts.Sum(c => c.TotalAvailable));
            // Allocation 7 is never topped up, because R001 is empty when rent's turn comes, so it
            // stays manual.
            Assert.False(booking.RentAllocations[0].AutoAllocation);
            Allocation rent = booking.RentAllocations[1];
            Assert.True(rent.AutoAllocation);
            // Rent is second in the order (index 1), so AutoOrder = 1 + 1 = 2.
            Assert.Equal(2, rent.AutoOrder);
            // R002's three allocations take order positions 1 (Water), 2 (rent) and 3 (Cleaning).
            Assert.Equal(new[] { 1, 2, 3 }, booking.Receipts[1].RecAllocations.Select(c => c.AutoOrder).OrderBy(c => c));
        }

        [Fact]
        public void AllocationOrder_SavedOrderIsRead()
        {
            AllocationDataProvider provider = new AllocationDataProvider();
            // The list gives report group IDs in their new order, with rent as -1.
            provider.SaveAllocationOrder(new List<int> { -1, 2, 1 });

            // Descriptions come back in the saved order, not the seeded one.
            Assert.Equal(new[] { "Rent", "Services", "Utilities" }, provider.GetAllocationOrder().Select(c => c.Value));
        }

        [Fact]
        public void Customers_AllAndByCode()
        {
            CustomerDataProvider provider = new CustomerDataProvider();

            Assert.Equal(new[] { "C1:Alpha", "C2:Beta" }, provider.LoadAllCustomers().Select(c => c.Code + ":" + c.Description));
            Assert.Equal("Beta", provider.LoadCustomerByCode("C2").Description);
            // An unknown code gives null rather than an exception.
            Assert.Null(provider.LoadCustomerByCode("NONE"));
        }

        [Fact]
        public void Start_RefusesWithoutAuthorisationOrDatabase()
        {
            Assert.False(ZalvoviaApp.ValidAuth);
            Assert.True(DatabaseContext.TestConnection());

            // Path is pointed at a file that does not exist, and FetchApplicationValues and
            // Initialize both run again so that the check uses the new Path.
            Registry.CurrentUser.CreateSubKey(AppKey).SetValue("Path", _dbPath + ".missing");
            ZalvoviaApp.FetchApplicationValues();
            DatabaseContext.Initialize();

            Assert.False(DatabaseContext.TestConnection());
        }

        [Theory]
        [InlineData("", true)]
        [InlineData(".missing", false)]
        public void ConnectEvolution_ReturnsReasonWhenUnreachable(string suffix, bool opens)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey);
            // TPInterface "1" selects the Evolution interface. EvolutionDB holds a Jet OLEDB
            // connection string whose data source is either the test database file or one that
            // does not exist.
            key.SetValue("TPInterface", "1");
            key.SetValue("EvolutionDB", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + _dbPath + suffix + "'");

            Assert.Equal(TPInterfaceType.Evolution, ZalvoviaApp.InterfaceType);
            // ConnectEvolution returns an empty string when the connection opens and a reason text
            // otherwise.
            Assert.Equal(opens, ZalvoviaApp.ConnectEvolution() == "");
        }
    }
}
