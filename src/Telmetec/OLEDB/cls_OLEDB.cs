/*
 * Connects to one database file through OLE DB and reads and writes patient rows in table
 * T_Patients. OpenDB must succeed first, because the Add, Update, Delete and Get methods all build
 * their adapter on the connection it leaves in _oConn. Each of those calls overwrites the shared
 * _sQry, _oDataAdapter, _oCommBuild and _oDS fields, so only the last call's objects survive.
 * Reads pass the filled DataTable through Wup_Convert_Records_ToList to get StrucT_Patient values.
 * Writes copy a StrucT_Patient field by field into a DataRow and let the command builder generate
 * the SQL. Most methods catch errors and return false, and all query methods except
 * Patient_GetRecord_by_Key also keep the message in _sError for GetError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telmetec.InputBox;

namespace Telmetec.OLEDB
{
	public class cls_OLEDB
	{
		#region " Variables locales "
	public const string cDB_Ext = ".accdb";
	public const string cDB_Name = "Wup 2015.accdb";
	public const string cDB_Password = "";

	/// <summary>
	/// Path, name and their Path.Combine result as given to OpenDB. All three stay empty until
	/// OpenDB runs, and CleanDB leaves them as they are, so GetFileName still reports the last file
	/// after CloseDB.
	/// </summary>
	string _sDB_Path = "";
	string _sDB_Name = "";
	string _sDB_File = "";
	/// <summary>
	/// SQL text of the most recent command built by any method; each method rebuilds it from
	/// scratch before use.
	/// </summary>
	string _sQry;
		
		/// <summary>
		/// True only between a successful Open in OpenDB and the next CleanDB. PasswordDB never
		/// sets it, so after a password change OpenDB must be called again.
		/// </summary>
		bool _bIsOpenDB;
		string _sConn;
		/// <summary>
		/// The connection every query method uses. CleanDB drops the reference without closing it,
		/// which is why callers close it first.
		/// </summary>
		OleDbConnection _oConn;
		/// <summary>
		/// Adapter, builder, data set and pending row from the latest query call, replaced on each
		/// call. The command builder derives INSERT, UPDATE and DELETE commands from the adapter's
		/// SELECT * so that Update can write rows back. For UPDATE and DELETE, that derivation
		/// needs a key or unique column in T_Patients.
		/// </summary>
		OleDbDataAdapter _oDataAdapter;
		OleDbCommandBuilder _oCommBuild;
		DataSet _oDS;
		DataRow _oNewRow;
		/// <summary>
		/// Message of the last caught exception, or null after CleanDB.
		/// </summary>
		string _sError;

		#endregion
		#region " Functions "
		// /==============================================================\
		// | cls_OLEDB - 2015.01.04                                       |
		// |==============================================================|
		// | Constructeur de la classe.									  |
		// \==============================================================/
		public cls_OLEDB()
		{
			this._bIsOpenDB = false;
		}
		/// <summary>
		/// Looks for the file last passed to OpenDB; before any OpenDB call the path is empty and
		/// File.Exists returns false.
		/// </summary>
		public bool CheckFile()
		{
			return File.Exists(this._sDB_File);
		}

		// /==============================================================\
		// | OpenDB - 2015.01.04                                          |
		// |==============================================================|
		// | Ouverture de la base de données.							  |
		// \==============================================================/
		public bool OpenDB(string this_Path, string this_Name, string this_Password = "")
		{
			FileInfo _fldbFile;
			DialogResult result;
			string sTitle = "";

			// The location is stored even when the file turns out to be missing, so CheckFile and
			// GetFileName reflect this request.
			this._sDB_Path = this_Path;
			this._sDB_Name = this_Name;
			this._sDB_File = System.IO.Path.Combine(this._sDB_Path, this._sDB_Name);

			// Contrôler la présence de la base sinon Msgbox
			_fldbFile = new FileInfo(_sDB_File);
			// A missing file is reported in a stop message box, and the method returns false
			// before any connection string is built.
			if (_fldbFile.Exists == false)
			{
				this._bIsOpenDB = false;
				MessageBox.Show("Le fichier contenant la base de données n'existe pas !", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// Essayer sans le Password si OK return true
			// Si pas OK tentative via InputBox pour Password
			// Si canceled return false
			if (this._bIsOpenDB)
				this._oConn.Close();
			// Clears every per-connection field so a failed open leaves no adapter, data set or
			// error from an earlier session.
			this.CleanDB();
			// Each pass tries the current password and ends the loop on success. Otherwise the
			// user is asked for a password and the loop retries with it, until success or Cancel.
			// Any exception, not only a rejected password, leads to the prompt. Example: a first
			// try with the caller's password fails, the user types another, and the second pass
			// opens with it.
			while (true)
			{
				try
				{
					// The switch has only a default branch, so every extension gets the same
					// provider connection string.
					switch (_fldbFile.Extension.ToUpper())
					{
						default:
							// QQS.accdb
							this._sConn = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this._sDB_File + ";Jet OLEDB:Database Password=" + this_Password;
							this._oConn = new OleDbConnection(this._sConn);
							this._oConn.Open();
							break;
					}
					this._bIsOpenDB = true;
				}
				catch (Exception ex)
				{
					// La base est peut-être protégée par un mot de passe.
					this._bIsOpenDB = false;

					// On demande a l'utilisateur le mot de passe pour cette base.
					_fldbFile = new FileInfo(this._sDB_File);
					// The dialog title is the file name without its extension, e.g.
					// "Patients.accdb" gives "Patients".
					sTitle = _fldbFile.Name.Replace(_fldbFile.Extension, "");
					// this_Password is passed by ref, so the next pass of the loop uses whatever
					// value the box leaves in it. Cancel breaks out with _bIsOpenDB false, and any
					// other result retries.
					result = cls_InputBox.InputBox(Globals.My.frmMain.Font, sTitle, "Mot de passe :", ref this_Password, false, '*', null, "OK", "Cancel", true);
					if (result == System.Windows.Forms.DialogResult.Cancel)
					{
						break;
					}				
				}
				if (this._bIsOpenDB)
				{
					break;
				}
			}
			return this._bIsOpenDB;
		}
		/// <summary>
		/// With _oConn null, Close throws, the catch returns false, and CleanDB is skipped.
		/// </summary>
		public bool CloseDB()
		{
			try
			{
				this._oConn.Close();
				this.CleanDB();
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Resets only references and flags; it does not close _oConn, which is why OpenDB, CloseDB
		/// and PasswordDB close first.
		/// </summary>
		private void CleanDB()
		{
			this._bIsOpenDB = false;
			this._sConn = null;
			this._oConn = null;
			this._oDataAdapter = null;
			this._oCommBuild = null;
			this._oDS = null;
			this._oNewRow = null;
			this._sError = null;
		}

		// /==============================================================\
		// | PasswordDB - 2015.01.04                                      |
		// |==============================================================|
		// | Modification du mot de passe de la base.					  |
		// \==============================================================/
		public bool PasswordDB(string this_DB, string this_CurrentPassword, string this_NewPassword = null)
		{
			FileInfo aDB;

			// Closes this object's own connection first, ignoring failures, because the
			// exclusive-mode open below needs sole access to the file.
			try
			{
				if (this._bIsOpenDB == true)
				{
					this._oConn.Close();
				}
			}
			catch (Exception ex)
			{
			}
			// From here IsOpenDB stays false even after success, so callers must reopen with
			// OpenDB before running queries.
			this.CleanDB();

			try
			{
				aDB = new FileInfo(this_DB);
				switch (aDB.Extension.ToUpper())
				{
					default:
						// QQS.mdb

						// Ajout ou modification du mot de passe.
						this._sConn = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this_DB + ";Mode=Share Exclusive;Jet OLEDB:Database Password=" + this_CurrentPassword;
						this._oConn = new OleDbConnection(this._sConn);
						this._oConn.Open();
						// The statement takes the new password first and the current one second,
						// each in brackets. A null this_NewPassword concatenates as nothing,
						// leaving the first bracket pair empty.
						this._sQry = "ALTER DATABASE PASSWORD [" + this_NewPassword + "] [" + this_CurrentPassword + "];";
						OleDbCommand command = new OleDbCommand(this._sQry, this._oConn);
						command.ExecuteNonQuery();

						// The finally block still runs after this return and closes the
						// connection.
						return true;
				}
			}
			catch (Exception ex)
			{
				this._sError = ex.Message;
				return false;
			}
			finally
			{
				// Runs on success and failure alike. If the failure came before _oConn was
				// assigned, Close on null throws and is swallowed here.
				try
				{
					this._oConn.Close();
				}
				catch (Exception ex)
				{
				}
			}
		}

		// /==============================================================\
		// | PurgeQuote - 2015.01.04                                      |
		// |==============================================================|
		// | Remplace les quotes (') par des accents (´) afin de pouvoir  |
		// | effectuer des requêtes avec du texte legacy.                 |
		// \==============================================================/
		public string PurgeQuote(string this_String)
		{
			// Swaps every straight apostrophe for an acute accent, e.g. "l'ami" becomes "l´ami". A
			// null argument throws inside the try and yields "".
			try
			{
				return this_String.Replace("'", "´");
			}
			catch (Exception ex)
			{
				return "";
			}
		}
		#endregion

		#region " Accesseurs "
		// /==============================================================\
		// | Accesseurs - 2015.01.04                                      |
		// |==============================================================|
		// | Set et Get des variables internes.							  |
		// \==============================================================/
		public string GetFileName { get { return this._sDB_File; } }
		public string GetName { get { return this._sDB_Name; } }
		/// <summary>
		/// Strips the extension the same way OpenDB builds its dialog title. Before OpenDB the path
		/// is empty, so FileInfo throws ArgumentException, which this getter does not catch.
		/// </summary>
		public string GetSmallName
		{
			get
			{
				FileInfo aDB = new FileInfo(_sDB_File);
				return aDB.Name.Replace(aDB.Extension, "");
			}
		}
		public bool IsOpenDB { get { return this._bIsOpenDB; } }
		public string GetError { get { return this._sError; } }

		#endregion
		#region " Requêtage "

		#region " ENUM "
		// /==============================================================\
		// | ENUM_Statut	                              2015.05.14.1030 |
		// |==============================================================|
		// | Enum des choix possibles pour un statut.                     |
		// \==============================================================/
		public enum ENUM_Statut
		{
			// Préserver la valeur 0
			Actif = 1, // C'est la valeur par défaut.
			/// <summary>
			/// Values follow on from Actif, so Décédé is 2 and Supprimé is 3, and no member is 0.
			/// Patient_GetRecords_by_Text compares [Statut] with these integers.
			/// </summary>
			Décédé,
			Supprimé,
		}

		#endregion
		#region " Structure "
		// /==============================================================\
		// | StrucT_Patient				                  2015.03.12.0912 |
		// |==============================================================|
		// | Stocke les références d'un patient en vue d'un requêtage,    |
		// | mise à jour ou autre.         				                  |
		// \==============================================================/
		public struct StrucT_Patient
		{
			/// <summary>
			/// Each field matches the T_Patients column named without the leading underscore. Reads
			/// fill the text fields with each value's ToString, so a null column becomes an empty
			/// string and a date column arrives as text formatted by the current culture.
			/// </summary>
			public string _SystemKey;
			public string _Nom;
			public string _Prénom;
			public string _Dossier;
			public string _DateNaissance;
			public string _TéléphonePrivé;
			public string _TéléphoneMobile;
			public string _TéléphoneAutre;
			public string _Email;
			public string _AdresseRue;
			public string _AdresseNuméro;
			public string _AdresseBoîtePostale;
			public string _AdresseCodePostal;
			public string _AdresseCommune;
			public string _AdresseVille;
			public string _AdressePays;
			public string _Commentaire;
			public string _MédecinTraitant;
			public ENUM_Statut _Statut;
		}
		/// <summary>
		/// Static, so one copy is shared by every cls_OLEDB instance and outlives any connection or
		/// CloseDB.
		/// </summary>
		public static StrucT_Patient myPatient;
		public static IList<StrucT_Patient> myPatients;
		public static IList<StrucT_Patient> myFind_Patients;
		#endregion
		#region " Conversion "
		// /==============================================================\
		// | Wup_Convert_Records_ToList	              2015.03.12.0905 |
		// |==============================================================|
		// | Conversion des records en liste.                             |
		// |                                                              | 
		// | Source: http://stackoverflow.com/questions/27692917          | 
		// \==============================================================/ 
		IList<StrucT_Patient> Wup_Convert_Records_ToList(DataTable myTable)
		{
			// Builds one StrucT_Patient per row, in table order; an empty table gives an empty
			// list. _Statut is unboxed straight from the column, so a null Statut, or a column
			// stored as anything but a 32-bit integer, throws InvalidCastException. The caller's
			// catch turns that into false.
			var myList = (from row in myTable.AsEnumerable()
						  select new StrucT_Patient
						  {
							  _SystemKey = row["SystemKey"].ToString(),
							  _Nom = row["Nom"].ToString(),
							  _Prénom = row["Prénom"].ToString(),
							  _Dossier = row["Dossier"].ToString(),
							  _DateNaissance = row["DateNaissance"].ToString(),
							  _TéléphonePrivé = row["TéléphonePrivé"].ToString(),
							  _TéléphoneMobile = row["TéléphoneMobile"].ToString(),
							  _TéléphoneAutre = row["TéléphoneAutre"].ToString(),
							  _Email = row["Email"].ToString(),
							  _AdresseRue = row["AdresseRue"].ToString(),
							  _AdresseNuméro = row["AdresseNuméro"].ToString(),
							  _AdresseBoîtePostale = row["AdresseBoîtePostale"].ToString(),
							  _AdresseCodePostal = row["AdresseCodePostal"].ToString(),
							  _AdresseCommune = row["AdresseCommune"].ToString(),
							  _AdresseVille = row["AdresseVille"].ToString(),
							  _AdressePays = row["AdressePays"].ToString(),
							  _Commentaire = row["Commentaire"].ToString(),
							  _MédecinTraitant = row["MédecinTraitant"].ToString(),
							  _Statut = (ENUM_Statut)row["Statut"],
						  }).ToList();

			return myList;
		}

		#region " Patient "
		#region " INSERT "

		// /==============================================================\
		// | Patient_AddRecord	                          2015.05.14.0939 |
		// |==============================================================|
		// | Ajoute un enregistrement dans la table.                      |
		// \==============================================================/
		public bool Patient_AddRecord(StrucT_Patient this_Patient)
		{
			try
			{
				// Selecting by the new key gives the adapter the table's schema, which NewRow and
				// the command builder need. A row already holding that key is loaded but not
				// checked, so any rejection of a duplicate comes from the database during Update.
				this._sQry = "SELECT * FROM T_Patients ";
				this._sQry += " WHERE ";
				this._sQry = this._sQry + " (SystemKey = ?); ";

				this._oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(this._sQry, this._oConn);
				// OLE DB binds ? placeholders by position, so the parameter name is only a label;
				// a null key is sent as an empty string.
				this._oDataAdapter.SelectCommand.Parameters.AddWithValue("@SystemKey", this_Patient._SystemKey ?? "");
				// Must exist before Update, since the adapter has no INSERT command of its own;
				// the builder generates it from the SELECT above.
				this._oCommBuild = new System.Data.OleDb.OleDbCommandBuilder(this._oDataAdapter);
				this._oDS = new System.Data.DataSet();
				this._oDataAdapter.Fill(this._oDS, "T_Patients");

				this._oNewRow = this._oDS.Tables["T_Patients"].NewRow();
				this._oNewRow["SystemKey"] = this_Patient._SystemKey;
				this._oNewRow["Nom"] = this_Patient._Nom;
				this._oNewRow["Prénom"] = this_Patient._Prénom;
				this._oNewRow["Dossier"] = this_Patient._Dossier;
				this._oNewRow["DateNaissance"] = this_Patient._DateNaissance;
				this._oNewRow["TéléphonePrivé"] = this_Patient._TéléphonePrivé;
				this._oNewRow["TéléphoneMobile"] = this_Patient._TéléphoneMobile;
				this._oNewRow["TéléphoneAutre"] = this_Patient._TéléphoneAutre;
				this._oNewRow["Email"] = this_Patient._Email;
				this._oNewRow["AdresseRue"] = this_Patient._AdresseRue;
				this._oNewRow["AdresseNuméro"] = this_Patient._AdresseNuméro;
				this._oNewRow["AdresseBoîtePostale"] = this_Patient._AdresseBoîtePostale;
				this._oNewRow["AdresseCodePostal"] = this_Patient._AdresseCodePostal;
				this._oNewRow["AdresseCommune"] = this_Patient._AdresseCommune;
				this._oNewRow["AdresseVille"] = this_Patient._AdresseVille;
				this._oNewRow["AdressePays"] = this_Patient._AdressePays;
				this._oNewRow["Commentaire"] = this_Patient._Commentaire;
				this._oNewRow["MédecinTraitant"] = this_Patient._MédecinTraitant;
				this._oNewRow["Statut"] = this_Patient._Statut;

				this._oDS.Tables["T_Patients"].Rows.Add(this._oNewRow);
				// Sends an INSERT for the one row in Added state; any row loaded by the SELECT is
				// unchanged and not written.
				this._oDataAdapter.Update(this._oDS, "T_Patients");

				return true;
			}
			catch (Exception ex)
			{
				this._sError = ex.Message;
				return false;
			}
		}
		#endregion
		#region " UPDATE "
		// /==============================================================\
		// | Patient_UpdateRecord	                      2015.05.14.0940 |
		// |==============================================================|
		// | Modifie un enregistrement de la table.					      |
		// \==============================================================/
		public bool Patient_UpdateRecord(StrucT_Patient this_Patient)
		{
			try
			{
				this._sQry = "SELECT * FROM T_Patients ";
				this._sQry += " WHERE ";
				this._sQry = this._sQry + " (SystemKey = ?); ";

				this._oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(this._sQry, this._oConn);
				this._oDataAdapter.SelectCommand.Parameters.AddWithValue("@SystemKey", this_Patient._SystemKey ?? "");
				this._oCommBuild = new System.Data.OleDb.OleDbCommandBuilder(this._oDataAdapter);
				this._oDS = new System.Data.DataSet();
				this._oDataAdapter.Fill(this._oDS, "T_Patients");

				// Only the first row with the key is edited. With no match, Rows[0] throws
				// IndexOutOfRangeException and the method returns false with that message.
				// SystemKey itself is not copied, so a key cannot be changed through this method.
				this._oDS.Tables["T_Patients"].Rows[0].BeginEdit();
				this._oDS.Tables["T_Patients"].Rows[0]["Nom"] = this_Patient._Nom;
				this._oDS.Tables["T_Patients"].Rows[0]["Prénom"] = this_Patient._Prénom;
				this._oDS.Tables["T_Patients"].Rows[0]["Dossier"] = this_Patient._Dossier;
				this._oDS.Tables["T_Patients"].Rows[0]["DateNaissance"] = this_Patient._DateNaissance;
				this._oDS.Tables["T_Patients"].Rows[0]["TéléphonePrivé"] = this_Patient._TéléphonePrivé;
				this._oDS.Tables["T_Patients"].Rows[0]["TéléphoneMobile"] = this_Patient._TéléphoneMobile;
				this._oDS.Tables["T_Patients"].Rows[0]["TéléphoneAutre"] = this_Patient._TéléphoneAutre;
				this._oDS.Tables["T_Patients"].Rows[0]["Email"] = this_Patient._Email;
				this._oDS.Tables["T_Patients"].Rows[0]["AdresseRue"] = this_Patient._AdresseRue;
				this._oDS.Tables["T_Patients"].Rows[0]["AdresseNuméro"] = this_Patient._AdresseNuméro;
				this._oDS.Tables["T_Patients"].Rows[0]["AdresseBoîtePostale"] = this_Patient._AdresseBoîtePostale;
				this._oDS.Tables["T_Patients"].Rows[0]["AdresseCodePostal"] = this_Patient._AdresseCodePostal;
				this._oDS.Tables["T_Patients"].Rows[0]["AdresseCommune"] = this_Patient._AdresseCommune;
				this._oDS.Tables["T_Patients"].Rows[0]["AdresseVille"] = this_Patient._AdresseVille;
				this._oDS.Tables["T_Patients"].Rows[0]["AdressePays"] = this_Patient._AdressePays;
				this._oDS.Tables["T_Patients"].Rows[0]["Commentaire"] = this_Patient._Commentaire;
				this._oDS.Tables["T_Patients"].Rows[0]["MédecinTraitant"] = this_Patient._MédecinTraitant;
				this._oDS.Tables["T_Patients"].Rows[0]["Statut"] = this_Patient._Statut;
				this._oDS.Tables["T_Patients"].Rows[0].EndEdit();

				// The builder's UPDATE is sent for the row now in Modified state.
				this._oDataAdapter.Update(this._oDS, "T_Patients");

				return true;
			}
			catch (Exception ex)
			{
				this._sError = ex.Message;
				return false;
			}
		}
		#endregion
		#region " DELETE "

		// /==============================================================\
		// | Patient_DeleteRecord	                      2015.03.12.0928 |
		// |==============================================================|
		// | Supprime un enregistrement de la table.				      |
		// \==============================================================/
		public bool Patient_DeleteRecord(StrucT_Patient this_Patient)
		{
			try
			{
				this._sQry = "SELECT * FROM T_Patients ";
				this._sQry += " WHERE ";
				this._sQry = this._sQry + " (SystemKey = ?); ";

				this._oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(this._sQry, this._oConn);
				this._oDataAdapter.SelectCommand.Parameters.AddWithValue("@SystemKey", this_Patient._SystemKey ?? "");
				this._oCommBuild = new System.Data.OleDb.OleDbCommandBuilder(this._oDataAdapter);
				this._oDS = new System.Data.DataSet();
				this._oDataAdapter.Fill(this._oDS, "T_Patients");

				// The same Rows[0] rule as the update applies: no match ends in the catch, and
				// several matches delete only the first. Delete only marks the row; the DELETE
				// itself is sent by Update.
				this._oDS.Tables["T_Patients"].Rows[0].Delete();

				this._oDataAdapter.Update(this._oDS, "T_Patients");

				return true;
			}
			catch (Exception ex)
			{
				this._sError = ex.Message;
				return false;
			}
		}
		#endregion
		#region " SELECT "

		// /==============================================================\
		// | Patient_GetRecords_by_Text	                  2015.05.14.1046 |
		// |==============================================================|
		// | Ramène des enregistrements Patients par des champs textes.   |
		// \==============================================================/
		/// <summary>
		/// Search some Patient by Data.
		/// </summary>
		/// <param name="this_Find">	0: Nom (@like).
		/// 							1: Dossier (@like).
		/// 							2: Commentaire (%like%).
		/// 							3: Médecin Traitant (%like%).
		/// 							4: Nom ou Prénom (%like%).
		/// 							Autre: Nom (@like).</param>
		/// <param name="this_Statut">	Statut recherché, -1 pour tous.</param>
		/// <param name="this_Value">	Valeur textuelle à rechercher</param>
		public bool Patient_GetRecords_by_Text(out IList<StrucT_Patient> this_Result, int this_Find, int this_Statut, string this_Value)
		{
			IList<StrucT_Patient> patients;
			List<string> likeValues = new List<string>();

			this_Result = null;
			try
			{
				this._sQry = "";
				// Each case builds the same shape of WHERE text. It holds an optional status test,
				// with the integer written into the SQL, and an optional LIKE test, with its
				// pattern kept in likeValues; AND joins them only when both are present. A
				// negative this_Statut drops the status test, and a null or whitespace this_Value
				// drops the LIKE test. With neither, the query has no WHERE and returns every row.
				switch (this_Find)
				{
					// Name prefix match: "Dup" becomes the pattern "Dup%". Any % or _ typed in
					// this_Value also acts as a wildcard.
					case 0:
						// Par Nom Only

						// Statut
						if (this_Statut > -1)
						{
							this._sQry += " ([Statut] = " + this_Statut + ") ";
						}

						// Nom
						if (!string.IsNullOrWhiteSpace(this_Value))
						{
							if (!string.IsNullOrWhiteSpace(this._sQry))
							{
								this._sQry += " AND ";
							}
							this._sQry = this._sQry + " ([Nom] LIKE ?) ";
							likeValues.Add(this_Value + "%");
						}

						if (!string.IsNullOrWhiteSpace(this._sQry))
						{
							// Compléter la clause Where
							this._sQry = " WHERE " + this._sQry;
						}

						break;
					case 1:
						// Par Dossier

						// Statut
						if (this_Statut > -1)
						{
							this._sQry += " ([Statut] = " + this_Statut + ") ";
						}

						// Dossier
						if (!string.IsNullOrWhiteSpace(this_Value))
						{
							if (!string.IsNullOrWhiteSpace(this._sQry))
							{
								this._sQry += " AND ";
							}
							this._sQry = this._sQry + " ([Dossier] LIKE ?) ";
							likeValues.Add(this_Value + "%");
						}

						if (!string.IsNullOrWhiteSpace(this._sQry))
						{
							// Compléter la clause Where
							this._sQry = " WHERE " + this._sQry;
						}

						break;
					// Contains match on the comment, with % on both sides of the value.
					case 2:
						// Par Commentaire Only

						// Statut
						if (this_Statut > -1)
						{
							this._sQry += " ([Statut] = " + this_Statut + ") ";
						}

						// Commentaire
						if (!string.IsNullOrWhiteSpace(this_Value))
						{
							if (!string.IsNullOrWhiteSpace(this._sQry))
							{
								this._sQry += " AND ";
							}
							this._sQry = this._sQry + " ([Commentaire] LIKE ?) ";
							likeValues.Add("%" + this_Value + "%");
						}

						if (!string.IsNullOrWhiteSpace(this._sQry))
						{
							// Compléter la clause Where
							this._sQry = " WHERE " + this._sQry;
						}
						break;
					case 3:
						// Par Médecin Traitant Only

						// Statut
						if (this_Statut > -1)
						{
							this._sQry += " ([Statut] = " + this_Statut + ") ";
						}

						// Médecin
						if (!string.IsNullOrWhiteSpace(this_Value))
						{
							if (!string.IsNullOrWhiteSpace(this._sQry))
							{
								this._sQry += " AND ";
							}
							this._sQry = this._sQry + " ([MédecinTraitant] LIKE ?) ";
							likeValues.Add("%" + this_Value + "%");
						}

						if (!string.IsNullOrWhiteSpace(this._sQry))
						{
							// Compléter la clause Where
							this._sQry = " WHERE " + this._sQry;
						}
						break;
					// Two placeholders need two parameters, both the same contains pattern.
					// Example: this_Statut 1 and value "dup" give WHERE ([Statut] = 1) AND ([Nom]
					// LIKE ? OR [Prénom] LIKE ?) with "%dup%" bound twice.
					case 4:
						// Par Nom/Prénom

						// Statut
						if (this_Statut > -1)
						{
							this._sQry += " ([Statut] = " + this_Statut + ") ";
						}

						// Nom/Prénom
						if (!string.IsNullOrWhiteSpace(this_Value))
						{
							if (!string.IsNullOrWhiteSpace(this._sQry))
							{
								this._sQry += " AND ";
							}
							this._sQry = this._sQry + " ([Nom] LIKE ? OR [Prénom] LIKE ?) ";
							likeValues.Add("%" + this_Value + "%");
							likeValues.Add("%" + this_Value + "%");
						}

						if (!string.IsNullOrWhiteSpace(this._sQry))
						{
							// Compléter la clause Where
							this._sQry = " WHERE " + this._sQry;
						}
						break;
					// Any other this_Find value behaves exactly like case 0.
					default:
						// Par Nom si autre

						// Statut
						if (this_Statut > -1)
						{
							this._sQry += " ([Statut] = " + this_Statut + ") ";
						}

						// Nom
						if (!string.IsNullOrWhiteSpace(this_Value))
						{
							if (!string.IsNullOrWhiteSpace(this._sQry))
							{
								this._sQry += " AND ";
							}
							this._sQry = this._sQry + " ([Nom] LIKE ?) ";
							likeValues.Add(this_Value + "%");
						}

						if (!string.IsNullOrWhiteSpace(this._sQry))
						{
							// Compléter la clause Where
							this._sQry = " WHERE " + this._sQry;
						}
						break;
				}

                this._sQry = "SELECT * FROM T_Patients " + this._sQry;


                // A search by Dossier sorts by Dossier then Nom; all other searches sort by Nom
                // then Dossier.
                switch (this_Find)
                {
                    case 1:
                        // Par Dossier
                        this._sQry += " ORDER BY [Dossier], [Nom]; ";
                        break;
                    default:
                        this._sQry += " ORDER BY [Nom], [Dossier]; ";
                        break;
                }

                this._oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(this._sQry, this._oConn);
				// Parameters are added in the order their ? placeholders appear, which positional
				// OLE DB binding requires; the shared name does not matter.
				foreach (string likeValue in likeValues)
				{
					this._oDataAdapter.SelectCommand.Parameters.AddWithValue("@Value", likeValue);
				}
				this._oCommBuild = new System.Data.OleDb.OleDbCommandBuilder(this._oDataAdapter);
				this._oDS = new System.Data.DataSet();
				this._oDataAdapter.Fill(this._oDS, "T_Patients");

				patients = Wup_Convert_Records_ToList(this._oDS.Tables["T_Patients"]);
				// No match still returns true, with a null list; false is kept for errors, so
				// callers must test both.
				if (patients.Count == 0)
				{
					this_Result = null;
				}
				else
				{
					this_Result = patients;
				}
				return true;
			}
			catch (Exception ex)
			{
				this_Result = null;
				this._sError = ex.Message;
				return false;
			}
		}

		// /==============================================================\
		// | Patient_GetRecord_by_Key	                  2015.03.12.1009 |
		// |==============================================================|
		// | Ramènele enregistrement Patient spécifié par une clé.        |
		// \==============================================================/
		public bool Patient_GetRecord_by_Key(out StrucT_Patient this_Result, string this_Key)
		{
			IList<StrucT_Patient> patients;

			// A null _SystemKey in the result is the not-found signal. True with a null key means
			// no row, and false means an error; this method leaves _sError untouched.
			this_Result = new StrucT_Patient();
			this_Result._SystemKey = null;

			try
			{
				this._sQry = "SELECT * FROM T_Patients ";
				this._sQry += " WHERE ";
				this._sQry = this._sQry + " (SystemKey = ?); ";

				this._oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(this._sQry, this._oConn);
				this._oDataAdapter.SelectCommand.Parameters.AddWithValue("@SystemKey", this_Key ?? "");
				this._oCommBuild = new System.Data.OleDb.OleDbCommandBuilder(this._oDataAdapter);
				this._oDS = new System.Data.DataSet();
				this._oDataAdapter.Fill(this._oDS, "T_Patients");

				patients = Wup_Convert_Records_ToList(this._oDS.Tables["T_Patients"]);
				if (patients.Count == 0)
				{
					this_Result._SystemKey = null;
				}
				else
				{
					// Only the first matching row is returned.
					this_Result = patients[0];
				}
				return true;
			}
			catch (Exception ex)
			{
				this_Result._SystemKey = null;
				return false;
			}
		}

        // /==============================================================\
        // | Patient_SeekKey	                          2015.05.17.1147 |
        // |==============================================================|
        // | Recherche une clé dans la liste.                             |
        // \==============================================================/
        public int Patient_SeekKey(IList<StrucT_Patient> this_Patients, string this_Key)
        {
            // Returns the index of the first entry whose key equals this_Key, ignoring case under
            // the current culture, or -1 for a null list or no match. Two null keys compare as
            // equal, so a null this_Key finds the first entry with a null key.
            if (this_Patients != null)
            {
                for (int i = 0; i < this_Patients.Count; i++)
                {
                    if (String.Compare(this_Patients[i]._SystemKey, this_Key, true) == 0)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }
        #endregion
		#endregion
		#endregion
		#endregion
	}
}
