/*
 * Names six banner positions clockwise from top-left, with implicit values 0 to 5.
 */
using UnityEngine;

namespace Ralvoro.Admob.Banner
{
    public class BannerPosition
    {
        public enum PositionType
        {
            LeftTop,
            TopCenter,
            RightTop,
            RightDown,
            DownCenter,
            LeftDown,
        }
    }
}
