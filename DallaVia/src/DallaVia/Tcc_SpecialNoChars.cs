/*
 * Finds special plate markers in a static list loaded from Tcc_SpecialVehicleService, either by
 * exact marker and position or by testing a recognised plate's start or end against every entry.
 * GetTccSpecialVehicleList must run first; until then the list is empty and the plate lookup
 * returns null. Both lookups log any exception and return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;
using Db_Services;
namespace DallaVia
{
    public class Tcc_SpecialNoChars
    {
        public Tcc_SpecialNoChars()
        {

        }
        public static List<Tcc_SpecialVehicleInfo> Tcc_SpecialVehicleList = new List<Tcc_SpecialVehicleInfo>();
        public static void GetTccSpecialVehicleList()
        {
            Tcc_SpecialVehicleList = Tcc_SpecialVehicleService.GetSpecialNoCharList();
        }
        /// <summary>
        /// Returns the first entry whose SpecialChar and PutPlace both equal the arguments exactly,
        /// or null when none does.
        /// </summary>
        public static Tcc_SpecialVehicleInfo GetTccSpecialChar(string specialChar, string putPlace)
        {
            Tcc_SpecialVehicleInfo info = null;
            try
            {
                if (Tcc_SpecialVehicleList != null)
                {
                    var infoList = from p in Tcc_SpecialVehicleList where p.SpecialChar.Equals(specialChar) && p.PutPlace.Equals(putPlace) select p;
                    if (infoList.Count() > 0)
                    {
                        info = infoList.First();
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo sei = new SysExceptInfo(ex);
                sei.WriteExceptLogToTxt();
            }
            return info;
        }
        public static Tcc_SpecialVehicleInfo GetTccSpecialChar(Tcc_TransitInfo transitInfo)
        {
            Tcc_SpecialVehicleInfo resInfo = null;
            try
            {
                if (Tcc_SpecialNoChars.Tcc_SpecialVehicleList.Count == 0)
                {
                    return null;
                }
                string vehicleNo = transitInfo.PlateResult.VehicleNo;
                // Plates shorter than seven characters are never matched.
                if (vehicleNo.Length < 7)
                {
                    return null;
                }
                string specialChar = "";
                int vehicleNoLen = 0;
                int specLen = 0;
                vehicleNoLen = vehicleNo.Length;

                foreach (var info in Tcc_SpecialNoChars.Tcc_SpecialVehicleList)
                {
                    specialChar = info.SpecialChar;
                    specLen = specialChar.Length;
                    // PutPlace "01" means the marker must start the plate; any other value,
                    // including empty, tests the end. Example: for a seven-character plate and a
                    // two-character marker, the end test takes Substring(5, 2), the last two
                    // characters.
                    if (info.PutPlace == "01")
                    {

                        if (vehicleNo.Substring(0, specLen).Equals(specialChar))
                        {
                            resInfo = info;
                            // The first match in list order wins, so overlapping markers resolve
                            // by the order the service returned them.
                            break;
                        }
                    }
                    else
                    {
                        // A marker longer than the plate makes Substring throw. The catch below
                        // logs it and returns null without trying any later entries.
                        if (vehicleNo.Substring(vehicleNoLen - specLen, specLen).Equals(specialChar))
                        {
                            resInfo = info;
                            break;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                SysExceptInfo sei = new SysExceptInfo(ex);
                sei.WriteExceptLogToTxt();
            }
            return resInfo;
        }
    }
}
