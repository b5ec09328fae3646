namespace RouterTool {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LiteralsResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LiteralsResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RouterTool.LiteralsResource", typeof(LiteralsResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Будет предпринята попытка добавить устройства, для которых не был получен список .
        /// </summary>
        internal static string applyNewlistStr {
            get {
                return ResourceManager.GetString("applyNewlistStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ответе обнаружен некорректный MAC адрес .
        /// </summary>
        internal static string badMACStr {
            get {
                return ResourceManager.GetString("badMACStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновления аппаратного обеспечения могут привести к выходу из строя устройства. Продолжить? .
        /// </summary>
        internal static string bootloaderQuestStr {
            get {
                return ResourceManager.GetString("bootloaderQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление адаптера.
        /// </summary>
        internal static string bootloaderStr {
            get {
                return ResourceManager.GetString("bootloaderStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключиться к устройству?.
        /// </summary>
        internal static string connectStr {
            get {
                return ResourceManager.GetString("connectStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение.
        /// </summary>
        internal static string connectStr1 {
            get {
                return ResourceManager.GetString("connectStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение.
        /// </summary>
        internal static string connectStr2 {
            get {
                return ResourceManager.GetString("connectStr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Попытка подключения.
        /// </summary>
        internal static string connectStr3 {
            get {
                return ResourceManager.GetString("connectStr3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на *** Подключение успешно ***.
        /// </summary>
        internal static string connErrStr {
            get {
                return ResourceManager.GetString("connErrStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Постоянное время .
        /// </summary>
        internal static string consttimeStr {
            get {
                return ResourceManager.GetString("consttimeStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы хотите закрыть порт?.
        /// </summary>
        internal static string disconnectStr {
            get {
                return ResourceManager.GetString("disconnectStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрыв соединения.
        /// </summary>
        internal static string disconnectStr1 {
            get {
                return ResourceManager.GetString("disconnectStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порт закрыт.
        /// </summary>
        internal static string disconnectStr2 {
            get {
                return ResourceManager.GetString("disconnectStr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порт не был закрыт.
        /// </summary>
        internal static string disconnectStr3 {
            get {
                return ResourceManager.GetString("disconnectStr3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на *** Соединение разорвано ***.
        /// </summary>
        internal static string disconnErrStr {
            get {
                return ResourceManager.GetString("disconnErrStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ответе обнаружено устройство с дубликатом MAC адреса .
        /// </summary>
        internal static string duplicateMACStr {
            get {
                return ResourceManager.GetString("duplicateMACStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполняется попытка записи внутренней страницы памяти устройства. Устройство может выйти из строя! Продолжить? .
        /// </summary>
        internal static string eraseQuestStr {
            get {
                return ResourceManager.GetString("eraseQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись EEPROM устройства.
        /// </summary>
        internal static string eraseStr {
            get {
                return ResourceManager.GetString("eraseStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string errStr {
            get {
                return ResourceManager.GetString("errStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить бутлоадер!.
        /// </summary>
        internal static string failBootloaderStr {
            get {
                return ResourceManager.GetString("failBootloaderStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить бутлоадер..
        /// </summary>
        internal static string failBootloaderStr2 {
            get {
                return ResourceManager.GetString("failBootloaderStr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не подключено!  Переход в режим бутлоадера невозможен!.
        /// </summary>
        internal static string failConnectStr {
            get {
                return ResourceManager.GetString("failConnectStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте, что адаптер Ethernet модема находится в рабочем режиме, а IP адрес задан корректно..
        /// </summary>
        internal static string failConnEthStr {
            get {
                return ResourceManager.GetString("failConnEthStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте, что Последовательный порт модема находится в рабочем режиме, а скорость соединения с ПК соответствует заданной в окне соединения. Если светодиод &quot;К модему &quot; горит не мигая, возможно, модем заблокирован в режиме удалённой отладки. Заблокируйте модем перемычкой &quot;Блокировка бутлоадера&quot; появившейся на плате модема, после чего повторите попытку..
        /// </summary>
        internal static string failConnGSMStr {
            get {
                return ResourceManager.GetString("failConnGSMStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте, что выбранный порт COM соответствует настоящему (устройство зарегистрировано в системе и подключено), и никто не пытается использовать этот порт..
        /// </summary>
        internal static string failConnRS232Str {
            get {
                return ResourceManager.GetString("failConnRS232Str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте, что адаптер Ethernet модема находится в рабочем режиме, а IP адрес задан корректно..
        /// </summary>
        internal static string failDisconnEthStr {
            get {
                return ResourceManager.GetString("failDisconnEthStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте, что Последовательный порт модема находится в рабочем режиме, а скорость соединения с ПК соответствует заданной в окне соединения. Если светодиод &quot;К модему&quot; горит не мигая, возможно, модем заблокирован в режиме удалённой отладки..
        /// </summary>
        internal static string failDisconnGSMStr {
            get {
                return ResourceManager.GetString("failDisconnGSMStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте, что выбранный порт COM соответствует настоящему (устройство зарегистрировано в системе и подключено), и никто не пытается использовать этот порт после разрыва..
        /// </summary>
        internal static string failDisconnRS232Str {
            get {
                return ResourceManager.GetString("failDisconnRS232Str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось произвести запись в EEPROM устройства!.
        /// </summary>
        internal static string failEraseStr {
            get {
                return ResourceManager.GetString("failEraseStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GSM-модем не инициализирован!\n Перезагрузите модем и повторите попытку..
        /// </summary>
        internal static string failInitGSM {
            get {
                return ResourceManager.GetString("failInitGSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось загрузить список устройств!.
        /// </summary>
        internal static string failLoadStr {
            get {
                return ResourceManager.GetString("failLoadStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось смонтировать новый список устройств!.
        /// </summary>
        internal static string failNewlistStr {
            get {
                return ResourceManager.GetString("failNewlistStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось прочитать EEPROM устройства!.
        /// </summary>
        internal static string failReadStr {
            get {
                return ResourceManager.GetString("failReadStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить список устройств!.
        /// </summary>
        internal static string failRefreshDevsStr {
            get {
                return ResourceManager.GetString("failRefreshDevsStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить таблицу маршрутизации!.
        /// </summary>
        internal static string failRefreshRoutesStr {
            get {
                return ResourceManager.GetString("failRefreshRoutesStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось сохранить список устройств!.
        /// </summary>
        internal static string failSaveStr {
            get {
                return ResourceManager.GetString("failSaveStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось произвести запись в EEPROM устройства!.
        /// </summary>
        internal static string failWriteStr {
            get {
                return ResourceManager.GetString("failWriteStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включая предыдущие.
        /// </summary>
        internal static string fromstartStr {
            get {
                return ResourceManager.GetString("fromstartStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порт открыт.
        /// </summary>
        internal static string goodConnectStr1 {
            get {
                return ResourceManager.GetString("goodConnectStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Соединение.
        /// </summary>
        internal static string goodConnectStr2 {
            get {
                return ResourceManager.GetString("goodConnectStr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Связь с устройством установлена успешно..
        /// </summary>
        internal static string goodConnectStr3 {
            get {
                return ResourceManager.GetString("goodConnectStr3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Подключение.
        /// </summary>
        internal static string menuConnectStr {
            get {
                return ResourceManager.GetString("menuConnectStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Решиться на попытку обновления бутлоадера BMBox?.
        /// </summary>
        internal static string menuConnectStr1 {
            get {
                return ResourceManager.GetString("menuConnectStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены, что хотите смонтировать новый список устройств? .
        /// </summary>
        internal static string newlistQuestStr {
            get {
                return ResourceManager.GetString("newlistQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обнаружен некорректный ответ, попробуйте еще раз.
        /// </summary>
        internal static string notcorrectStr {
            get {
                return ResourceManager.GetString("notcorrectStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Монтаж нового списка успешно завершён. .
        /// </summary>
        internal static string okNewlistStr {
            get {
                return ResourceManager.GetString("okNewlistStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действие успешно выполнено. .
        /// </summary>
        internal static string okOperStr {
            get {
                return ResourceManager.GetString("okOperStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обнаружено устройство, на которое не получен ответ от баз-устройства .
        /// </summary>
        internal static string questStr {
            get {
                return ResourceManager.GetString("questStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чтение EEROM завершено..
        /// </summary>
        internal static string readConfigStr {
            get {
                return ResourceManager.GetString("readConfigStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чтение списка устройств..
        /// </summary>
        internal static string readDevsStr {
            get {
                return ResourceManager.GetString("readDevsStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чтение таблицы маршрутизации..
        /// </summary>
        internal static string readRoutStr {
            get {
                return ResourceManager.GetString("readRoutStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чтение.
        /// </summary>
        internal static string readStr {
            get {
                return ResourceManager.GetString("readStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отображать не выбранные реле данных .
        /// </summary>
        internal static string showNonspecStr {
            get {
                return ResourceManager.GetString("showNonspecStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Начальное время .
        /// </summary>
        internal static string starttimeStr {
            get {
                return ResourceManager.GetString("starttimeStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия.
        /// </summary>
        internal static string versionStr {
            get {
                return ResourceManager.GetString("versionStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены, что хотите записать новую конфигурацию в устройство? .
        /// </summary>
        internal static string writeConfigQuestStr {
            get {
                return ResourceManager.GetString("writeConfigQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись конфигурации в устройство..
        /// </summary>
        internal static string writeConfigStr {
            get {
                return ResourceManager.GetString("writeConfigStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены, что хотите записать новый список устройств?.
        /// </summary>
        internal static string writeDevsQuestStr {
            get {
                return ResourceManager.GetString("writeDevsQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись списка устройств.
        /// </summary>
        internal static string writeDevsStr {
            get {
                return ResourceManager.GetString("writeDevsStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Будет предпринята попытка записи в память .
        /// </summary>
        internal static string writeQuestStr {
            get {
                return ResourceManager.GetString("writeQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены, что хотите записать новую таблицу маршрутизации?.
        /// </summary>
        internal static string writeRoutQuestStr {
            get {
                return ResourceManager.GetString("writeRoutQuestStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись таблицы маршрутизации..
        /// </summary>
        internal static string writeRoutStr {
            get {
                return ResourceManager.GetString("writeRoutStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись памяти.
        /// </summary>
        internal static string writeStr {
            get {
                return ResourceManager.GetString("writeStr", resourceCulture);
            }
        }
    }
}
