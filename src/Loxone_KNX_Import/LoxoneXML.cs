using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using LoxoneImport;

namespace Loxone_KNX_Import
{
    /// <summary>
    /// Liest die Loxone Config Datei, wählt das Template ihrer Version und fügt die Adressen ein
    /// </summary>
    static class LoxoneXML
    {
        /// <summary>
        /// Loxone-Typ je Datenrichtung, in der Reihenfolge der Aufzählung Datenrichtung.
        /// </summary>
        private static readonly string[] KnxTypen = { "EIBactor", "EIBextactor", "EIBsensor", "EIBextsensor" };

        private static readonly string TemplatePfad = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");

        private static XDocument lox_Config;
        private static LoxoneUID uid;

        /// <summary>
        /// Template der Dateiversion, null wenn keines passt
        /// </summary>
        public static XDocument lox_Template;

        /// <summary>
        /// Die mit Init gewählte Loxone Config Datei, in die InsertInConfigFile schreibt
        /// </summary>
        public static string Lox_ConfigPfad;

        #region Methoden

        /// <summary>
        /// Lädt die Loxone Config Datei und das Template ihrer Version.
        /// </summary>
        /// <param name="pfad">Pfad der Loxone Config Datei</param>
        /// <param name="meldung">Datei, Version, Template und Anzahl vorhandener KNX-Adressen</param>
        /// <param name="doppelte">die bereits in der Datei vorhandenen KNX-Adressen</param>
        /// <returns>false wenn ein Template gesetzt ist, true wenn keines passt</returns>
        public static bool Init(string pfad, out string meldung, out List<Adressobjekt> doppelte)
        {
            lox_Config = null;
            lox_Template = null;
            Lox_ConfigPfad = null;

            XDocument config = null;
            try
            {
                config = XDocument.Load(pfad);
            }
            catch (XmlException)
            {
                // keine XML-Datei, wird unten als ungültige Loxone Config Datei gemeldet
            }

            if (config == null || config.Root.Name != "ControlList" || Objekt(config, "Document") == null || Objekt(config, "EIBactorCaption") == null || Objekt(config, "EIBsensorCaption") == null)
            {
                throw new FormatException(pfad + " ist keine Loxone Config Datei!");
            }

            // Die Projekt-ID ist der letzte Teil der UID des Dokuments.
            uid = new LoxoneUID(((string)Objekt(config, "Document").Attribute("U")).Split('-').Last());
            lox_Config = config;
            Lox_ConfigPfad = pfad;

            doppelte = new List<Adressobjekt>();
            foreach (XElement item in config.Descendants("C").Where(x => KnxTypen.Contains((string)x.Attribute("Type"))))
            {
                Datenrichtung richtung = (Datenrichtung)Array.IndexOf(KnxTypen, (string)item.Attribute("Type"));
                try
                {
                    doppelte.Add(new Adressobjekt((string)item.Attribute(AdressAttribut(richtung)), (string)item.Attribute("Title"), (Datentypen)((int?)item.Attribute("EIBType") ?? 0), richtung));
                }
                catch (Exception)
                {
                    // Objekte ohne gültige Adresse oder Bezeichnung werden nicht berücksichtigt.
                }
            }

            string version = (string)config.Root.Attribute("Version");
            string template = Path.Combine(TemplatePfad, version + ".xml");
            if (File.Exists(template))
            {
                lox_Template = XDocument.Load(template);
            }

            meldung = "Loxone Config Datei: " + pfad + Environment.NewLine + "Version: " + version + Environment.NewLine
                + (lox_Template != null ? "Template: " + template : "KEIN Template für Version " + version + " vorhanden!") + Environment.NewLine
                + doppelte.Count + " KNX-Adressen bereits in der Datei vorhanden.";
            return lox_Template == null;
        }

        /// <summary>
        /// Verwendet das Template mit der höchsten Version.
        /// </summary>
        /// <returns>false wenn ein Template gesetzt ist, true wenn keines vorhanden ist</returns>
        public static bool InitLastTemplate(out string meldung)
        {
            string template = Directory.GetFiles(TemplatePfad, "*.xml")
                .Where(x => int.TryParse(Path.GetFileNameWithoutExtension(x), out _))
                .OrderBy(x => int.Parse(Path.GetFileNameWithoutExtension(x))).LastOrDefault();

            if (template == null)
            {
                meldung = "KEIN Template in " + TemplatePfad + " vorhanden!";
                return true;
            }

            lox_Template = XDocument.Load(template);
            meldung = "Aktuellstes Template verwendet: " + template;
            return false;
        }

        /// <summary>
        /// Fügt für jede Adresse eine Kopie des Template-Objekts ihrer Art ein und speichert die Datei.
        /// </summary>
        public static void InsertInConfigFile(List<Adressobjekt> adressobjekte, out string meldung)
        {
            if (lox_Config == null)
            {
                meldung = "KEINE gültige Loxone Config Datei geladen, es wurde nichts geschrieben!";
                return;
            }

            int[] anzahl = new int[KnxTypen.Length];
            foreach (Adressobjekt item in adressobjekte)
            {
                XElement objekt = new XElement(Objekt(lox_Template, KnxTypen[(int)item.Datenrichtung]));

                // Das Objekt und jeder Konnektor erhalten eine neue UID.
                foreach (XAttribute u in objekt.DescendantsAndSelf().Attributes("U"))
                {
                    uid++;
                    u.Value = uid.ToString();
                }

                objekt.SetAttributeValue("Title", item.Bezeichnung);
                objekt.SetAttributeValue(AdressAttribut(item.Datenrichtung), item.GruppenadresString + (item.Datenrichtung == Datenrichtung.ErwAktor ? ":0" : ""));
                if (objekt.Attribute("EIBType") != null)
                {
                    objekt.SetAttributeValue("EIBType", (int)item.Datentyp);
                }

                bool aktor = item.Datenrichtung == Datenrichtung.Aktor || item.Datenrichtung == Datenrichtung.ErwAktor;
                Objekt(lox_Config, aktor ? "EIBactorCaption" : "EIBsensorCaption").Add(objekt);
                anzahl[(int)item.Datenrichtung] += 1;
            }

            lox_Config.Save(Lox_ConfigPfad);

            meldung = "Aktoren: " + anzahl[0] + Environment.NewLine + "erweiterte Aktoren: " + anzahl[1] + Environment.NewLine
                + "Sensoren: " + anzahl[2] + Environment.NewLine + "erweiterte Sensoren: " + anzahl[3] + Environment.NewLine
                + "geschrieben in " + Lox_ConfigPfad;
        }

        /// <summary>
        /// Erstes Objekt des angegebenen Typs
        /// </summary>
        private static XElement Objekt(XDocument dokument, string typ)
        {
            return dokument.Descendants("C").FirstOrDefault(x => (string)x.Attribute("Type") == typ);
        }

        /// <summary>
        /// Erweiterte Sensoren tragen die Adresse unter Impuls ein, alle anderen unter EibAddr.
        /// </summary>
        private static string AdressAttribut(Datenrichtung richtung)
        {
            return richtung == Datenrichtung.ErwSensor ? "EibAddrPulse" : "EibAddr";
        }

        #endregion
    }
}
