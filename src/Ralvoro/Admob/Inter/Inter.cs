using UnityEngine;

namespace Ralvoro.Admob.Inter
{
    /// <summary>
    /// Interstitial facade. The static flags are driven by plugin callbacks sent to an instance of
    /// this component.
    /// </summary>
    public class Inter : InterSend
    {
        /// <summary>
        /// Флаг закрытия рекламы по кнопке Выхода из приложения
        /// </summary>
        static bool m_interFinish = false;
        /// <summary>
        /// Флаг загрузки рекламы
        /// </summary>
        static bool m_isLoading = false;
        /// <summary>
        /// Set only by OnInterInited. Until then load and show calls are ignored.
        /// </summary>
        static bool m_init = false;

        /// <summary>
        /// Инициализация ID Интер рекламы
        /// </summary>
        /// <param name="_idInter">ID рекламы</param>
        public static void f_Init( string _idInter )
        {
            f_SentInit( _idInter );
        }

        /// <summary>
        /// Загрузи и покажи рекламу
        /// </summary>
        public static void f_LoadAndShow()
        {
            if( m_init )
            {
                f_SentOther( "loadAndShow" );
            }
        }

        /// <summary>
        /// Загрузить рекламу
        /// </summary>
        public static void f_Load()
        {
            if( m_init )
            {
                f_SentOther( "load" );
            }
        }

        /// <summary>
        /// Показать рекламу
        /// </summary>
        public static void f_Show()
        {
            if( m_init )
            {
                // m_isLoading is true only after a load has finished and is cleared on close or on
                // failure.
                if( m_isLoading )
                {
                    f_SentOther( "show" );
                } else
                {
                    // If no ad is ready, this only starts a load; nothing is shown now unless
                    // m_interFinish later causes OnInterLoaded to show it.
                    f_Load();
                }
            }
        }

        /// <summary>
        /// Покажем рекламу при выходе из приложения.
        /// </summary>
        public static void f_InterQuit()
        {
            if( m_init )
            {
                // Must be set before f_Show so that OnInterLoaded and OnInterClosed take the quit
                // path.
                m_interFinish = true;
                f_Show();
            } else
            {
                // Without init the app quits at once with no ad.
                Application.Quit();
            }
        }
        /// <summary>
        /// Инициализация рекламы успешно завершена
        /// </summary>
        /// <param name="_response"></param>
        public void OnInterInited( string _response )
        {
            print( "Inited Inter" + _response );
            // Guards against a repeated init callback starting a second load.
            if( !m_init )
            {
                m_init = true;
                f_Load();
            }
        }

        /// <summary>
        /// Реклама загружена
        /// </summary>
        /// <param name="_response"></param>
        public void OnInterLoaded( string _response )
        {
            print( ">>_Inter_Loaded - " + _response );
            m_isLoading = true;
            // When quitting, the ad is shown as soon as it has loaded.
            if( m_interFinish )
            {
                f_Show();
            }
        }

        /// <summary>
        /// Реклама не загружена
        /// </summary>
        /// <param name="_response"></param>
        public void OnInterFailedToLoad( string _response )
        {
            print( ">>_Inter_FailedToLoad - " + _response );
            m_isLoading = false;
            // With no exit ad to show, the app quits as it does without init.
            if( m_interFinish )
            {
                Application.Quit();
            }
        }

        /// <summary>
        /// Реклама включена
        /// </summary>
        /// <param name="_response"></param>
        public void OnInterOpened( string _response )
        {
            print( ">>_Inter_Opened - " + _response );
        }

        /// <summary>
        ///  Реклама закрылась
        /// </summary>
        /// <param name="_response"></param>
        public void OnInterClosed( string _response )
        {
            print( ">>_Inter_Closed - " + _response );
            m_isLoading = false;
            // After the exit ad, the app quits instead of preloading the next ad.
            if( m_interFinish )
            {
                ManagerGoogle.f_ToastShow( "Please wait, the application is closed !!!", Ralvoro.Notification.Toast.Toast.DurationShow.LENGTH_LONG );
                // The delay leaves time for the toast to appear. The method name string must match
                // AppQuit.
                Invoke( "AppQuit", 1.34f );
            } else
            {
                // Preloads the next ad so a later f_Show can display it straight away.
                f_Load();
            }
        }

        /// <summary>
        /// Выход из приложения
        /// </summary>
        void AppQuit()
        {
            Application.Quit();
        }

        /// <summary>
        /// Если игрок покинул приложение по ссылке, которая в рекламе
        /// </summary>
        /// <param name="_response"></param>
        public void OnInterLeftApplication( string _response )
        {
            print( ">>_Inter_LeftApplication - " + _response );
        }

    }
}
