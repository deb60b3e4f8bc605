using System.Windows.Forms;

namespace Globals
{
    /// <summary>
    /// Shared state of the program, reached by every form and by the Telmetec classes. The child
    /// panels are created here, so they exist before frm_Main's Init places them.
    /// </summary>
    public static class My
    {
        /// <summary>
        /// Search fields of the patient list, in the order that Patient_GetRecords_by_Text reads.
        /// </summary>
        public enum ENUM_Find
        {
            Nom,
            Dossier,
            Commentaire,
            MédecinTraitant,
            NomOuPrénom,
        }

        public static Telmetec.App.cls_APP App;
        public static Telmetec.Ini.cls_INI Ini;
        public static Telmetec.Errors.cls_ErrorProvider Err = new Telmetec.Errors.cls_ErrorProvider();
        public static Telmetec.OLEDB.cls_OLEDB myOleDB = new Telmetec.OLEDB.cls_OLEDB();

        public static Wup.frm_Main frmMain;
        public static Wup.frm_Patients_Liste frmPatientsListe = new Wup.frm_Patients_Liste();
        public static Wup.frm_Patients_Détails frmPatientsDétails = new Wup.frm_Patients_Détails();
        public static Wup.frm_Modèles frmModèles = new Wup.frm_Modèles();
        public static Wup.frm_Système frmSystème = new Wup.frm_Système();

        // Start values are the fallbacks that frm_Main's Init writes for a bad setting.
        public static int iBorderHeight = 4;
        public static int iBorderWidth = 4;
        public static int iTabWidth = 150;
        public static int iTabHeight = 30;
        public static int iListWidth = 400;
        public static bool bFileSystemWatcher = false;

        public static string sCurrentKey;
        public static string sCurrentDossier;
        public static DialogResult dialogResult;

        /// <summary>
        /// Opens the patient database of the "db" folder.
        /// </summary>
        public static bool DB_Open_File()
        {
            return myOleDB.OpenDB(App.Path("db"), Telmetec.OLEDB.cls_OLEDB.cDB_Name, Telmetec.OLEDB.cls_OLEDB.cDB_Password);
        }

        public static void Close_Program()
        {
            myOleDB.CloseDB();
        }
    }
}
