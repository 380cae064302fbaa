/*
 * Settings holder of public fields only: four Use_ flags starting false, four starting true,
 * EnableResetPHY off, and Line_Rate_Unit starting at 1.
 */
namespace BrineTia
{
    public class Property_Counter
    {
        public bool Use_Impair_CRC_Error;
        public bool Use_Impair_Drop;
        public bool Use_Buffer_over_Write;
        public bool Use_Over_Size_CRC_Error;

        public  uint Line_Rate_Unit = 1;
        public bool EnableResetPHY = false;
        public bool Use_TxPkt = true;
        public bool Use_RxPkt = true;
        public bool Use_SDFR = true;
        public bool Use_Bert_Error = true;
    }
}
