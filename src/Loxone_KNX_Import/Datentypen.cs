namespace Loxone_KNX_Import
{
    /// <summary>
    /// KNX-Datentypen, der Wert ist die EIS-Nummer (EIBType in der Loxone-Datei)
    /// </summary>
    enum Datentypen
    {
        EIS1 = 1,
        EIS5 = 5,
        EIS6 = 6,
        EIS9 = 9
    }
}
