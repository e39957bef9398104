using System;

namespace FenreLio.Classes
{
    public static class Enums
    {
        /// <summary>
        /// Export DO Customer Amount Options.
        /// </summary>
        public enum DOCustAmountOption
        {
            InvoiceTotal,
            RentOnly,
            SetAmount
        }

        /// <summary>
        /// Database Type
        /// </summary>
        public enum DatabaseType
        {
            Access,
            MSSQL
        }

        /// <summary>
        /// Used to identify the automatic forwarding option.
        /// </summary>
        public enum ExportAutoForward
        {
            /// <summary>
            /// The values are the combo box indexes in the setup form, so reordering them changes
            /// what saved settings mean.
            /// </summary>
            DoNotUseAF,
            UseAF
        }

        /// <summary>
        /// Export File Instructions
        /// </summary>
        public enum ExportInstruction
        {
            /// <summary>
            /// The order must match the setup form's instruction list, because the selected index
            /// is cast directly to this enum.
            /// </summary>
            Validate,
            UpdateDebitMaster,
            TwoDayDebitBatch,
            SameDayDebitBatch,
            NAEDOBatch,
            UpdateBeneficiaries,
            PaymentBatch
        }

        /// <summary>
        /// Used to identify which export settings to use
        /// </summary>
        public enum ExportSettingType
        {
            /// <summary>
            /// This numbering starts at 1, so a default 0 value matches no member.
            /// </summary>
            Customer = 1,
            Supplier
        }

        /// <summary>
        /// Used to specify our application.
        /// </summary>
        public enum ZalvoviaApplication
        {
            /// <summary>
            /// This starts at 1; any value not listed, including 0, uses the default queries.
            /// </summary>
            Property = 1,
            Contract, 
            Storage, 
            Vehicle, 
            Equipment,
            Hospitality
        }

        /// <summary>
        /// Reg Key Main Enum
        /// </summary>
        public enum RegMainKey
        {
            CLASSES_ROOT, CURRENT_USER, LOCAL_MACHINE, USERS, CURRENT_CONFIG
        }

        /// <summary>
        /// Report Type
        /// </summary>
        public enum ReportType
        {
            PreExportReport,
            ErrorReport
        }
    }
}
