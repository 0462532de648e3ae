/*
 * Plate patterns for fuzzy plate matching (DallaViaervices.MatchingSqlWhere and the two-camera
 * queue check). A pattern keeps matchCount characters of the plate at their places and puts "_"
 * (one unknown character) at the places left out before the last kept one; places after it are
 * dropped (the SQL match adds '%'). "B12345" with 4 kept gives e.g. "B123", "B1_34", "_1234".
 */
using System.Collections.Generic;

namespace DallaVia
{
    public class PermutationAndCombination<T>
    {
        /// <summary>
        /// order true: the kept characters run in sequence (a window of matchCount characters
        /// sliding along the plate); order false: any matchCount places of the plate. Returns an
        /// empty list when matchCount is not between 1 and the plate's length.
        /// </summary>
        public static List<string> GetCarNumCombination(string vehicleNo, int matchCount, bool order)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(vehicleNo) || matchCount <= 0 || matchCount > vehicleNo.Length)
            {
                return result;
            }
            if (order)
            {
                for (int start = 0; start + matchCount <= vehicleNo.Length; start++)
                {
                    result.Add(new string('_', start) + vehicleNo.Substring(start, matchCount));
                }
                return result;
            }
            int[] places = new int[matchCount];
            for (int i = 0; i < matchCount; i++)
            {
                places[i] = i;
            }
            while (true)
            {
                char[] pattern = new char[places[matchCount - 1] + 1];
                for (int i = 0; i < pattern.Length; i++)
                {
                    pattern[i] = '_';
                }
                foreach (int place in places)
                {
                    pattern[place] = vehicleNo[place];
                }
                result.Add(new string(pattern));
                // Next set of places in lexicographic order.
                int k = matchCount - 1;
                while (k >= 0 && places[k] == vehicleNo.Length - matchCount + k)
                {
                    k--;
                }
                if (k < 0)
                {
                    break;
                }
                places[k]++;
                for (int i = k + 1; i < matchCount; i++)
                {
                    places[i] = places[i - 1] + 1;
                }
            }
            return result;
        }
    }
}
