using DallaVia;
using Xunit;

namespace Tests.DallaVia
{
    /// <summary>
    /// A vehicle's card type goes to an F-series camera's list as a plate type number
    /// (Tcc_CommandDataMng) and comes back from the camera's list as a card type code
    /// (Form_Tcc_ReadVehicleNo stores it on the vehicle).
    /// </summary>
    public class CameraListTests
    {
        [Fact]
        public void ACardTypeReadBackFromTheCameraListIsTheOneSent()
        {
            foreach (string cardTypeCode in new[] { "32", "3B", "3C", "3D", "33", "34", "35", "3A", "41", "3E" })
                Assert.Equal(cardTypeCode, Lantalia_F_CmdDataWListInfo.GetCardTypeCode(Lantalia_F_CmdDataWListInfo.GetCardTypeNo(cardTypeCode)));
        }
    }
}
