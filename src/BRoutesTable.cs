/*
 * Fixed array of 1000 BROUT_RECORD slots with a length counter starting at zero.
 */
namespace RouterTool
{
    class BRoutesTable
    {
        public BROUT_RECORD[] table;
        public int tableLen;

        public BRoutesTable()
        {
            table = new BROUT_RECORD[1000];
            tableLen = 0;
        }
    }
}
