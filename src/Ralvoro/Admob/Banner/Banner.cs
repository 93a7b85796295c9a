using UnityEngine;

namespace Ralvoro.Admob.Banner
{
    /// <summary>
    /// Static facade over the native banner plugin. Every call except f_Init is dropped until the
    /// plugin reports back through OnBannerInited.
    /// </summary>
    public class Banner : BannerSend
    {

        /// <summary>
        /// Shared by all instances and set only by the plugin callback, so calls made right after
        /// f_Init, before that callback, are silently ignored.
        /// </summary>
        static bool m_init = false;
        /// <summary>
        /// Инициализация баннера и его позиции
        /// </summary>
        /// <param name="_idBanner">ID Баннера</param>
        /// <param name="_bPos">Позиция</param>
        /// <param name="_offsetX">Отступ по X</param>
        /// <param name="_offsetY">Отступ по Y</param>
        public static void f_Init( string _idBanner, int _bPos, float _offsetX, float _offsetY )
        {
            // Not guarded by m_init, so calling it again re-sends init to the plugin.
            f_SentInit( _idBanner, _bPos, _offsetX, _offsetY );
        }

        /// <summary>
        /// Позиция баннера
        /// </summary>
        /// <param name="_bPos">Позиция</param>
        /// <param name="_offsetX">Отступ по X</param>
        /// <param name="offsetY">Отступ по Y</param>
        public static void f_Position( int _bPos, float _offsetX, float offsetY )
        {
            // _bPos is sent as a plain int and is meant to match the PositionType order.
            if( m_init )
            {
                // Before init this is a no-op, so a position set too early is lost and has to be
                // sent again.
                f_SentOther( "position", _bPos, _offsetX, offsetY );
            }
        }

        /// <summary>
        /// Показать банер
        /// </summary>
        public static void f_Show()
        {
            if( m_init )
            {
                f_SentOther( "show" );
            }
        }

        /// <summary>
        /// Обновить баннер
        /// </summary>
        public static void f_Refresh()
        {
            if( m_init )
            {
                f_SentOther( "refresh" );
            }
        }

        /// <summary>
        /// Скрыть баннер
        /// </summary>
        public static void f_Hide()
        {
            if( m_init )
            {
                f_SentOther( "hide" );
            }
        }

        /// <summary>
        /// Баннер инициализирован
        /// </summary>
        /// <param name="_response"></param>
        public void OnBannerInited( string _response )
        {
            print( "_Banner_Inited-" + _response );
            // Only set to true here and never reset, so after the first callback the banner calls
            // stay enabled for the rest of the process.
            m_init = true;
        }

        /// <summary>
        /// Баннер загружен
        /// </summary>
        /// <param name="_response"></param>
        public void OnBannerLoaded( string _response )
        {
            print( ">>_Banner_OnBannerLoaded - " + _response );
        }

        /// <summary>
        /// Баннер не загружен
        /// </summary>
        /// <param name="_response"></param>
        public void OnBannerFailedToLoad( string _response )
        {
            print( ">>_Banner_FailedToLoad - " + _response );
        }


        /// <summary>
        /// Баннер включен
        /// </summary>
        /// <param name="_response"></param>
        public void OnBannerOpened( string _response )
        {
            print( ">>_Banner_Opened - " + _response );
        }

        /// <summary>
        /// Если игрок покинул приложение по ссылке, которая в баннере
        /// </summary>
        /// <param name="_response"></param>
        public void OnBannerLeftApplication( string _response )
        {
            print( ">>_Banner_LeftApplication - " + _response );
        }

        /// <summary>
        /// Баннер отключен
        /// </summary>
        /// <param name="_response"></param>
        public void OnBannerClosed( string _response )
        {
            print( ">>_Banner_Closed - " + _response );
        }
    }

}
