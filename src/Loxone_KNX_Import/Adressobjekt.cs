using System;

namespace Loxone_KNX_Import { 
    /// <summary>
    /// Repräsentiert eine Adresse, entweder von der ETS-Software oder zur Programmierung der Loxone-Datei
    /// </summary>
    class Adressobjekt
    {
        private byte hauptgruppe;
        private byte mittelgruppe;
        private byte gruppenadresse;
        private string bezeichnung;
        private Datentypen datentyp;
        private Datenrichtung datenrichtung;

        /// <summary>
        /// Beinhaltet die Hauptgruppe der gespeicherten Gruppenadresse.
        /// Nur Werte kleiner 32 sind erlaubt.
        /// </summary>
        public byte Hauptgruppe
        {
            get { return hauptgruppe; }
            set
            {
                // The main group must fit into five bits, so 0 to 31.
                if (value < 32)
                {
                    hauptgruppe = value;
                }
                else
                {
                    throw new System.FormatException("Ungültige Hauptgruppe: " + value);
                }
            }
        }

        /// <summary>
        /// Beinhaltet die Mittelgruppe der gespeicherten Gruppenadresse.
        /// Nur Werte kleiner 8 sind erlaubt.
        /// </summary>
        public byte Mittelgruppe
        {
            get { return mittelgruppe; }
            set
            {
                // The middle group must fit into three bits, so 0 to 7.
                if (value < 8)
                {
                    mittelgruppe = value;
                }
                else
                {
                    throw new System.FormatException("Ungültige Mittelgruppe: " + value);
                }
            }
        }

        /// <summary>
        /// Beinhaltet die Gruppenadresse.
        /// Der gesammte Wertebereich ist zulässig.
        /// </summary>
        public byte Gruppenadresse
        {
            get { return gruppenadresse; }
            set { gruppenadresse = value; }
        }

        /// <summary>
        /// Bezeichnung der Gruppenadresse.
        /// </summary>
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set
            {
                // Names of two characters or fewer are rejected, so lines with a missing or very
                // short name fail to parse. A null name throws NullReferenceException instead of
                // FormatException.
                if (value.Length > 2)
                {
                    bezeichnung = value;
                }
                else
                {
                    throw new System.FormatException("Ungültige Bezeichnung: " + value);
                }

            }

        }

        /// <summary>
        /// Datentyp
        /// </summary>
        public Datentypen Datentyp
        {
            get { return datentyp; }
            set { datentyp = value; }
        }

        /// <summary>
        /// Datenrichtung
        /// </summary>
        public Datenrichtung Datenrichtung
        {
            get { return datenrichtung; }
            set { datenrichtung = value; }
        }

        /// <summary>
        /// Ruft die aus Hauptgruppe, Mittelgruppe und Gruppenadresse 
        /// zusammengesetzte Gruppenadresse (mit Vorwärts-Slash als Trennzeichen) ab.
        /// </summary>
        public string GruppenadresString
        {
            get
            {
                return Hauptgruppe.ToString() + "/" + Mittelgruppe.ToString() + "/" + Gruppenadresse.ToString();
            }
        }

        #region Konstruktoren

        /// <summary>
        /// Erzeugt ein Adressobjekt anhand eines Strings des ETS-Exports
        /// </summary>
        /// <param name="ESF_String">Quellstring aus dem ESF_Export</param>
        /// <param name="dataDirection">die Datenrichtung zum Aktor/Sensor</param>
        public Adressobjekt(string ESF_String, Datenrichtung dataDirection)
        {
            char[] Separators = new char[] { '.' };
            string[] TmpData; //Massgeblicher Eintrag des ESF-Strings

            // Splits off only the first two dot-separated fields; the third part keeps any further
            // dots and starts with the address, followed by tab-separated name and type.
            TmpData = ESF_String.Split(Separators, 3);

            // Expects at least address, name and type separated by tabs; with fewer fields the
            // indexing below throws IndexOutOfRangeException, which the caller also catches.
            TmpData = TmpData[2].Split(new char[] { '\t' });

            try
            {
                string[] Adressteile = TmpData[0].Split(new char[] { '/' });
                Hauptgruppe = Byte.Parse(Adressteile[0]);
                Mittelgruppe = Byte.Parse(Adressteile[1]);
                Gruppenadresse = Byte.Parse(Adressteile[2]);
            }
            catch (System.Exception exp)
            {
                // Parse and range errors are all passed on as FormatException with the original
                // message.
                throw new FormatException(exp.Message);
            }

            Bezeichnung = TmpData[1];

            // Only these four type texts are accepted; the match must be exact, and any other type
            // rejects the whole line.
            switch (TmpData[2])
            {
                case "EIS 1 'Switching' (1 Bit)":
                    Datentyp = Datentypen.EIS1;
                    break;
                case "Uncertain (1 Byte)":
                    Datentyp = Datentypen.EIS6;
                    break;
                case "Uncertain (2 Byte)":
                    Datentyp = Datentypen.EIS5;
                    break;
                case "Uncertain (4 Byte)":
                    Datentyp = Datentypen.EIS9;
                    break;
                default:
                    throw new InvalidCastException(TmpData[0] + " " + TmpData[1] + Environment.NewLine + "Datentyp unbekannt: " + TmpData[2]);
            }

            Datenrichtung = dataDirection;
        }

        /// <summary>
        ///  Stellt Adressobjekt zur Verfügung
        /// </summary>
        /// <param name="gruppenadresse">als String in der Form 1/2/3</param>
        /// <param name="bezeichnung">Bezeichnung der Gruppenadresse</param>
        /// <param name="datenTyp">Datentyp</param>
        /// <param name="dataDirection">Datenrichtung fro/back</param>
        public Adressobjekt(string gruppenadresse, string bezeichnung, Datentypen datenTyp, Datenrichtung dataDirection)
        {
            // A colon is also a separator, so a form like 1/2/3:0 parses; anything after the third
            // part is ignored.
            char[] Separators = new char[] { '/', ':' };

            try
            {
                string[] TmpData = gruppenadresse.Split(Separators);
                Hauptgruppe = Byte.Parse(TmpData[0]);
                Mittelgruppe = Byte.Parse(TmpData[1]);
                Gruppenadresse = Byte.Parse(TmpData[2]);
            }
            catch (Exception ex)
            {
                throw new System.FormatException(ex.Message + Environment.NewLine + bezeichnung + " " + gruppenadresse);
            }

            Bezeichnung = bezeichnung;
            Datentyp = datenTyp;
            Datenrichtung = dataDirection;
        }
        #endregion
    }
}
