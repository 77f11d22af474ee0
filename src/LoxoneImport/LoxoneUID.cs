/*
 * Generates a Loxone-style UID from a project ID and the current local time. The constructor first
 * parses or takes the 64-bit project ID, then fills the three time fields from one reading of the
 * clock. ToString formats the four fields as lower-case hex groups of 8-4-4-16 digits. The ++ and
 * -- operators change only the tick field, so several UIDs can be derived from one timestamp.
 */
using System;

namespace LoxoneImport
{
    /// <summary>
    /// erstellt eine Loxone UID
    /// </summary>
    class LoxoneUID
    {
        private uint zeitstempel;
        private ushort milisekunden;
        private ushort ticks;
        private ulong projektId;

        public uint Zeitstempel
        {
            get { return zeitstempel; }
        }

        public ushort Milisekunden
        {
            get { return milisekunden; }
        }

        public ushort Ticks
        {
            get { return ticks; }
        }

        public ulong ProjektId
        {
            get { return projektId; }
        }
        #region Konstruktoren

        /// <summary>
        /// erzeugt die UID durch Verwendung des Strings aus UID.xml
        /// </summary>
        public LoxoneUID(string projektID)
        {
            try
            {
                // Base 16 parsing; any parse failure, including overflow beyond 64 bits, is turned
                // into an ArgumentException below, so callers see one exception type.
                projektId = System.Convert.ToUInt64(projektID, 16);
            }
            catch (System.Exception)
            {
                throw new ArgumentException("Projekt-ID ungültig!");
            }

            GetCompleteTimestamp(out zeitstempel, out milisekunden, out ticks);
        }

        /// <summary>
        /// erzeugt die UID anhand der angegebenen ProjektID
        /// </summary>
        public LoxoneUID(ulong projektID)
        {
            projektId = projektID;

            GetCompleteTimestamp(out zeitstempel, out milisekunden, out ticks);
        }
        #endregion

        public override string ToString()
        {
            // Example: zeitstempel 255, milisekunden 10, ticks 300, projektId 1 gives
            // "000000ff-000a-012c-0000000000000001".
            return string.Format("{0:X8}-{1:X4}-{2:X4}-{3:X16}", zeitstempel, milisekunden, ticks, projektId).ToLower();
        }

        private void GetCompleteTimestamp(out uint zeitst, out ushort ms, out ushort tick)
        {
            // All three parts come from the same time difference, so they stay consistent with
            // each other.
            System.DateTime start2009 = new System.DateTime(2009, 1, 1);
            System.TimeSpan Zeitdifferenz = System.DateTime.Now - start2009;

            zeitst = (uint)Math.Floor(Zeitdifferenz.TotalSeconds);

            // Only the millisecond component within the current second, range 0 to 999.
            ms = (ushort)Zeitdifferenz.Milliseconds;

            // Ticks % 1000 is 0 to 999, so the stored value lies between 100 and 1099.
            tick = (ushort)(Zeitdifferenz.Ticks % 1000 + 100);
        }

        /// <summary>
        /// Mutates the given instance in place and returns it; a ushort at 65535 wraps to 0.
        /// </summary>
        public static LoxoneUID operator ++(LoxoneUID inp)
        {
            inp.ticks += 1;
            return inp;
        }

        public static LoxoneUID operator --(LoxoneUID inp)
        {
            inp.ticks -= 1;
            return inp;
        }

     }
}
