/*
 * Maps a monthly card fee rule to the Tcc_MonthChargeRule table through LINQ to SQL, pairing a
 * card type code with an integer amount and an integer cycle.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Modelso.Lantalia
{
    [Table(Name = "Tcc_MonthChargeRule")]
    public class Tcc_MonthChargeRule
    {
        private Guid recordID;
        private string cardTypeCode;
        private int cardMoney;
        private int cycle;

        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }


        [Column(Storage = "cardTypeCode", DbType = "varchar(32)")]
        public string CardTypeCode
        {
            get { return cardTypeCode; }
            set { cardTypeCode = value; }
        }

        /// <summary>
        /// CardMoney and Cycle are non-null int columns, so an instance left unset writes 0 for
        /// each rather than NULL.
        /// </summary>
        [Column(Storage = "cardMoney", DbType = "int Not Null")]
        public int CardMoney
        {
            get { return cardMoney; }
            set { cardMoney = value; }
        }

        [Column(Storage = "cycle", DbType = "int Not Null")]
        public int Cycle
        {
            get { return cycle; }
            set { cycle = value; }
        }

        /// <summary>
        /// Makes no RecordID, unlike the log classes; the caller must set the key before inserting.
        /// </summary>
        public Tcc_MonthChargeRule()
        { 
        }


    
       
    }
}
