namespace RouterTool
{
  /// <summary>
  /// Запись о неизвестном устройстве в таблице устройств
  /// </summary>
  class DEVICE_RECORD
  {
    public ushort mac;  // MAC-адрес устройства
    public ushort pointer;  // указатель на позицию устройства в таблице устройств предыдущего маршрута
    public byte searchAttempts;  // число попыток поиска устройства
    public bool isSpecified;  // признак, определенности устройства
    public bool isFound;  // признак, наличия устройства в сети
    public ushort index;  // индекс устройства при транслировании его маршрута для опознавания участников маршруте
    public byte routingAttempts;  // число оставшихся попыток дальнейшего построения маршрута от данного устройства
    public bool isLost;  // true, если после соответствующего числа попыток устройство так и не опознано
    public ROUTE_FIELD[] routes;  // маршруты к устройству

    public  DEVICE_RECORD()
    {
      // Room for three routes to each device.
      routes = new ROUTE_FIELD[3];
    }
  }

  /// <summary>
  /// Таблица неизвестных устройств
  /// </summary>
  class DevsTable
  {
    public DEVICE_RECORD[] table;  // таблица устройств
    public int tableLen;  // текущее число записей в таблице

    public  DevsTable()
    {
      // Fixed capacity of 1000, with every record created up front. tableLen, not table.Length, is
      // the count of records in use.
      table = new DEVICE_RECORD[1000];
      for (int i = 0; i < table.Length; i++) table[i] = new DEVICE_RECORD();
      tableLen = 0;
    }
  }
}
