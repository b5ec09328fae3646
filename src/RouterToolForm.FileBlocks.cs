using System.IO.Ports;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace RouterTool
{
    /// <summary>
    /// Форма приложения
    /// </summary>
    public partial class RouterToolForm : Form
    {

        #region Внутренние типы

        /// <summary>
        /// Блоки в файле конфигурации
        /// </summary>
        enum FileBlock
        {
            /// <summary>
            /// Неопределённый
            /// </summary>
            BLOCK_UNKNOWN = 0,
            /// <summary>
            /// Версия
            /// </summary>
            BLOCK_VERSION,
            /// <summary>
            /// Настройки модема
            /// </summary>
            BLOCK_MODEM_CONFIG,
            /// <summary>
            /// Настройки хоста
            /// </summary>
            BLOCK_HOST_CONFIG,
            /// <summary>
            /// Настройки маршутизатора
            /// </summary>
            BLOCK_ROUTER_CONFIG,
            /// <summary>
            /// Таблица маршрутизации
            /// </summary>
            BLOCK_ROUTES_LIST,
            /// <summary>
            /// Таблица широковещательной маршрутизации
            /// </summary>
            BLOCK_BROUTES_LIST,
            /// <summary>
            /// Список устройств
            /// </summary>
            BLOCK_DEVICES_LIST
        }

        /// <summary>
        /// Блоки в файле конфигурации INI
        /// </summary>
        enum INI_Block
        {
            /// <summary>
            /// Неопределённый
            /// </summary>
            BLOCK_UNKNOWN = 0,
            /// <summary>
            /// Настройки подключения
            /// </summary>
            BLOCK_CONN_CONFIG,
            /// <summary>
            /// Языковые настройки
            /// </summary>
            BLOCK_LANG_CONFIG
        }
        #endregion

    }

}
