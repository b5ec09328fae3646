using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;

namespace RouterTool
{
    /// <summary>
    /// Исключение ошибки бутлоадера
    /// </summary>
    class BtlErrorException : Exception
    {
        /// <summary>
        /// Thrown when the device answers a bootloader request with anything other than Ok,
        /// including a reply whose checksum does not match.
        /// </summary>
        public BtlErrorException()
        {
        }
    }

    /// <summary>
    /// Класс бутлоадера
    /// </summary>
    class Bootloader
    {

        #region Структура пакета данных

        /// <summary>
        /// Пакет данных
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BtlPacket
        {
            #region Типы

            /// <summary>
            /// Перечисление комманд
            /// </summary>
            public enum CmdEnum : byte
            {
                /// <summary>
                /// Проверка состояния устройства
                /// </summary>
                DeviceCheck = 0x01,
                /// <summary>
                /// Запрос информации об устройстве
                /// </summary>
                DeviceInfo,
                /// <summary>
                /// Запрос записи данных
                /// </summary>
                DeviceWrite,
                /// <summary>
                /// Запрос завершения передачи
                /// </summary>
                DeviceDone,
                /// <summary>
                /// Запрос перезапуска устройства
                /// </summary>
                DeviceRestart,
                /// <summary>
                /// Запрос выполнен успешно
                /// </summary>
                Ok = 0x81,
                /// <summary>
                /// Ошибка записи во флэш-память
                /// </summary>
                ErrFlash,
                /// <summary>
                /// Ошибка записи во внутреннюю EEPROOM память
                /// </summary>
                ErrEEPRom,
                /// <summary>
                /// Ошибка в структуре пакета
                /// </summary>
                ErrPacket,
                /// <summary>
                /// Ошибка адресации памяти
                /// </summary>
                ErrAddress,
                /// <summary>
                /// Ошибка контрольной суммы пакета
                /// </summary>
                ErrCrc,
                /// <summary>
                /// Ошибка данных
                /// </summary>
                ErrData,
                /// <summary>
                /// Ошибка операции низковольтового детектирования
                /// </summary>
                ErrLvd
            }

            /// <summary>
            /// Перечисление типов чипов
            /// </summary>
            public enum DeviceIdEnum
            {
                /// <summary>
                /// 18F2620
                /// </summary>
                P18F2620 = 100,
                /// <summary>
                /// 18F252
                /// </summary>
                P18F252 = 32
            };
            /// <summary>
            /// Перечисление результатов последней операции
            /// </summary>
            public enum LastResultEnum
            {
                /// <summary>
                /// Успешно
                /// </summary>
                Ok = 0,
                /// <summary>
                /// Ошибка
                /// </summary>
                Error = 0xFF
            };
            #endregion

            #region Элементы структуры

            /// <summary>
            /// Синхробайт
            /// </summary>
            byte sync;

            /// <summary>
            /// Комманда
            /// </summary>
            public CmdEnum cmd;

            /// <summary>
            /// Данные
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public byte[] data;

            /// <summary>
            /// Контрольная сумма пакета
            /// </summary>
            uint crc;
            #endregion
            #region Свойства

            /// <summary>
            /// Идентификатор продукта
            /// </summary>
            public byte ProductId
            {
                get
                {
                    // Joins the low nibbles of two bytes, data[0] high and data[1] low; for
                    // example 0x01 and 0x02 give 0x12. The upper nibbles of both bytes are
                    // ignored.
                    return (byte)((data[1] & 0xF) | ((data[0] & 0xF) << 4));
                }
            }

            /// <summary>
            /// Версия продукта
            /// </summary>
            public byte ProductVersion
            {
                get
                {
                    // Same nibble packing as ProductId, using data[2] and data[3].
                    return (byte)((data[3] & 0xF) | ((data[2] & 0xF) << 4));
                }
            }

            /// <summary>
            /// Вариант продукта
            /// </summary>
            public byte ProductVariant
            {
                get
                {
                    // Same nibble packing as ProductId, using data[4] and data[5].
                    return (byte)((data[5] & 0xF) | ((data[4] & 0xF) << 4));
                }
            }

            /// <summary>
            /// Ревизия аппаратуры
            /// </summary>
            public byte ProductHard
            {
                get
                {
                    // Same nibble packing as ProductId, using data[6] and data[7].
                    return (byte)((data[7] & 0xF) | ((data[6] & 0xF) << 4));
                }
            }

            /// <summary>
            /// Версия бутлоадера
            /// </summary>
            public byte BootloaderVersion
            {
                get
                {
                    return data[8];
                }
            }

            /// <summary>
            /// Версия обработчика бутлоадера
            /// </summary>
            public byte BootloaderHandlerVersion
            {
                get
                {
                    return data[9];
                }
            }

            /// <summary>
            /// Тип чипа
            /// </summary>
            public DeviceIdEnum DeviceId
            {
                get
                {
                    // The chip id is split across two bytes: the top 3 bits of data[10] are the
                    // low bits, and data[11] supplies the rest shifted left by 3. For example,
                    // data[11] = 12 and data[10] = 0x80 give 96 + 4 = 100, which is P18F2620. Any
                    // value outside the enum still casts without error.
                    return (DeviceIdEnum)(((data[10] & 0xE0) >> 5) | (data[11] << 3));
                }
            }

            /// <summary>
            /// Ревизия чипа
            /// </summary>
            public byte DeviceRevision
            {
                get
                {
                    // The low 5 bits of data[10] hold the revision, and the upper 3 bits belong to
                    // DeviceId.
                    return (byte)(data[10] & 0x1F);
                }
            }

            /// <summary>
            /// Результат последней операции
            /// </summary>
            public LastResultEnum LastResult
            {
                get
                {
                    return (LastResultEnum)data[12];
                }
            }

            #endregion
            #region Преобразования

            /// <summary>
            /// Преобразует последовательность байт в структуру пакета
            /// </summary>
            /// <param name="packet">Последовательность байт</param>
            public void SetPacket(byte[] packet)
            {
                // The marshalled size is 1 sync byte, 1 command byte, 80 data bytes and a 4-byte
                // checksum, which is 86 in all. The packet must hold at least that many bytes, or
                // the copy below throws.
                int size = Marshal.SizeOf(this);

                // The checksum covers only the command and data bytes, so the sync byte and the
                // checksum itself are left out: 86 - 4 - 1 = 81 bytes.
                byte[] data_packet = new byte[size - Marshal.SizeOf(this.crc) - Marshal.SizeOf(this.sync)];

                // перевод последовательности байт в структуру
                IntPtr p = Marshal.AllocHGlobal(size);
                try
                {
                    Marshal.Copy(packet, 0, p, size);
                    this = (BtlPacket)Marshal.PtrToStructure(p, typeof(BtlPacket));
                }
                finally
                {
                    Marshal.FreeHGlobal(p);
                }

                // контроль контрольной суммы
                System.Buffer.BlockCopy(packet, Marshal.SizeOf(this.sync), data_packet, 0, data_packet.Length);
                // On a checksum mismatch the command is replaced with ErrCrc. Callers that only
                // test for Ok then treat the packet as a failed reply.
                if (GetCrc32(data_packet) != crc)
                    cmd = CmdEnum.ErrCrc;
            }

            /// <summary>
            /// Формистует последовательность байт из заданных параметров
            /// </summary>
            /// <param name="cmd">Команда</param>
            /// <param name="data">Данные</param>
            /// <returns>Сформированная последовательность</returns>
            public byte[] GetPacket(CmdEnum cmd, byte[] data)
            {
                int size = Marshal.SizeOf(this);

                byte[] packet = new byte[size];
                // This is the 81-byte checksum region, the same span SetPacket checks.
                byte[] data_packet = new byte[size - Marshal.SizeOf(this.crc) - Marshal.SizeOf(this.sync)];

                // инициализация структуры
                this.sync = 0x55;
                this.cmd = cmd;
                // With null data, 80 zero bytes are sent. Any array passed in takes the place of
                // this one and has to fit the 80-byte data field.
                this.data = new byte[80];
                if (data != null)
                    this.data = data;

                // перевод структуры в последовательность байт
                IntPtr p = Marshal.AllocHGlobal(size);
                // The first marshal produces the bytes the checksum is computed over. The checksum
                // is the last field and lies outside that span, so its current value does not
                // matter here.
                Marshal.StructureToPtr(this, p, true);
                Marshal.Copy(p, packet, 0, size);

                System.Buffer.BlockCopy(packet, Marshal.SizeOf(this.sync), data_packet, 0, data_packet.Length);
                // The structure is marshalled a second time below so that the computed checksum
                // lands in the final 4 bytes.
                this.crc = GetCrc32(data_packet);

                // запись контрольной суммы и получение итогового пакета
                Marshal.StructureToPtr(this, p, true);
                Marshal.Copy(p, packet, 0, size);

                Marshal.FreeHGlobal(p);
                return packet;
            }
            #endregion

            #region Внутренние методы

            /// <summary>
            /// Рассчёт контрольной суммы
            /// </summary>
            /// <param name="b">Последовательность байт</param>
            /// <returns>Контрольная сумма</returns>
            private uint GetCrc32(byte[] b)
            {
                uint crc = 0;
                uint byte0, byte1;

                // The bit loop shifts each byte down to zero, so it works on a copy to leave the
                // caller's array intact.
                byte[] dataBytes = (byte[])b.Clone();

                for (int j = 0; j < dataBytes.Length; j++)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Bits are fed least significant first into a 32-bit shift register with
                        // polynomial 0x04C11DB7. The register starts at 0 and the result is
                        // inverted at the end. Both sides of the link have to match this exact
                        // variant.
                        byte0 = (uint)(dataBytes[j] & 0x01);
                        dataBytes[j] = (byte)(dataBytes[j] >> 1);
                        byte1 = crc >> 31;
                        crc = (crc << 1) | byte0;
                        if (byte1 == 1)
                            crc = crc ^ 0x04c11db7;
                    }
                }

                return crc ^ 0xFFFFFFFF;
            }
            #endregion
        }

        #endregion

        #region Методы

        /// <summary>
        /// Войти в режим бутлоадера
        /// </summary>
        /// <param name="port">Порт для подключения</param>
        public void Enter(ConnectionProcessor port)
        {
            AT_commands ATcommands = new AT_commands(port);

            ATcommands.btl_enter();
        }

        /// <summary>
        /// Запрос о завершении записи памяти
        /// </summary>
        /// <param name="port">Порт устройства</param>
        public void Done(ConnectionProcessor port)
        {
            // The reply overwrites the shared btlPacket, so after this call it holds the device's
            // answer rather than the request.
            byte[] answer = SendBtlCmd(btlPacket.GetPacket(BtlPacket.CmdEnum.DeviceDone, null), port);
            btlPacket.SetPacket(answer);

            if (btlPacket.cmd != BtlPacket.CmdEnum.Ok)
                throw new BtlErrorException();
        }

        /// <summary>
        /// Запрос рестарта устройства
        /// </summary>
        /// <param name="port">Порт устройства</param>
        public void Restart(ConnectionProcessor port)
        {
            // Same request and reply pattern as Done. The reply replaces btlPacket.
            byte[] answer = SendBtlCmd(btlPacket.GetPacket(BtlPacket.CmdEnum.DeviceRestart, null), port);
            btlPacket.SetPacket(answer);

            if (btlPacket.cmd != BtlPacket.CmdEnum.Ok)
                throw new BtlErrorException();
        }

        /// <summary>
        /// Записать данные в устройство
        /// </summary>
        /// <param name="port">Порт устройства</param>
        /// <param name="data">Массив данных</param>
        public void Write(ConnectionProcessor port, byte[] data)
        {
            // One call carries one 80-byte data block. Any reply other than Ok, a checksum
            // mismatch included, ends in BtlErrorException.
            byte[] answer = SendBtlCmd(btlPacket.GetPacket(BtlPacket.CmdEnum.DeviceWrite, data), port);
            btlPacket.SetPacket(answer);

            if (btlPacket.cmd != BtlPacket.CmdEnum.Ok)
                throw new BtlErrorException();
        }
        #endregion

        #region Внутренние методы

        /// <summary>
        /// Отправить команду в устройство в режиме бутлоадера
        /// </summary>
        /// <param name="packet">Пакет данных</param>
        /// <param name="port">Порт устройства</param>
        /// <returns>Последовательность байт ответа</returns>
        private byte[] SendBtlCmd(byte[] packet, ConnectionProcessor port)
        {
            // Opens the link on demand, so callers may pass a port that is not yet connected.
            if (!port.ConnectionSet)
                port.Connect();

            if (port.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET)
                port.ActivePort.Write(packet, 0, packet.Length);
            else
                port.NetStream.Write(packet, 0, packet.Length);

            ArrayList answer = new ArrayList();
            byte[] b = new byte[1];

            // The reply has no length prefix, and its end is detected by the read timing out. That
            // wait is 500 ms plus the configured extra delay.
            if (port.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET)
                port.ActivePort.ReadTimeout = 500 + port.CurrentConnParams.ExtraTO;
            else
                port.NetStream.ReadTimeout = 500 + port.CurrentConnParams.ExtraTO;

            if (port.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET)
            {
                try
                {
                    // Bytes are collected one at a time up to the 86-byte packet size.
                    while ((port.ActivePort.Read(b, 0, 1) == 1) && (answer.Count < 86))
                    {
                        answer.Add(b[0]);
                    }
                }
                catch (TimeoutException)
                {
                    // если в принятом буфере есть хотя бы один символ, то конец приёма не является ошибкой. такое может быть,
                    // например, если оперируемое число больше, нежели осталось до конца файла, и модем (хост) возовращает те данные,
                    // сколько есть. конец ответа определяем по таймауту.
                    if (answer.Count == 0)
                    {
                        // A timeout with no bytes at all means the device did not answer. A
                        // timeout after some bytes ends the reply normally.
                        throw new NOANSWERException();
                    }
                }
            }
            else
            {
                try
                {
                    // On a network stream a read timeout shows up as IOException rather than
                    // TimeoutException.
                    while ((port.NetStream.Read(b, 0, 1) == 1) && (answer.Count < 86))
                    {
                        answer.Add(b[0]);
                    }
                }
                catch (IOException)
                {
                    if (answer.Count == 0)
                    {
                        throw new NOANSWERException();
                    }
                }
            }

            // The answer may be shorter than 86 bytes when the reply ends early.
            return (byte[])answer.ToArray(typeof(byte));
        }
        #endregion

        /// <summary>
        /// Пакет данных бутлоадера
        /// </summary>
        public BtlPacket btlPacket = new BtlPacket();
    }

    /// <summary>
    /// Класс для сохранения информации об устройстве
    /// </summary>
    [Serializable()]
    public class BootloaderData
    {
        /// <summary>
        /// Имя устройства
        /// </summary>
        public string productName;
        /// <summary>
        /// Информация об идентификаторе устройства
        /// </summary>
        public string productIdInfo;
        /// <summary>
        /// Информация о версии устройства
        /// </summary>
        public string productVersionInfo;

        /// <summary>
        /// Идентификатор продукта
        /// </summary>
        public byte productId;
        /// <summary>
        /// Версия продукта
        /// </summary>
        public byte productVersion;
        /// <summary>
        /// Вариант продукта
        /// </summary>
        public byte productVariant;
        /// <summary>
        /// Ревизия аппаратуры
        /// </summary>
        public byte productHard;

        /// <summary>
        /// Версия бутлоадера
        /// </summary>
        public byte bootloaderVersion;
        /// <summary>
        /// Версия обработчика бутлоадера
        /// </summary>
        public byte bootloaderHandlerVersion;
        /// <summary>
        /// Скорость связи ПК-бутлодер
        /// </summary>
        public int bootloaderSpeed;

        /// <summary>
        /// Идентификатор устройства
        /// </summary>
        public string deviceId;
        /// <summary>
        /// Ревизия устройства
        /// </summary>
        public byte deviceRevision;

        /// <summary>
        /// Дамп памяти устройства
        /// </summary>
        public byte[] bootloaderDump;

        /// <summary>
        /// Данные (после десериализации)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte[][] bootloaderData;

        /// <summary>
        /// Пребразование дампа памяти в данные
        /// </summary>
        public void DumpToData()
        {
            // The dump is cut into 80-byte blocks, one per Write packet. A trailing partial block
            // is dropped; for example, 200 bytes give 2 blocks and the last 40 bytes are lost. A
            // null dump throws.
            bootloaderData = new byte[bootloaderDump.Length / 80][];

            for (int i = 0; i < bootloaderData.Length; i++)
            {
                bootloaderData[i] = new byte[80];
                System.Buffer.BlockCopy(bootloaderDump, i * 80, bootloaderData[i], 0, 80);
            }
        }
        /// <summary>
        /// Формирует стpоку версии аппаратуры по полям структуры данных устройства
        /// </summary>
        public string GetFullVersion()
        {
            return productId.ToString("D3") + "."+productVersion.ToString("D3") + "."+productVariant.ToString("D3") + "."+productHard.ToString("D3");
        }
    }
}
