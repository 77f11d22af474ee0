using System;
using Xunit;

namespace Loxone_KNX_Import.Tests
{
    public class AdressobjektTests
    {
        [Theory]
        [InlineData("EIS 1 'Switching' (1 Bit)", 1)]
        [InlineData("Uncertain (1 Byte)", 6)]
        [InlineData("Uncertain (2 Byte)", 5)]
        [InlineData("Uncertain (4 Byte)", 9)]
        public void EsfZeileWirdGelesen(string typ, int eis)
        {
            Adressobjekt adresse = new Adressobjekt("Haupt.Mittel.31/7/255\tLicht Küche\t" + typ + "\tLow", Datenrichtung.Sensor);

            Assert.Equal("31/7/255", adresse.GruppenadresString);
            Assert.Equal("Licht Küche", adresse.Bezeichnung);
            Assert.Equal(eis, (int)adresse.Datentyp);
            Assert.Equal(Datenrichtung.Sensor, adresse.Datenrichtung);
        }

        [Theory]
        [InlineData("Projekt Musterhaus")]
        [InlineData("Haupt.Mittel.32/2/3\tLicht Küche\tEIS 1 'Switching' (1 Bit)\tLow")]
        [InlineData("Haupt.Mittel.1/8/3\tLicht Küche\tEIS 1 'Switching' (1 Bit)\tLow")]
        [InlineData("Haupt.Mittel.1/2/3\tLK\tEIS 1 'Switching' (1 Bit)\tLow")]
        [InlineData("Haupt.Mittel.1/2/3\tLicht Küche\tEIS 14 (1 Byte)\tLow")]
        public void FehlerhafteEsfZeileWirdAbgelehnt(string zeile)
        {
            Assert.ThrowsAny<Exception>(() => new Adressobjekt(zeile, Datenrichtung.Aktor));
        }

        [Fact]
        public void AdresseDerLoxoneDateiOhneUnteradresse()
        {
            Adressobjekt adresse = new Adressobjekt("1/2/3:0", "Rollo Süd", Datentypen.EIS5, Datenrichtung.ErwAktor);

            Assert.Equal("1/2/3", adresse.GruppenadresString);
        }
    }
}
