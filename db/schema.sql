-- Zalvovia database, plainest working form (SQLite, opened through the stubs/OleDb replacement).
-- One file for both FenreLio and ObviTro. Dates are stored as 'yyyy-MM-dd HH:mm:ss' text,
-- booleans as 0/1, money as CURRENCY (read back as decimal).

CREATE TABLE Item (
    Code TEXT PRIMARY KEY,
    Description TEXT,
    CommunalType INTEGER DEFAULT 0,
    ShowOnGrid BIT DEFAULT 1
);

CREATE TABLE Bookings (
    BookingNumber INTEGER PRIMARY KEY,
    ItemCode TEXT,
    ItemPrice CURRENCY DEFAULT 0,
    Status INTEGER DEFAULT 0,
    ClientCode TEXT,
    ClientDescription TEXT,
    Invoiced BIT DEFAULT 0,
    InvoiceNum TEXT DEFAULT '',
    SubhireNum TEXT DEFAULT '',
    ContractID INTEGER DEFAULT 0,
    ArrivalDate DATETIME,
    DepartureDate DATETIME,
    PackageComponent BIT DEFAULT 0 -- 1: a component of a package booking
);

CREATE TABLE ReservationAdditionalCosts (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ReservationNum INTEGER,
    InclCharge CURRENCY DEFAULT 0,
    RateCode TEXT,
    Description TEXT,
    ReportGroup INTEGER DEFAULT 0
);

CREATE TABLE BankDetails (
    SupplierCustomerCode TEXT PRIMARY KEY,
    DebitOrderActionDay INTEGER,
    AccountHolder TEXT,
    AccountNumber TEXT,
    BranchCode TEXT,
    AccountType INTEGER DEFAULT 0, -- 1 current, 2 savings, 3 transmission
    DebitOrderAmount CURRENCY DEFAULT 0
);

CREATE TABLE SagePayExportSettings (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SettingType INTEGER,
    AccOption INTEGER,
    AccDescOption INTEGER,
    AmtOption INTEGER,
    ExtraOption1 INTEGER,
    ExtraOption2 INTEGER,
    ExtraOption3 INTEGER
);

CREATE TABLE SagePaySettings (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Username TEXT,
    Password TEXT,
    Pin TEXT,
    Instruction INTEGER DEFAULT 0,
    AutoForwardOption INTEGER DEFAULT 0,
    JumpErrors BIT DEFAULT 0
);

-- ObviTro: receipts paid against a booking and what each allocates to the rent (Type 0) or to an
-- additional cost (Type 1, AddCostId); AllocationOrder is the order auto allocation follows
-- (ReportGroupId -1 is the rent).
CREATE TABLE Receipts (
    TransactionID INTEGER PRIMARY KEY AUTOINCREMENT,
    BookingNumber INTEGER,
    DocumentNumber TEXT,
    TransactionDate DATETIME,
    Description TEXT,
    Amount CURRENCY DEFAULT 0
);

CREATE TABLE Allocations (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    BookingNumber INTEGER,
    TransactionID INTEGER,
    Type INTEGER DEFAULT 0,
    AddCostId INTEGER DEFAULT -1,
    AddCostCode TEXT DEFAULT '',
    ReportGroupId INTEGER DEFAULT -1,
    AllocatedAmount CURRENCY DEFAULT 0,
    AllocationDate DATETIME,
    AutoAllocation BIT DEFAULT 0,
    AutoOrder INTEGER DEFAULT -1,
    SameGroupOrder INTEGER DEFAULT -1
);

CREATE TABLE AllocationOrder (
    ReportGroupId INTEGER PRIMARY KEY,
    Description TEXT,
    SortOrder INTEGER
);
