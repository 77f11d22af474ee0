namespace Loxone_KNX_Import
{
    /// <summary>
    /// Art der Adresse: Aktor, erweiterter Aktor, Sensor oder erweiterter Sensor
    /// </summary>
    enum Datenrichtung
    {
        Aktor,
        ErwAktor,
        Sensor,
        ErwSensor
    }
}
