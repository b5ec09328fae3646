/*
 * Declares enums and small value structs of bytes and 16- and 32-bit integers; assigning a struct
 * copies its fields, but a copied BROUT_RECORD still shares its macs array.
 */
using System;
namespace RouterTool
{
    enum ROUTES_MODES{OLD,NEW}
    enum MODEM_BAUD_RATES{BAUD_2400,BAUD_4800,BAUD_9600}
    enum MODEM_BYTE_FORMATS{F8N1,F8N2,F7Е1,F7O1}
    enum DEVICE_MODES{ROUTER,MODEM,TRANSPARENT,HOST}
    public enum CONNECTION_TYPES{RS_232,GSM,ETHERNET}
    enum RESULT_TYPE{ONE_STR,OK_STR,GSM_STR,ATD_STR}

    struct ROUTER_VERSION
    {
        public byte productId;
        public byte productVersion;
        public byte productVariant;
        public byte productHard;
        public UInt16 revision;
    }

    struct BROUT_RECORD
    {
        public UInt16 no;
        public byte flags;
        /// <summary>
        /// A default BROUT_RECORD leaves this null, so allocate it before writing elements.
        /// </summary>
        public UInt32[] macs;
    }

    struct ROUTE_FIELD
    {
        public UInt16 no;
        public byte quality;
    }
    struct ROUT_RECORD
    {
        public UInt16 no;
        public bool last;
        public byte offset;
    }
}
