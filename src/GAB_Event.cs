using UnityEngine;

/// <summary>
/// Event data for analytics. Each constructor turns the time into the seconds elapsed since the
/// previous event.
/// </summary>
public class GAB_Event
{
    public enum Category
    {
        Buy,                          // Мужик что-то хочет купить
        GoTo,                         // Пользователь решил куда то пойти
        GameScena                     // Перемещение по сцене в игре
    }

    public enum ActionGoTo
    {
        AssessGoogle,                 // Оценить игру на гугл
        AssessGame,                   // Оценить игру (своя)
        AssessSite,                   // Сайт разработчика
        CrossProm                    // Реклама компании в игре

    }

    public enum ActionGS
    {
        Default,                      // Пользователь зашел в приложение
        Fruits,                       // На какой сцене какую кнопку нажал пользователь 

    }

    public string m_category;            // Категория: "категория"
    public string m_action;              // Действие: "название действия"
    public string m_label;               // Метка: "метка действия" Допускается ссылка на View, которое срабатывает (имя кнопки нажатия)
    public int    m_value;               // Значение  в Int

    /// <summary>
    /// Shared by all three constructors, so events of any category measure from the last event of
    /// any kind.
    /// </summary>
    public static float m_timeInput = 0;

    /// <summary>
    /// Хотим куда-то перейти (оценка)
    /// </summary>
    /// <param name="_category">Категория</param>
    /// <param name="_action">Действие</param>
    /// <param name="_label">Метка</param>
    /// <param name="_valueTime">Значение</param>
    public GAB_Event( Category _category, ActionGoTo _action, string _label, float _valueTime )
    {
        m_category = _category.ToString();
        m_action = _action.ToString();
        m_label = _label;
        // Example: a previous time of 10.0 and a new _valueTime of 13.7 give 3, because the cast
        // truncates.
        m_value = (int)( _valueTime - m_timeInput );

        // A zero or negative gap, such as when the clock goes back or two events fall within the
        // same second, is reported as 1.
        if( m_value <= 0 )
        {
            m_value = 1;
        }


        // Updated only after m_value is computed, so the next event measures from this one.
        m_timeInput = _valueTime;
    }

    /// <summary>
    /// Событие куда-то переходим, - меняем сцену
    /// </summary>
    /// <param name="_category"></param>
    /// <param name="_action"></param>
    /// <param name="_label"></param>
    /// <param name="_valueTime"></param>
    public GAB_Event( Category _category, ActionGS _action, string _label, float _valueTime )
    {
        m_category = _category.ToString();
        m_action = _action.ToString();
        m_label = _label;
        m_value = (int)( _valueTime - m_timeInput );

        if( m_value <= 0 )
        {
            m_value = 1;
        }


        m_timeInput = _valueTime;
    }

    /// <summary>
    /// Событие куда-то переходим, - меняем сцену
    /// </summary>
    /// <param name="_category"></param>
    /// <param name="_action"></param>
    /// <param name="_label"></param>
    /// <param name="_valueTime"></param>
    public GAB_Event( Category _category, string _action, string _label, float _valueTime )
    {
        // Unlike the enum overloads, the action is a free string used as given.
        m_category = _category.ToString();
        m_action = _action;
        m_label = _label;
        m_value = (int)( _valueTime - m_timeInput );

        if( m_value <= 0 )
        {
            m_value = 1;
        }


        m_timeInput = _valueTime;
    }
}
