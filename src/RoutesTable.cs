/*
 * Keeps route records in a fixed 1000-slot array; tableLen counts the slots filled so far.
 */
namespace RouterTool
{
    class RoutesTable
    {
        public ROUT_RECORD[] table;
        public int tableLen;

        public RoutesTable()
        {
            table = new ROUT_RECORD[1000];
            tableLen = 0;
        }
    }
}
