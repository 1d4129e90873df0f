/*
 * Supplies plot colors from a fixed palette of thirty named colors, handed out in order and
 * repeated when more are needed. An option replaces every handed-out color with one given gray
 * color. A separate method converts any color to a gray level by one of three formulas, chosen by
 * number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QTLPlot
{
    public class ColorQTL
    {
        /// <summary>
        /// 0均值灰度
        /// 1最大值灰度
        /// 2权重值灰度
        /// </summary>
        public int iType = 2;
        /// <summary>
        /// Entry order matters: the i-th color GetColorS returns is entry i modulo thirty.
        /// </summary>
        private List<Color> colorData = new List<Color>();
        public ColorQTL()
        {
            colorData.Add(Color.Red);
            colorData.Add(Color.Green);
            colorData.Add(Color.Cyan);
            colorData.Add(Color.Blue);
            colorData.Add(Color.Purple);
            colorData.Add(Color.Orange);
            colorData.Add(Color.Yellow);
            colorData.Add(Color.Pink);

            colorData.Add(Color.SkyBlue);
            colorData.Add(Color.Olive);
            colorData.Add(Color.MediumVioletRed);
            colorData.Add(Color.PaleVioletRed);
            colorData.Add(Color.Orchid);
            colorData.Add(Color.Fuchsia);
            colorData.Add(Color.BlueViolet);
            colorData.Add(Color.DarkSlateBlue);

            colorData.Add(Color.MidnightBlue);
            colorData.Add(Color.LightSteelBlue);
            colorData.Add(Color.CadetBlue);
            colorData.Add(Color.Teal);
            colorData.Add(Color.SpringGreen);
            colorData.Add(Color.Lime);
            colorData.Add(Color.GreenYellow);
            colorData.Add(Color.Beige);

            colorData.Add(Color.DarkKhaki);
            colorData.Add(Color.Moccasin);
            colorData.Add(Color.Tan);
            colorData.Add(Color.Peru);
            colorData.Add(Color.LightSalmon);
            colorData.Add(Color.MistyRose);
        }
        /// <summary>
        /// 获取框内线条颜色组
        /// </summary>
        /// <param name="num">颜色数</param>
        /// <param name="isGray">是否灰度</param>
        /// <param name="color1">灰度颜色</param>
        /// <returns></returns>
        public List<Color> GetColorS(int num, bool isGray, Color color1)
        {
            List<Color> lst = new List<Color>();
            for (int i = 0; i < num; i++)
            {
                int index = i;
                // Wraps around the palette: with thirty colors, i = 33 gives index 3, which is
                // Blue. A num of zero or less gives an empty list.
                if (i >= colorData.Count)
                {
                    index = i % colorData.Count;
                }
                Color c = colorData[index];
                if (isGray)
                {
                    c = color1;
                }
                lst.Add(c);
            }
            return lst;
        }
        /// <summary>
        /// 获取灰度颜色
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public Color GetGray(Color color, int iType)
        {
            // The iType parameter hides the field of the same name, so the field's setting is not
            // used here. The returned gray is opaque.
            int r, g, b;
            int iGle = 0;
            r = color.R;
            g = color.G;
            b = color.B;
            switch (iType)
            {
                case 0:
                    iGle = (r + g + b) / 3;
                    break;
                case 1:
                    iGle = r > g ? r : g;
                    iGle = iGle > b ? iGle : b;
                    break;
                // The weights sum to 1 and each term is truncated, so white gives 178 + 51 + 25 =
                // 254. For (255, 128, 0), type 0 gives 383 / 3 = 127, type 1 gives 255 and type 2
                // gives 178 + 25 + 0 = 203. Any other type leaves iGle at 0, which gives black.
                case 2:
                    iGle = (int)(0.7 * r) + (int)(0.2 * g) + (int)(0.1 * b);
                    break;
            }
            return Color.FromArgb(iGle, iGle, iGle);
        }
    }
}
