/*
 * Message carrying a plate number, a card type and a data string.
 */
namespace DallaVia.LcdManager
{
    public class Lcd
    {
        public string carnum { get; set; }
        public string cardtype { get; set; }
        public string data { get; set; }
    }
}
