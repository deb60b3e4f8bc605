-- Schema of the patient database data/db/Wup 2015.accdb (a SQLite file, see stubs/OleDb.cs).
CREATE TABLE T_Patients (
    SystemKey TEXT PRIMARY KEY,
    Nom TEXT,
    Prénom TEXT,
    Dossier TEXT,
    DateNaissance TEXT,
    TéléphonePrivé TEXT,
    TéléphoneMobile TEXT,
    TéléphoneAutre TEXT,
    Email TEXT,
    AdresseRue TEXT,
    AdresseNuméro TEXT,
    AdresseBoîtePostale TEXT,
    AdresseCodePostal TEXT,
    AdresseCommune TEXT,
    AdresseVille TEXT,
    AdressePays TEXT,
    Commentaire TEXT,
    MédecinTraitant TEXT,
    Statut INT
);
