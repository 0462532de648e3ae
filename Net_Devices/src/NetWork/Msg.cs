/*
 * Declares one enumeration of message codes: a name for zero plus a hundred consecutive names
 * whose integer value equals their numeric suffix, so code can convert between a code number and
 * its name by a plain cast.
 */
namespace NetWork
{


    /// <summary>
    /// Backed by int since no base type is given; casting an int outside 0 to 100 still yields a
    /// Msg, just one with no name, and Enum.IsDefined tells such values apart.
    /// </summary>
    public enum Msg
    {

        /// <summary>
        /// Zero, so this is also the value of default(Msg) and of any Msg field not yet assigned.
        /// </summary>
        Default = 0,
        Zmsg1 = 1,
        Zmsg2 = 2,
        Zmsg3 = 3,
        Zmsg4 = 4,
        Zmsg5 = 5,
        Zmsg6 = 6,
        Zmsg7 = 7,
        Zmsg8 = 8,
        Zmsg9 = 9,
        Zmsg10 = 10,

        Zmsg11 = 11,
        Zmsg12 = 12,
        Zmsg13 = 13,
        Zmsg14 = 14,
        Zmsg15 = 15,
        Zmsg16 = 16,
        Zmsg17 = 17,
        Zmsg18 = 18,
        Zmsg19 = 19,
        Zmsg20 = 20,

        Zmsg21 = 21,
        Zmsg22 = 22,
        Zmsg23 = 23,
        Zmsg24 = 24,
        Zmsg25 = 25,
        Zmsg26 = 26,
        Zmsg27 = 27,
        Zmsg28 = 28,
        Zmsg29 = 29,
        Zmsg30 = 30,

        Zmsg31 = 31,
        Zmsg32 = 32,
        Zmsg33 = 33,
        Zmsg34 = 34,
        Zmsg35 = 35,
        Zmsg36 = 36,
        Zmsg37 = 37,
        Zmsg38 = 38,
        Zmsg39 = 39,
        Zmsg40 = 40,

        Zmsg41 = 41,
        Zmsg42 = 42,
        Zmsg43 = 43,
        Zmsg44 = 44,
        Zmsg45 = 45,
        Zmsg46 = 46,
        Zmsg47 = 47,
        Zmsg48 = 48,
        Zmsg49 = 49,
        Zmsg50 = 50,

        Zmsg51 = 51,
        Zmsg52 = 52,
        Zmsg53 = 53,
        Zmsg54 = 54,
        Zmsg55 = 55,
        Zmsg56 = 56,
        Zmsg57 = 57,
        Zmsg58 = 58,
        Zmsg59 = 59,
        Zmsg60 = 60,

        Zmsg61 = 61,
        Zmsg62 = 62,
        Zmsg63 = 63,
        Zmsg64 = 64,
        Zmsg65 = 65,
        Zmsg66 = 66,
        Zmsg67 = 67,
        Zmsg68 = 68,
        Zmsg69 = 69,
        Zmsg70 = 70,

        Zmsg71 = 71,
        Zmsg72 = 72,
        Zmsg73 = 73,
        Zmsg74 = 74,
        Zmsg75 = 75,
        Zmsg76 = 76,
        Zmsg77 = 77,
        Zmsg78 = 78,
        Zmsg79 = 79,
        Zmsg80 = 80,

        Zmsg81 = 81,
        Zmsg82 = 82,
        Zmsg83 = 83,
        Zmsg84 = 84,
        Zmsg85 = 85,
        Zmsg86 = 86,
        Zmsg87 = 87,
        Zmsg88 = 88,
        Zmsg89 = 89,
        Zmsg90 = 90,

        Zmsg91 = 91,
        Zmsg92 = 92,
        Zmsg93 = 93,
        Zmsg94 = 94,
        Zmsg95 = 95,
        Zmsg96 = 96,
        Zmsg97 = 97,
        Zmsg98 = 98,
        Zmsg99 = 99,
        /// <summary>
        /// Highest named code; there is no member above 100, so larger numbers cast to Msg stay
        /// unnamed.
        /// </summary>
        Zmsg100 = 100
    }

}
