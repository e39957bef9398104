using System;
using System.Data;
using PritaVo.Classes;


namespace FenreLio.Classes
{
    /// <summary>
    /// Represents the export format and settings that the customers uses them.
    /// </summary>
    public class ClientSettings
    {
        #region Instance variables

        private DatabaseContext _dbContext;

        private int _id;
        private Enums.ExportSettingType _type;
        private int _accOption;
        private int _descOption;
        private int _amtOption;
        private int _extraOption1;
        private int _extraOption2;
        private int _extraOption3;

        #endregion

        #region Instance methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientSettings"/> class.
        /// </summary>
        public ClientSettings()
        {
            // Each instance creates its own database context. The type defaults to Customer, and
            // it is written as SettingType on save.
            _dbContext = new DatabaseContext();
            this._type = Enums.ExportSettingType.Customer;
        }

        /// <summary>
        /// To prevent SQL injection a list of parameters is returned so that 
        /// no user data is concatenated to the SQL statement
        /// </summary>
        /// <returns></returns>
        private Parameters GetQueryParameters()
        {
            // All values are sent as Int16, so every option must lie between -32768 and 32767. The
            // order of the adds must match the column order of the ? placeholders in
            // SaveClientSettings, because those placeholders are positional.
            Parameters parameters = new Parameters();

            Parameter param = parameters.Add("@SetType");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = (int)this._type;

            param = parameters.Add("@AccOpt");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = this._accOption;

            param = parameters.Add("AccDesc");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = this._descOption;

            param = parameters.Add("@AmtOpt");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = this._amtOption;

            param = parameters.Add("@ExtraOpt1");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = this._extraOption1;

            param = parameters.Add("@ExtraOpt2");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = this._extraOption2;

            param = parameters.Add("@ExtraOpt3");
            param.Direction = System.Data.ParameterDirection.Input;
            param.Type = System.Data.DbType.Int16;
            param.Value = this._extraOption3;

            return parameters;
        }

        /// <summary>
        /// Loads client export settings from the database.
        /// </summary>
        public void LoadClientSettings()
        {
            string selectClientSettingsSQL = "SELECT * FROM SagePayExportSettings WHERE SettingType = 1";
            DataTable dtClientSettings = this._dbContext.ExecuteQueryDS(selectClientSettingsSQL, null);
            // Exactly one matching row is expected. No row, or more than one, falls back to the
            // defaults below.
            if (dtClientSettings.Rows.Count == 1)
            {
                DataRow drClientSettings = dtClientSettings.Rows[0];
                if (drClientSettings != null)
                {
                    // A column that does not parse as an int sets its field to 0, because TryParse
                    // writes 0 on failure.
                    int.TryParse(drClientSettings["Id"].ToString(), out this._id);
                    int.TryParse(drClientSettings["AccOption"].ToString(), out this._accOption);
                    int.TryParse(drClientSettings["AccDescOption"].ToString(), out this._descOption);
                    int.TryParse(drClientSettings["AmtOption"].ToString(), out this._amtOption);
                    int.TryParse(drClientSettings["ExtraOption1"].ToString(), out this._extraOption1);
                    int.TryParse(drClientSettings["ExtraOption2"].ToString(), out this._extraOption2);
                    int.TryParse(drClientSettings["ExtraOption3"].ToString(), out this._extraOption3);
                }
            }
            else
                // Hard coded values
            {
                // Id 0 marks the settings as not yet stored, so the next save inserts a row
                // instead of updating one.
                this._id = 0;
                this._accOption = 0;
                this._descOption = 0;
                this._amtOption = 0;
                this._extraOption1 = 0;
                this._extraOption2 = 1;
                this._extraOption3 = 2;
            }
            dtClientSettings = null;
        }

        /// <summary>
        /// Saves client export settings to database.
        /// </summary>
        public void SaveClientSettings()
        {
            Parameters parameters = this.GetQueryParameters();
            Parameter param;
            string updateQuery;
            // Settings that were not loaded, or were inserted by an earlier save, take the Id of
            // the one stored row, so that it is updated; only with no stored row is one inserted.
            if (this._id == 0)
            {
                DataTable dtStored = this._dbContext.ExecuteQueryDS("SELECT Id FROM SagePayExportSettings WHERE SettingType = 1", null);
                if (dtStored.Rows.Count == 1)
                    this._id = Convert.ToInt32(dtStored.Rows[0]["Id"]);
            }
            if (this._id == 0)
            {
                updateQuery = "INSERT INTO SagePayExportSettings(SettingType, AccOption, ";
                updateQuery += "AccDescOption, AmtOption, ExtraOption1, ExtraOption2, ExtraOption3) ";
                updateQuery += "VALUES (?, ?, ?, ?, ?, ?, ?)";
            }
            else
            {
                updateQuery = "UPDATE SagePayExportSettings SET SettingType = ?, AccOption = ?, ";
                updateQuery += "AccDescOption = ?, AmtOption = ?, ExtraOption1 = ?, ExtraOption2 = ?, ";
                updateQuery += "ExtraOption3 = ? WHERE Id= ?";

                // @Id is added after the seven option parameters so that it fills the last
                // placeholder, the one in the WHERE clause.
                param = parameters.Add("@Id");
                param.Direction = System.Data.ParameterDirection.Input;
                param.Type = System.Data.DbType.Int16;
                param.Value = this._id;
            }

            this._dbContext.ExecuteNonQuery(updateQuery, parameters);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the database ID.
        /// </summary>
        public int ID
        {
            get { return _id; }
        }


        /// <summary>
        /// Gets or sets the acc option.
        /// </summary>
        /// <value>The acc option.</value>
        public int AccOption
        {
            get { return _accOption; }
            set { _accOption = value; }
        }

        /// <summary>
        /// Gets or sets the desc option.
        /// </summary>
        /// <value>The desc option.</value>
        public int DescOption
        {
            get { return _descOption; }
            set { _descOption = value; }
        }

        /// <summary>
        /// Gets or sets the amt option.
        /// </summary>
        /// <value>The amt option.</value>
        public int AmtOption
        {
            get { return _amtOption; }
            set { _amtOption = value; }
        }

        /// <summary>
        /// Gets or sets the extra option1.
        /// </summary>
        /// <value>The extra option1.</value>
        public int ExtraOption1
        {
            get { return _extraOption1; }
            set { _extraOption1 = value; }
        }

        /// <summary>
        /// Gets or sets the extra option2.
        /// </summary>
        /// <value>The extra option2.</value>
        public int ExtraOption2
        {
            get { return _extraOption2; }
            set { _extraOption2 = value; }
        }

        /// <summary>
        /// Gets or sets the extra option3.
        /// </summary>
        /// <value>The extra option3.</value>
        public int ExtraOption3
        {
            get { return _extraOption3; }
            set { _extraOption3 = value; }
        }

        #endregion
    }
}
