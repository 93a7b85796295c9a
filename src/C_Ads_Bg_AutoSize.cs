/*
 * Sets the object's vertical scale from a banner height in pixels, leaving x and z scale as they
 * are.
 */
using UnityEngine;


public class C_Ads_Bg_AutoSize : MonoBehaviour
{
    public void f_SetHeight_bg_for_ads( int _height )
    {
         if( _height > 0 )
        {
            transform.localScale = new Vector3( transform.localScale.x ,1.08f * ( _height / (float)Screen.height / 0.104166664f ), transform.localScale.z );
        } else
        {
            // A zero or negative height falls back to scaling by screen dpi over 160.
            transform.localScale = new Vector3( transform.localScale.x , Screen.dpi / 160, transform.localScale.z );
        }
    }
}
