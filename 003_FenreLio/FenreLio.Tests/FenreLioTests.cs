/*
 * Builds a fresh SQLite database for each test from schema.sql plus seed rows and points the
 * registry at it through UseApplication. The tests then call the data provider, DebitOrder, the
 * settings classes, DatabaseContext and the private members of frmMain. Registry values and the
 * application loaded into ZalvoviaApp are shared by all tests, so parallel runs are switched off
 * and each constructor resets them. Member reaches frmMain's private fields and methods by
 * reflection, so the export test can run the export steps in their order: StartupExport, header,
 * sub-header, one line per valid order, then footer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenreLio.Classes;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenreLio.Tests
{
    /// <summary>
    /// Each test gets a database built from db/schema.sql, named in the run's own registry (Mono
    /// keeps HKEY_CURRENT_USER under $HOME, which the test command points at a temporary folder).
    /// The data: March 2025, bookings 1, 2, 6, 7 inside the month, 3 and 4 across its edges, 5 not
    /// invoiced, 8 invoiced without an invoice number; 6 is on a communal item; C1 has full bank details, C2 none, C3 incomplete ones.
    /// </summary>
    public class FenreLioTests : IDisposable
    {
        /// <summary>
        /// Indexed by application number; UseApplication writes the database path under the key at
        /// that index.
        /// </summary>
        static readonly string[] AppKeys = { "", @"Software\Zalvovia Property Management", @"Software\Zalvovia Contract Management" };
        /// <summary>
        /// A new file name for each test instance, so no test sees another's rows.
        /// </summary>
        readonly string _dbFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public FenreLioTests()
        {
            // The personal folder follows HOME here; if it is not under the temp path, the test
            // fails before any registry write.
            Assert.True(Environment.GetFolderPath(Environment.SpecialFolder.Personal).StartsWith(Path.GetTempPath()), "Run the tests with HOME set to a temporary folder: they write the registry.");
            SqliteConnection.CreateFile(_dbFile);
            // Booking 1 carries two extra charges, 10.25 and 5, so its invoice total is 100 +
            // 10.25 + 5 = 115.25. Booking 6 is priced 300.1 on the communal item. C1's bank row
            // gives action day 1 and a set amount of 80, while C3's gives action day 15 with a
            // blank account, a blank branch and a zero amount.
            Execute(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FenreLioTests).Assembly.Location), "schema.sql")) + @"
                INSERT INTO Item (Code, Description, CommunalType, ShowOnGrid) VALUES ('U01', 'Unit 1', 0, 1), ('U02', 'Hall', 1, 1);
                INSERT INTO Bookings (BookingNumber, ItemCode, ItemPrice, ClientCode, ClientDescription, Invoiced, InvoiceNum, ArrivalDate, DepartureDate) VALUES
                    (1, 'U01', 100, 'C1', 'Client One', 1, 'INV1', '2025-03-01 00:00:00', '2025-03-31 00:00:00'),
                    (2, 'U01', 200, 'C2', 'Client Two', 1, 'INV2', '2025-03-10 00:00:00', '2025-03-20 00:00:00'),
                    (3, 'U01', 300, 'C1', 'Client One', 1, 'INV3', '2025-02-28 00:00:00', '2025-03-10 00:00:00'),
                    (4, 'U01', 400, 'C1', 'Client One', 1, 'INV4', '2025-03-20 00:00:00', '2025-04-01 00:00:00'),
                    (5, 'U01', 500, 'C1', 'Client One', 0, '', '2025-03-02 00:00:00', '2025-03-05 00:00:00'),
                    (6, 'U02', 300.1, 'C1', 'Client One', 1, 'INV6', '2025-03-02 00:00:00', '2025-03-05 00:00:00'),
                    (7, 'U01', 700, 'C3', 'Client Three', 1, 'INV7', '2025-03-02 00:00:00', '2025-03-05 00:00:00'),
                    (8, 'U01', 800, 'C1', 'Client One', 1, '', '2025-03-02 00:00:00', '2025-03-05 00:00:00');
                INSERT INTO ReservationAdditionalCosts (ReservationNum, InclCharge) VALUES (1, 10.25), (1, 5);
                INSERT INTO BankDetails (SupplierCustomerCode, DebitOrderActionDay, AccountHolder, AccountNumber, BranchCode, AccountType, DebitOrderAmount) VALUES
                    ('C1', 1, 'A Holder', '123456789', '250655', 1, 80), ('C3', 15, 'C Holder', '', '', 2, 0);");
            UseApplication(1);
        }

        public void Dispose()
        {
            File.Delete(_dbFile);
        }

        /// <summary>
        /// Opens a new connection for each call; the command text may hold several statements, as
        /// the constructor's schema and inserts do.
        /// </summary>
        void Execute(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + _dbFile + ";Version=3"))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        void UseApplication(int application)
        {
            // The application number is written first, then the database path under that
            // application's key, and only after both writes does ZalvoviaApp fetch its values.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zalvovia"))
                key.SetValue("Application", application.ToString());
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKeys[application]))
                key.SetValue("Path", _dbFile);
            ZalvoviaApp.FetchApplicationValues();
        }

        static DebitOrder Order(int booking, ClientSettings settings)
        {
            // Loads the whole month and filters it to one booking with a row filter, so the
            // booking must be one that the month query returns.
            DataView march = new DataView(new DataProvider().GetMainData(3, 2025), "BookingNumber = " + booking, "", DataViewRowState.CurrentRows);
            return new DebitOrder(march[0], settings);
        }

        static object Member(object target, string name, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo field = target.GetType().GetField(name, flags);
            // A private instance field wins over a method of the same name; otherwise the method
            // is invoked with args.
            return field != null ? field.GetValue(target) : target.GetType().GetMethod(name, flags).Invoke(target, args);
        }

        [Theory]
        [InlineData(1, new[] { 1, 2, 7 })]     // Property: communal items (CommunalType 1) left out
        [InlineData(2, new[] { 1, 2, 6, 7 })]
        public void GetMainData_ReturnsInvoicedBookingsInsideTheMonth(int application, int[] expected)
        {
            UseApplication(application);

            DataTable march = new DataProvider().GetMainData(3, 2025);

            // Bookings 3 and 4 cross the month edges, 5 is not invoiced and 8 has no invoice
            // number, so none of them appears in either application.
            Assert.Equal(expected, march.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BookingNumber"])));
        }

        [Theory]
        [InlineData(Enums.DOCustAmountOption.InvoiceTotal, 1, 115.25)]
        [InlineData(Enums.DOCustAmountOption.InvoiceTotal, 2, 200)]
        [InlineData(Enums.DOCustAmountOption.RentOnly, 1, 100)]
        [InlineData(Enums.DOCustAmountOption.SetAmount, 1, 80)]
        public void DebitOrder_AmountFollowsTheAmountOption(Enums.DOCustAmountOption option, int booking, double expected)
        {
            ClientSettings settings = new ClientSettings { AmtOption = (int)option };

            // The expected values are passed as double because attribute arguments cannot be
            // decimal. For example, SetAmount for booking 1 gives 80, C1's DebitOrderAmount, and
            // InvoiceTotal for booking 2, which has no extra charges, gives its price of 200.
            Assert.Equal((decimal)expected, Order(booking, settings).Amount);
        }

        [Theory]
        [InlineData(Enums.DOCustAmountOption.InvoiceTotal, 2, "No bank details")]
        [InlineData(Enums.DOCustAmountOption.InvoiceTotal, 7, "Account number missing; Branch code missing")]
        [InlineData(Enums.DOCustAmountOption.SetAmount, 7, "Account number missing; Branch code missing; Amount is not above zero")]
        public void DebitOrder_InvalidOrderNamesItsErrors(Enums.DOCustAmountOption option, int booking, string errors)
        {
            DebitOrder order = Order(booking, new ClientSettings { AmtOption = (int)option });
            DataRow errorRow = new Reports.dsReportData().Tables["ErrorData"].NewRow();

            order.PopulateErrorRow(errorRow);

            Assert.False(order.Valid);
            // The error row's Id is the booking number as text.
            Assert.Equal(booking.ToString(), errorRow["Id"]);
            // Errors are joined with a semicolon and a space in the order account number, branch
            // code, amount; C3's zero set amount adds the last error only under SetAmount.
            Assert.Equal(errors, errorRow["Errors"]);
        }

        [Fact]
        public void DebitOrder_GenerateLineFollowsTheOptions()
        {
            ClientSettings settings = new ClientSettings { AccOption = 1, DescOption = 1, ExtraOption1 = 1, ExtraOption2 = 2, ExtraOption3 = 3 };

            DebitOrder order = Order(1, settings);

            Assert.True(order.Valid);
            // Fields are quoted and comma-separated; the amount field 11525 is the invoice total
            // of 115.25 in cents.
            Assert.Equal("\"1\",\"Unit 1\",\"A Holder\",\"1\",\"250655\",\"123456789\",\"11525\",\"INV1\",\"U01\",\"Unit 1\"", order.GenerateLine());
        }

        [Fact]
        public void ClientSettings_SaveInsertsThenUpdatesOneRow()
        {
            ClientSettings settings = new ClientSettings { AccOption = 1, AmtOption = 2, ExtraOption3 = 3 };
            settings.SaveClientSettings();
            // Saved again, the same settings update the row they inserted.
            settings.SaveClientSettings();
            ClientSettings loaded = new ClientSettings();
            loaded.LoadClientSettings();
            // Fields that were never set load back as 0.
            Assert.Equal(new[] { 1, 0, 2, 0, 0, 3 }, new[] { loaded.AccOption, loaded.DescOption, loaded.AmtOption, loaded.ExtraOption1, loaded.ExtraOption2, loaded.ExtraOption3 });

            loaded.DescOption = 1;
            loaded.SaveClientSettings();
            ClientSettings reloaded = new ClientSettings();
            reloaded.LoadClientSettings();

            // The ID is unchanged after the change and save, so the save updated the loaded row
            // instead of adding one.
            Assert.Equal(loaded.ID, reloaded.ID);
            Assert.Equal(1, reloaded.DescOption);
            Assert.Equal(3, reloaded.ExtraOption3);
        }

        [Fact]
        public void SagePaySettings_ValidOnlyOnceSavedWithLoginThenUpdated()
        {
            SagePaySettings settings = new SagePaySettings();
            settings.LoadSettings();
            Assert.False(settings.ValidateSettings());
            settings.Username = "user";
            settings.Password = "secret";
            settings.Pin = "1234";
            settings.Instruction = Enums.ExportInstruction.SameDayDebitBatch;
            settings.SaveSettings();

            SagePaySettings loaded = new SagePaySettings();
            loaded.LoadSettings();
            Assert.True(loaded.ValidateSettings());
            Assert.Equal("Sameday", loaded.InstructionToString());
            loaded.Pin = "";
            loaded.JumpErrors = true;
            loaded.SaveSettings();
            loaded.LoadSettings();

            // Clearing only the PIN makes the settings invalid again, while the other saved values
            // are kept.
            Assert.False(loaded.ValidateSettings());
            Assert.True(loaded.JumpErrors);
            Assert.Equal("user", loaded.Username);
        }

        [Fact]
        public void DatabaseContext_MissingDatabaseFileFailsTheConnectionTest()
        {
            // Removing the file makes TestConnection fail and leaves the reason in LastError.
            File.Delete(_dbFile);
            DatabaseContext context = new DatabaseContext();

            Assert.False(context.TestConnection());
            Assert.Contains("Could not find file", context.LastError);
        }

        /// <summary>
        /// The main form on March 2025 for application 2, with valid Sage Pay settings, batch
        /// " B1 ", action date 2025-03-05 and, when asked, only the orders of action day 15.
        /// </summary>
        frmMain MainForm(bool onlyDay15)
        {
            UseApplication(2);
            // In the export header, Instruction 2 appears as TwoDay and the last two values appear
            // as 1 and 0; the login and PIN must be present for the settings to count as valid.
            Execute("INSERT INTO SagePaySettings (Username, Password, Pin, Instruction, AutoForwardOption, JumpErrors) VALUES ('user', 'pw', '12', 2, 1, 0);");
            frmMain form = new frmMain();
            ((TextBox)Member(form, "txtBatchUID")).Text = " B1 ";
            ((DateTimePicker)Member(form, "dtpActionDay")).Value = new DateTime(2025, 3, 5);
            ((DateTimePicker)Member(form, "dtpExportMonth")).Value = new DateTime(2025, 3, 1);
            ((CheckBox)Member(form, "chkExportDay")).Checked = onlyDay15;
            ((NumericUpDown)Member(form, "updExportDay")).Value = 15;
            return form;
        }

        [Theory]
        [InlineData(false, new[] { 1, 2, 6, 7 })]
        [InlineData(true, new[] { 7 })]
        public void MainForm_GetDebitOrdersKeepsOnlyTheChosenActionDay(bool onlyDay15, int[] expected)
        {
            using (frmMain form = MainForm(onlyDay15))
            {
                // GetDebitOrders is private and takes no arguments, so Member invokes it.
                List<DebitOrder> orders = (List<DebitOrder>)Member(form, "GetDebitOrders");

                // Invalid orders are not removed here, so with no day filter bookings 2 and 7
                // stay. With day 15 only C3's booking 7 remains, because C1's day is 1 and C2 has
                // no bank row.
                Assert.Equal(expected, orders.Select(o => o.Booking.Number));
            }
        }

        [Fact]
        public void MainForm_ExportWritesHeaderBatchLineValidOrdersAndFooterInCents()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using (frmMain form = MainForm(false))
            {
                // StartupExport must succeed before the write steps; the test then places its own
                // FileWriter in the private field so the output goes to its file.
                Assert.True((bool)Member(form, "StartupExport"));
                FileWriter writer = new FileWriter(Path.GetDirectoryName(file), Path.GetFileName(file));
                typeof(frmMain).GetField("_exportFileWriter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, writer);
                writer.CreateFile();
                Member(form, "WriteExportHeader");
                Member(form, "WriteExportSubHeader");
                foreach (DebitOrder order in ((List<DebitOrder>)Member(form, "GetDebitOrders")).Where(o => o.Valid))
                    Member(form, "WriteExportDataLine", order);
                Member(form, "WriteExportFooter");
                writer.CloseFile();
            }

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // Five lines: the header, the sub-header, two data lines and the footer.
            Assert.Equal(5, lines.Length);
            Assert.Equal("\"user\",\"pw\",\"12\",\"TwoDay\",\"1\",\"0\"", lines[0]);
            // The batch text is trimmed, and the action date is written as year/month/day with
            // slashes.
            Assert.Equal("\"B1\",\"2025/03/05\"", lines[1]);
            Assert.StartsWith("\"C1\",\"Client One\"", lines[2]);
            Assert.Contains("\"11525\"", lines[2]);
            Assert.Contains("\"30010\"", lines[3]);
            // The footer total is the sum of the valid amounts in cents: 11525 + 30010 = 41535.
            Assert.Equal("\"##END##\",\"41535\"", lines[4]);
        }
    }
}
