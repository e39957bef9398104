-- Stand-in for the Zalvovia product's data: sample rows for db/schema.sql, one section per table.
-- Bookings fall in the CURRENT month (worked out by SQLite when the launcher creates the file), so
-- the programs' default month shows them.

-- Item
INSERT INTO Item (Code, Description, CommunalType, ShowOnGrid) VALUES
    ('U01', 'Unit 1', 0, 1),
    ('U02', 'Unit 2', 0, 1),
    ('U03', 'Unit 3', 0, 1),
    ('U04', 'Unit 4', 0, 1),
    ('U05', 'Unit 5', 0, 1);

-- Bookings: 1001-1004 invoiced this month; 1005 not invoiced; 1006 last month.
INSERT INTO Bookings (BookingNumber, ItemCode, ItemPrice, Status, ClientCode, ClientDescription, Invoiced, InvoiceNum, ArrivalDate, DepartureDate) VALUES
    (1001, 'U01', 5000, 1, 'C001', 'Anna Botha', 1, 'INV1001', date('now', 'localtime', 'start of month') || ' 00:00:00', date('now', 'localtime', 'start of month', '+27 days') || ' 00:00:00'),
    (1002, 'U02', 4200, 1, 'C002', 'Ben Cele', 1, 'INV1002', date('now', 'localtime', 'start of month') || ' 00:00:00', date('now', 'localtime', 'start of month', '+27 days') || ' 00:00:00'),
    (1003, 'U03', 3900, 1, 'C003', 'Carla Dube', 1, 'INV1003', date('now', 'localtime', 'start of month') || ' 00:00:00', date('now', 'localtime', 'start of month', '+27 days') || ' 00:00:00'),
    (1004, 'U04', 4500, 1, 'C004', 'Dan Essop', 1, 'INV1004', date('now', 'localtime', 'start of month') || ' 00:00:00', date('now', 'localtime', 'start of month', '+27 days') || ' 00:00:00'),
    (1005, 'U05', 3000, 0, 'C001', 'Anna Botha', 0, '', date('now', 'localtime', 'start of month') || ' 00:00:00', date('now', 'localtime', 'start of month', '+27 days') || ' 00:00:00'),
    (1006, 'U02', 4200, 1, 'C002', 'Ben Cele', 1, 'INV0906', date('now', 'localtime', 'start of month', '-1 month') || ' 00:00:00', date('now', 'localtime', 'start of month', '-1 month', '+27 days') || ' 00:00:00');

-- ReservationAdditionalCosts: 1001 has two (total 350.50), the others none.
INSERT INTO ReservationAdditionalCosts (ReservationNum, InclCharge) VALUES
    (1001, 250),
    (1001, 100.50);

-- BankDetails: C001 debits on day 1, C002 and C004 on day 15; C003 has none; C004 lacks the account number.
INSERT INTO BankDetails (SupplierCustomerCode, DebitOrderActionDay, AccountHolder, AccountNumber, BranchCode, AccountType, DebitOrderAmount) VALUES
    ('C001', 1, 'A Botha', '62001234567', '250655', 1, 5000),
    ('C002', 15, 'B Cele', '1012345678', '632005', 2, 4200),
    ('C004', 15, 'D Essop', '', '198765', 1, 4500);

-- ObviTro: rate codes and report groups of the additional costs above (IDs 1 and 2).
UPDATE ReservationAdditionalCosts SET RateCode = 'ELEC', Description = 'Electricity', ReportGroup = 1 WHERE ID = 1;
UPDATE ReservationAdditionalCosts SET RateCode = 'CLEAN', Description = 'Cleaning', ReportGroup = 2 WHERE ID = 2;

-- AllocationOrder: the order auto allocation follows (-1 is the rent).
INSERT INTO AllocationOrder (ReportGroupId, Description, SortOrder) VALUES
    (-1, 'Rent', 1),
    (1, 'Utilities', 2),
    (2, 'Services', 3),
    (0, 'Other charges', 4);

-- Receipts: 1001 has two (RC0001 partly allocated, RC0002 not); 1002's RC0003 is fully allocated.
INSERT INTO Receipts (TransactionID, BookingNumber, DocumentNumber, TransactionDate, Description, Amount) VALUES
    (1, 1001, 'RC0001', date('now', 'localtime', 'start of month', '+2 days') || ' 00:00:00', 'EFT payment', 3000),
    (2, 1001, 'RC0002', date('now', 'localtime', 'start of month', '+9 days') || ' 00:00:00', 'Cash payment', 2500),
    (3, 1002, 'RC0003', date('now', 'localtime', 'start of month', '+3 days') || ' 00:00:00', 'EFT payment', 4200);

-- Allocations: RC0001 pays 2000.00 rent (manual) and the electricity (auto); RC0003 pays 1002's rent (auto).
INSERT INTO Allocations (BookingNumber, TransactionID, Type, AddCostId, AddCostCode, ReportGroupId, AllocatedAmount, AllocationDate, AutoAllocation, AutoOrder, SameGroupOrder) VALUES
    (1001, 1, 0, -1, '', -1, 2000, date('now', 'localtime', 'start of month', '+2 days') || ' 10:00:00', 0, -1, -1),
    (1001, 1, 1, 1, 'ELEC', 1, 250, date('now', 'localtime', 'start of month', '+2 days') || ' 10:05:00', 1, 2, 1),
    (1002, 3, 0, -1, '', -1, 4200, date('now', 'localtime', 'start of month', '+3 days') || ' 10:00:00', 1, 1, 1);
