/*
 * Drives the booking screen frmMain without a user, through reflection, against a throwaway SQLite
 * database seeded with one booking. The tests cover dropping receipts onto charges, deleting
 * allocations, change detection, the failed auto-allocation message and the number parsers. The
 * constructor builds the database, points the registry at it and runs the form's own load,
 * customer and booking steps, so every test starts from the same rendered booking 101. Small
 * helpers reach private members, wrap model nodes as the view nodes the form's methods expect, and
 * replay the allocation calls a drop makes, in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using ObviTro.Classes;
using Xunit;
using ZalvoviaOIBusinessLogic.Classes;

namespace ObviTro.Tests
{
    /// <summary>
    /// Each test opens booking 101 in frmMain the way the form does (LoadBookingList, RenderReservation)
    /// on a fresh database from db/schema.sql, with the registry under a temporary HOME (set by the
    /// test command). Rent 500 (R001 holds 200 of it), Water 150; receipts R001 300 and R002 380.
    /// </summary>
    public class ObviTroTests : IDisposable
    {
        /// <summary>
        /// Without Public, these lookups match only non-public instance members, so a member made
        /// public would no longer be found.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// GetTempFileName creates an empty file, which the schema script turns into the SQLite
        /// database; Dispose deletes it.
        /// </summary>
        readonly string _dbPath = Path.GetTempFileName();
        readonly frmMain _form = new frmMain();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own form and its own
        /// database file.
        /// </summary>
        public ObviTroTests()
        {
            // Mono keeps HKEY_CURRENT_USER under $HOME/.mono/registry: write only into a temporary one.
            Assert.StartsWith(Path.GetTempPath(), Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/");

            using (SqliteConnection connection = new SqliteConnection("Data Source=" + _dbPath))
            {
                connection.Open();
                // The booking's dates come from the current local month, while the receipts and
                // the saved allocation keep fixed dates. With allocation 7 taking 200 of R001 for
                // rent, R001 has 100 available, R002 has 380 and rent still owes 300.
                new SqliteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ObviTroTests).Assembly.Location), "../../../../../db/schema.sql")) + @"
                    INSERT INTO Bookings (BookingNumber, ItemCode, ItemPrice, Status, ClientCode, ClientDescription, InvoiceNum, ArrivalDate, DepartureDate)
                        VALUES (101, 'U1', 500, 1, 'C1', 'Alpha', 'INV101', date('now', 'localtime', 'start of month') || ' 00:00:00', date('now', 'localtime', 'start of month', '+9 days') || ' 00:00:00');
                    INSERT INTO ReservationAdditionalCosts (ID, ReservationNum, InclCharge, RateCode, Description, ReportGroup) VALUES (1, 101, 150, 'WATER', 'Water', 1);
                    INSERT INTO Receipts (TransactionID, BookingNumber, DocumentNumber, TransactionDate, Description, Amount) VALUES
                        (1, 101, 'R001', '2024-03-06 00:00:00', 'EFT', 300), (2, 101, 'R002', '2024-03-07 00:00:00', 'Cash', 380);
                    INSERT INTO Allocations (ID, BookingNumber, TransactionID, Type, AllocatedAmount, AllocationDate) VALUES (7, 101, 1, 0, 200, '2024-03-06 10:00:00');", connection).ExecuteNonQuery();
            }
            // Both keys are written before FetchApplicationValues reads them, and Initialize runs
            // after that so the data context uses the Path just read.
            Registry.CurrentUser.CreateSubKey(@"Software\Zalvovia").SetValue("Application", "1");
            Registry.CurrentUser.CreateSubKey(@"Software\Zalvovia Property Management").SetValue("Path", _dbPath);
            ZalvoviaApp.FetchApplicationValues();
            DatabaseContext.Initialize();

            // After the load handler, customer C1 is placed in the private _cust field so that
            // LoadBookingList works for C1 and RenderReservation can show booking 101.
            Call("frmMain_Load", null, EventArgs.Empty);
            typeof(frmMain).GetField("_cust", Private).SetValue(_form, new OICustomer { Code = "C1" });
            Call("LoadBookingList");
            Call("RenderReservation", 101);
        }

        public void Dispose()
        {
            _form.Dispose();
            File.Delete(_dbPath);
        }

        object Call(string method, params object[] args)
        {
            return Invoke(_form, method, args);
        }

        /// <summary>
        /// A null from GetMethod for an unknown name fails with NullReferenceException, and any
        /// exception thrown by the invoked method arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Invoke(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, Private).GetValue(_form);
        }

        /// <summary>
        /// Rent (0) or Water (1) in the reservation tree.
        /// </summary>
        ReservationNode Res(int index)
        {
            return (ReservationNode)_form._resModel.Nodes[index];
        }

        ReceiptNode Rec(string documentNumber)
        {
            // Finds the receipt's parent node in the receipt model by document number, e.g. "R002"
            // for the 380 receipt.
            return Field<ReceiptModel>("_recModel").FetchReceiptParent(documentNumber);
        }

        TreeNodeAdv ViewNode(string tree, Node node)
        {
            // Builds a TreeNodeAdv through its non-public (TreeViewAdv, Node) constructor, which
            // ties the model node to the named tree control.
            return (TreeNodeAdv)Activator.CreateInstance(typeof(TreeNodeAdv), Private, null, new object[] { Field<TreeViewAdv>(tree), node }, null);
        }

        /// <summary>
        /// What frmMain's drop handler does once it has the amount (0: none typed).
        /// </summary>
        Allocation Drop(string documentNumber, int target, decimal customAmount)
        {
            // One receipt view node serves both calls, so the allocation returned for the
            // reservation side is recorded against that same receipt; CheckSaveRequired then sets
            // btnSave.
            TreeNodeAdv receipt = ViewNode("tvwRecAllocations", Rec(documentNumber));
            Allocation allocation = (Allocation)Call("AddResViewAllocation", receipt, ViewNode("tvwResAllocations", Res(target)), customAmount);
            Call("AddRecViewAllocation", receipt, allocation);
            Call("CheckSaveRequired");
            return allocation;
        }

        static string Money(double amount)
        {
            // InlineData cannot carry decimal arguments, so amounts arrive as double and are
            // turned into the two-decimal text the nodes show, e.g. 80 becomes "80.00".
            return ((decimal)amount).ToString("0.00");
        }

        /// <summary>
        /// With no amount typed, the drop takes the smaller of what is available and what is owed.
        /// R001 to Water gives min(100, 150) = 100 and leaves 0; R002 to rent gives min(380, 300) =
        /// 300 and leaves 80.
        /// </summary>
        [Theory]
        [InlineData("R001", 1, 100, 0)]    // R001 has 100 available, Water owes 150
        [InlineData("R002", 0, 300, 80)]   // R002 has 380 available, rent owes 300
        public void Drop_NewAllocationIsCappedAndShownInBothTrees(string documentNumber, int target, double expected, double available)
        {
            // Nothing has changed since rendering, so Save starts disabled.
            Assert.False(Field<Button>("btnSave").Enabled);

            Assert.Equal((decimal)expected, Drop(documentNumber, target, 0).AllocatedAmount);
            // The new reservation child carries the amount, and the receipt's newest child
            // (Nodes.Last) shows the same total.
            Assert.Contains(Res(target).Nodes, c => ((ReservationNode)c).Code == documentNumber && ((ReservationNode)c).TotalAllocated == Money(expected));
            Assert.Equal(Money(available), Rec(documentNumber).Available);
            Assert.Equal(Money(expected), ((ReceiptNode)Rec(documentNumber).Nodes.Last()).Total);
            Assert.True(Field<Button>("btnSave").Enabled);
        }

        [Fact]
        public void Drop_CustomAmountAndTopUpAddOnlyTheNewPart()
        {
            // The second drop from R002 onto Water tops up the allocation from this first drop
            // instead of creating another one.
            Drop("R002", 1, 50M);
            Allocation allocation = Drop("R002", 1, 30M);

            // 50.00 + 30.00 = 80.00, one child in each tree.
            Assert.Equal(80M, allocation.AllocatedAmount);
            Assert.Equal(Money(80), Res(1).TotalAllocated);
            // 380 − 80 = 300 left on R002.
            Assert.Equal(Money(300), Rec("R002").Available);
            Assert.Single(Res(1).Nodes);
            Assert.Single(Rec("R002").Nodes);

            // No amount typed: what Water still owes (70) is added.
            Assert.Same(allocation, Drop("R002", 1, 0));
            // Water now has 80 + 70 = 150, and R002 keeps 380 − 150 = 230, the MaximumAmount used
            // below.
            Assert.Equal(150M, allocation.AllocatedAmount);
            Assert.Equal(Money(230), Rec("R002").Available);

            // The amount dialog never gives more than the receipt has available.
            using (frmCustomAmount dialog = new frmCustomAmount { MaximumAmount = 230M })
            {
                ((Control)typeof(frmCustomAmount).GetField("txtAmount", Private).GetValue(dialog)).Text = "999";
                // The handler is invoked directly with a null sender; the typed 999 is clamped to
                // 230 and DialogResult is set to OK.
                typeof(frmCustomAmount).GetMethod("btnOK_Click", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(230M, dialog.Amount);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void Delete_OneAndAllFromBothTrees()
        {
            // Rent now has two children: R001's saved 200 and R002's new 100.
            Drop("R002", 0, 100M);
            ReservationNode rent = Res(0);

            // Removing R001's child leaves rent at 100 and gives R001 back its full 300.
            Call("DeleteSingleAllocation", rent, rent.Nodes.Cast<ReservationNode>().Single(c => c.Code == "R001"));
            Assert.Equal(Money(100), rent.TotalAllocated);
            Assert.Equal(Money(300), Rec("R001").Available);
            Assert.Empty(Rec("R001").Nodes);

            // Deleting on the parent removes each child in turn.
            foreach (ReservationNode child in rent.Nodes.ToList())
            {
                // ToList copies the children first, because each delete removes from rent.Nodes
                // while the loop is running.
                Call("DeleteSingleAllocation", rent, child);
            }
            Assert.Empty(rent.Nodes);
            Assert.Equal(Money(0), rent.TotalAllocated);
            Assert.Empty(Rec("R002").Nodes);
            Assert.Equal(Money(380), Rec("R002").Available);
            // The booking object loses its rent allocations as well as the tree nodes.
            Assert.Empty(Field<Booking>("_currentBooking").RentAllocations);
        }

        [Fact]
        public void ChangeCheck_FollowsCountAndAllocationDate()
        {
            // Right after rendering, the allocations match what was loaded.
            Assert.False((bool)Call("CheckAllocationsForChanges"));

            // A top-up of the saved allocation keeps the count but gives it a new date.
            Drop("R001", 0, 50M);
            // R001 has 100 available and rent owes 300, so the 50 tops up saved allocation 7 to
            // 250 and adds no second allocation.
            Assert.Equal(250M, Field<Booking>("_currentBooking").TotalAllocatedRent);
            Assert.True((bool)Call("CheckAllocationsForChanges"));

            // Opening the booking again drops the edits.
            Call("RenderReservation", 101);
            Assert.False(Field<Button>("btnSave").Enabled);

            // A delete leaves one allocation fewer: Save comes on (ProcessResDeleteEvent's steps).
            Call("DeleteSingleAllocation", Res(0), Res(0).Nodes[0]);
            // The delete is followed by CheckSaveRequired, the step that sets btnSave from the
            // change check.
            Call("CheckSaveRequired");
            Assert.True(Field<Button>("btnSave").Enabled);
        }

        [Fact]
        public void AdvancedAutoAllocation_ReportsARunThatFailed()
        {
            // Closes each message box as it comes up and keeps its text.
            List<string> messages = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and ticks keep arriving while a modal
            // message box is open, so a box raised inside btnProcess_Click is closed without
            // input.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // Boxes are picked out by type name, and their text is read from a private field
                // before each one is closed.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();

            // As btnAdvAutoAlloc_Click opens it for customer C1; the allocations table is gone.
            using (frmProcessBookings process = new frmProcessBookings { Customer = new OICustomer { Code = "C1" }, StartDate = DateTime.Today.AddMonths(-1), EndDate = DateTime.Today.AddMonths(1) })
            {
                // Load runs before the table is dropped, so only the processing click meets the
                // absent Allocations table.
                Invoke(process, "frmProcessBookings_Load", null, EventArgs.Empty);
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + _dbPath))
                {
                    connection.Open();
                    new SqliteCommand("DROP TABLE Allocations", connection).ExecuteNonQuery();
                }
                Invoke(process, "btnProcess_Click", null, EventArgs.Empty);

                // Exactly one message must appear, and btnProcess must be usable again after the
                // failure.
                Assert.StartsWith("Auto Allocation Processing failed: ", Assert.Single(messages));
                Assert.True(((Button)process.GetType().GetField("btnProcess", Private).GetValue(process)).Enabled);
            }
            closer.Dispose();
        }

        [Theory]
        [InlineData("1001", 1001, 1001)]
        [InlineData("250.5", 0, 250.5)]
        [InlineData("abc", 0, 0)]
        [InlineData("", 0, 0)]
        public void TryParseHelper_NumberOrZero(string text, int expectedInt, double expectedDecimal)
        {
            // Both helpers return 0 for text they cannot parse; "250.5" is not an integer, so only
            // the decimal parse yields a value.
            Assert.Equal(expectedInt, TryParseHelper.TryParseInt(text));
            Assert.Equal((decimal)expectedDecimal, TryParseHelper.TryParseFloat(text));
        }
    }
}
