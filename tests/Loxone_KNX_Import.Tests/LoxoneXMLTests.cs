using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Loxone_KNX_Import.Tests
{
    public class LoxoneXMLTests
    {
        private const string Aktoren = "<C Type=\"EIBactor\" U=\"0a000001-0001-0011-00000000000abc12\" Title=\"Licht Küche\" EibAddr=\"1/2/3\" EIBType=\"1\"><Co K=\"AI\" U=\"0a000001-0001-0012-00000000000abc12\"/></C>"
            + "<C Type=\"EIBextactor\" U=\"0a000001-0001-0013-00000000000abc12\" Title=\"Rollo Süd\" EibAddr=\"1/2/4:0\"/>";
        private const string Sensoren = "<C Type=\"EIBsensor\" U=\"0a000001-0001-0014-00000000000abc12\" Title=\"Taster Flur\" EibAddr=\"3/1/1\" EIBType=\"1\"/>"
            + "<C Type=\"EIBextsensor\" U=\"0a000001-0001-0015-00000000000abc12\" Title=\"Stromzähler\" EibAddrPulse=\"4/1/1\"/>";

        private static string Datei(string inhalt)
        {
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".Loxone");
            File.WriteAllText(pfad, inhalt);
            return pfad;
        }

        private static string Projekt(string version, string aktoren, string sensoren)
        {
            return Datei("<ControlList Version=\"" + version + "\"><C Type=\"Document\" U=\"0a000001-0001-0001-00000000000abc12\" Title=\"Haus\">"
                + "<C Type=\"LoxLIVE\" U=\"0a000001-0001-0002-00000000000abc12\" Title=\"Miniserver\"><C Type=\"EIBline\" U=\"0a000001-0001-0003-00000000000abc12\" Title=\"KNX\">"
                + "<C Type=\"EIBactorCaption\" U=\"0a000001-0001-0004-00000000000abc12\" Title=\"Aktoren\">" + aktoren + "</C>"
                + "<C Type=\"EIBsensorCaption\" U=\"0a000001-0001-0005-00000000000abc12\" Title=\"Sensoren\">" + sensoren + "</C></C></C></C></ControlList>");
        }

        [Fact]
        public void ConfigDateiWirdGelesen()
        {
            string meldung;
            List<Adressobjekt> doppelte;

            Assert.False(LoxoneXML.Init(Projekt("275", Aktoren, Sensoren), out meldung, out doppelte));

            Assert.NotNull(LoxoneXML.lox_Template);
            Assert.Equal(new[] { "1/2/3 Aktor", "1/2/4 ErwAktor", "3/1/1 Sensor", "4/1/1 ErwSensor" }, doppelte.Select(x => x.GruppenadresString + " " + x.Datenrichtung));
        }

        [Fact]
        public void UnbekannteVersionNimmtAktuellstesTemplate()
        {
            string meldung;
            List<Adressobjekt> doppelte;

            Assert.True(LoxoneXML.Init(Projekt("1", "", ""), out meldung, out doppelte));
            Assert.Null(LoxoneXML.lox_Template);

            Assert.False(LoxoneXML.InitLastTemplate(out meldung));
            Assert.NotNull(LoxoneXML.lox_Template);
        }

        [Fact]
        public void KeineConfigDateiWirdAbgelehntUndNichtsGeschrieben()
        {
            string meldung;
            List<Adressobjekt> doppelte;
            string gueltig = Projekt("275", Aktoren, "");
            string ungueltig = Datei("<ControlList Version=\"275\"/>");
            string vorher = File.ReadAllText(gueltig);
            LoxoneXML.Init(gueltig, out meldung, out doppelte);

            Assert.ThrowsAny<Exception>(() => LoxoneXML.Init(Datei("kein XML"), out meldung, out doppelte));
            Assert.ThrowsAny<Exception>(() => LoxoneXML.Init(ungueltig, out meldung, out doppelte));
            LoxoneXML.InsertInConfigFile(new List<Adressobjekt> { new Adressobjekt("2/2/2", "Licht Bad", Datentypen.EIS1, Datenrichtung.Aktor) }, out meldung);

            Assert.Equal(vorher, File.ReadAllText(gueltig));
            Assert.Equal("<ControlList Version=\"275\"/>", File.ReadAllText(ungueltig));
        }

        [Fact]
        public void AdressenWerdenEingefuegt()
        {
            string meldung;
            List<Adressobjekt> doppelte;
            string pfad = Projekt("275", Aktoren, "");
            LoxoneXML.Init(pfad, out meldung, out doppelte);

            LoxoneXML.InsertInConfigFile(new List<Adressobjekt>
            {
                new Adressobjekt("Haupt.Mittel.5/1/1\tLicht Bad\tEIS 1 'Switching' (1 Bit)\tLow", Datenrichtung.Aktor),
                new Adressobjekt("Haupt.Mittel.5/1/2\tRollo Nord\tUncertain (1 Byte)\tLow", Datenrichtung.ErwAktor),
                new Adressobjekt("Haupt.Mittel.5/1/3\tTemperatur\tUncertain (2 Byte)\tLow", Datenrichtung.Sensor),
                new Adressobjekt("Haupt.Mittel.5/1/4\tGaszähler\tUncertain (4 Byte)\tLow", Datenrichtung.ErwSensor)
            }, out meldung);

            XDocument datei = XDocument.Load(pfad);
            Func<string, IEnumerable<string>> objekte = caption => datei.Descendants("C").Single(x => (string)x.Attribute("Type") == caption).Elements("C")
                .Select(x => string.Join(" ", x.Attributes().Where(a => a.Name != "U").Select(a => a.Value)));
            Assert.Equal(new[] { "EIBactor Licht Küche 1/2/3 1", "EIBextactor Rollo Süd 1/2/4:0", "EIBactor Licht Bad 5/1/1 1", "EIBextactor Rollo Nord 5/1/2:0" }, objekte("EIBactorCaption"));
            Assert.Equal(new[] { "EIBsensor Temperatur 5/1/3 5", "EIBextsensor Gaszähler 5/1/4" }, objekte("EIBsensorCaption"));
            List<string> uids = datei.Descendants().Attributes("U").Select(x => x.Value).ToList();
            Assert.Equal(uids.Count, uids.Distinct().Count());
            Assert.All(uids, x => Assert.EndsWith("-00000000000abc12", x));

            LoxoneXML.Init(pfad, out meldung, out doppelte);
            Assert.Equal(6, doppelte.Count);
        }
    }
}
