using UnityEngine;

/// <summary>
/// Timing data. The elapsed value is the time since the previous timing, in milliseconds.
/// </summary>
public class GAB_Timing
{

    public enum Category
    {
        BuyTest,                          // Сделка, которая прошла не до конца
        GoTo,                             // Пользователь решил куда то пойти
        GameScena                         // Перемещение по сцене в игре

    }

    public string m_category;                    // Категория: "категория"
    public string m_userTimingVarName;           // Value: "Название взаимодействия"
    public int    m_timeInMS;                    // Значение  в Int
    public string m_timingLabel;                 // Метка: "метка действия" Допускается ссылка на View, которое срабатывает (имя кнопки нажатия)


    /// <summary>
    /// Separate from GAB_Event.m_timeInput, so timings and events keep their own reference points.
    /// </summary>
    public static float m_timeInput = 0;

    /// <summary>
    /// Событие куда-то переходим
    /// </summary>
    /// <param name="_category"></param>
    /// <param name="_userTimingVarName"></param>
    /// <param name="_timeInSec"></param>
    /// <param name="_timingLabel"></param>
    public GAB_Timing( Category _category, string _userTimingVarName, float _timeInSec, string _timingLabel )
    {
        m_category = _category.ToString();
        m_userTimingVarName = _userTimingVarName;
        // The time is in seconds, the result in ms. Example: a previous 2.0 and a new 2.35 give
        // 350 ms, truncated. There is no floor, so this can be 0 or negative.
        m_timeInMS = (int)( ( _timeInSec - m_timeInput ) * 1000 );
        m_timingLabel = _timingLabel;

        // This becomes the start point of the next timing.
        m_timeInput = _timeInSec;
    }
}
