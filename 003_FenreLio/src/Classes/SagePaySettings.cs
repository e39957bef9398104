using System;
using System.Data;
using PritaVo.Classes;

namespace FenreLio.Classes
{
    /// <summary>
    /// The Sage Pay login and export file settings of this dataset, stored in the SagePaySettings
    /// table.
    /// </summary>
    public class SagePaySettings
    {
        #region Instance variables

        private DatabaseContext _dbContext = new DatabaseContext();

        private int _id;
        private string _username = "";
        private string _password = "";
        private string _pin = "";
        private Enums.ExportInstruction _instruction;
        private Enums.ExportAutoForward _autoForwardOption;
        private bool _jumpErrors;

        #endregion

        #region Instance methods

        /// <summary>
        /// Loads the settings from the database. Without a stored row the defaults stay and Id 0
        /// makes the next save insert one.
        /// </summary>
        public void LoadSettings()
        {
            DataTable dtSettings = _dbContext.ExecuteQueryDS("SELECT * FROM SagePaySettings ORDER BY Id", null);
            if (dtSettings.Rows.Count > 0)
            {
                DataRow drSettings = dtSettings.Rows[0];
                _id = Convert.ToInt32(drSettings["Id"]);
                _username = drSettings["Username"].ToString();
                _password = drSettings["Password"].ToString();
                _pin = drSettings["Pin"].ToString();
                _instruction = (Enums.ExportInstruction)Convert.ToInt32(drSettings["Instruction"]);
                _autoForwardOption = (Enums.ExportAutoForward)Convert.ToInt32(drSettings["AutoForwardOption"]);
                _jumpErrors = Convert.ToBoolean(drSettings["JumpErrors"]);
            }
        }

        /// <summary>
        /// Inserts the settings when none are stored yet, otherwise updates the stored row.
        /// </summary>
        public void SaveSettings()
        {
            // The values are positional: their order follows the ? markers of both statements,
            // with the Id last for the WHERE clause of the update.
            Parameters parameters = new Parameters();
            parameters.Add(new Parameter("@Username", DbType.String, _username));
            parameters.Add(new Parameter("@Password", DbType.String, _password));
            parameters.Add(new Parameter("@Pin", DbType.String, _pin));
            parameters.Add(new Parameter("@Instruction", DbType.Int16, (int)_instruction));
            parameters.Add(new Parameter("@AutoForward", DbType.Int16, (int)_autoForwardOption));
            parameters.Add(new Parameter("@JumpErrors", DbType.Boolean, _jumpErrors));

            string query;
            if (_id == 0)
            {
                query = "INSERT INTO SagePaySettings(Username, Password, Pin, Instruction, AutoForwardOption, JumpErrors) ";
                query += "VALUES (?, ?, ?, ?, ?, ?)";
            }
            else
            {
                query = "UPDATE SagePaySettings SET Username = ?, Password = ?, Pin = ?, Instruction = ?, ";
                query += "AutoForwardOption = ?, JumpErrors = ? WHERE Id = ?";
                parameters.Add(new Parameter("@Id", DbType.Int32, _id));
            }

            _dbContext.ExecuteNonQuery(query, parameters);
        }

        /// <summary>
        /// Returns true when the username, password and pin are all filled.
        /// </summary>
        public bool ValidateSettings()
        {
            return _username.Trim() != "" && _password.Trim() != "" && _pin.Trim() != "";
        }

        /// <summary>
        /// Returns the instruction as the export file names it.
        /// </summary>
        public string InstructionToString()
        {
            switch (_instruction)
            {
                case Enums.ExportInstruction.UpdateDebitMaster:
                    return "Update";
                case Enums.ExportInstruction.TwoDayDebitBatch:
                    return "TwoDay";
                case Enums.ExportInstruction.SameDayDebitBatch:
                    return "Sameday";
                case Enums.ExportInstruction.NAEDOBatch:
                    return "Naedo";
                case Enums.ExportInstruction.UpdateBeneficiaries:
                    return "UpdateBeneficiaries";
                case Enums.ExportInstruction.PaymentBatch:
                    return "Payment";
                default:
                    return "Validate";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Sage Pay username.
        /// </summary>
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Gets or sets the Sage Pay password.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Gets or sets the Sage Pay pin.
        /// </summary>
        public string Pin
        {
            get { return _pin; }
            set { _pin = value; }
        }

        /// <summary>
        /// Gets or sets the instruction the export file gives.
        /// </summary>
        public Enums.ExportInstruction Instruction
        {
            get { return _instruction; }
            set { _instruction = value; }
        }

        /// <summary>
        /// Gets or sets whether Sage Pay moves an unavailable action date forward.
        /// </summary>
        public Enums.ExportAutoForward AutoForwardOption
        {
            get { return _autoForwardOption; }
            set { _autoForwardOption = value; }
        }

        /// <summary>
        /// Gets or sets whether Sage Pay skips invalid transactions.
        /// </summary>
        public bool JumpErrors
        {
            get { return _jumpErrors; }
            set { _jumpErrors = value; }
        }

        #endregion
    }
}
