/*
 * Converts KNX group addresses between text and raw 16-bit values using Calimero; both directions
 * catch exceptions and return null on failure, so callers must check.
 */
using System;
using tuwien.auto.calimero;

namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    public static class KNXUtil
    {
        /// <summary>
        /// Converts a group address in x/x/x format to uint16
        /// </summary>
        public static ushort? GroupAddressFromString(String x)
        {
            try
            {
                // The raw address is narrowed to 16 bits before being returned.
                return (ushort)KNXAddress.create(x).getRawAddress();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static String GroupAddressToString(ushort ga)
        {
            try
            {
                return new GroupAddress(ga).toString();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
