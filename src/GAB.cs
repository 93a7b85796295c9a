using UnityEngine;

/// <summary>
/// Параметры для общения с приложением
/// </summary>
public class GAB : MonoBehaviour
{
    public static string m_idAppAnalitics = "UA-00000000-1";       // Идентификатор отслеживания как в AnaliticsEnum
    public static string m_idAppAnalitics2 = "UA-00000000-2";       // Старый идент

    /// <summary>
    /// Инициализируем библиотеку 
    /// </summary>
    /// <param name="_idAppAnalitics">Идентификатор отслеживания</param>
    /// <param name="_fromInstall">Ссылка является источником данных для установок приложения</param>
    public void f_Init( string _idAppAnalitics, string _fromInstall )
    {
        // Only the first call has any effect. Later calls keep the first ID and MonoBehaviour.
        GoogleAnalyticsBase.f_GoogleAnalyticsBase( _idAppAnalitics , _fromInstall, this );
    }

    public enum AppScreens
    {
        Default,                          // Основное имя 
        Game                              // Игра
    }

    /// <summary>
    /// Подтвердим окончание сессии.
    /// </summary>
    public static void f_Track_SessionStop()
    {
        GoogleAnalyticsBase.f_Track_Session( false );
    }

    /// <summary>
    /// Отправка отчета когда открывается основной скрин приложения
    /// </summary>
    public static void f_Track_ScreenMain()
    {
        GoogleAnalyticsBase.f_Track_ScreenMain();
    }

    /// <summary>
    /// Событие: Отправить событие для отслеживания
    /// </summary>
    /// <param name="_gabEvent">Класс, описывающий событие + описание</param>
    public static void f_Track_Event( GAB_Event _gabEvent )
    {
        // m_value is the whole number of seconds since the previous GAB_Event, never less than 1.
        GoogleAnalyticsBase.f_Track_Event( _gabEvent.m_category, _gabEvent.m_action, _gabEvent.m_label, _gabEvent.m_value );
    }

    /// <summary>
    /// Автор может сообщить Google Analytics о течении времени, которое требуется пользователю для ожидании, например, загрузки ресурса или открытии экрана иле кнопки.
    /// </summary>
    /// <param name="_gabTiming">Класс, описывающий время ожидания</param>
    public static void f_Track_Timing(GAB_Timing _gabTiming)
    {
        GoogleAnalyticsBase.f_Track_Timing( _gabTiming.m_category, _gabTiming.m_userTimingVarName, _gabTiming.m_timeInMS, _gabTiming.m_timingLabel );
    }

    /// <summary>
    /// Отправить данные о транзакции и товаре
    /// </summary>
    /// <param name="_gabPurchase">Список данных о товаре и транзакции</param>
    public static void f_Track_Purchase( GAB_Purchase _gabPurchase )
    {
        // Transaction first, then the item linked to it by the same ID.
        f_Track_Transaction( _gabPurchase.m_transaction );
        f_Track_Item( _gabPurchase.m_item );
    }

    /// <summary>
    /// Данные о совершенной транзакции
    /// </summary>
    /// <param name="_gabTransaction">Данные об покупке</param>
    public static void f_Track_Transaction( GAB_Transaction _gabTransaction )
    {
        GoogleAnalyticsBase.f_Track_Transaction( _gabTransaction.m_transactionId, _gabTransaction.m_affiliation, _gabTransaction.m_revenue, _gabTransaction.m_tax, _gabTransaction.m_shipping, _gabTransaction.m_currencyCode );
    }

    /// <summary>
    /// Данные о купленом товаре
    /// </summary>
    /// <param name="_gabItem">Данные о товаре</param>
    public static void f_Track_Item( GAB_Item _gabItem )
    {
        GoogleAnalyticsBase.f_Track_Item( _gabItem.m_transactionId, _gabItem.m_name, _gabItem.m_sku, _gabItem.m_category, _gabItem.m_price, _gabItem.m_quantity, _gabItem.m_currencyCode );
    }
}
