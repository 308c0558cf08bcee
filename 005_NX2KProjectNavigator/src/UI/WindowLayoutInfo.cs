/*
 * Plain holder for a window's position and size, plus an address range given as a start and a
 * length that default to 0 and 100. SetLayout stores position and size in one call, and its Size
 * overload unpacks width and height into the other overload. None of the setters validate, so
 * negative or zero values are stored as given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public class WindowLayoutInfo
    {
        #region フィールド
        /// <remarks>ウィンドウの高さ</remarks>
        private Int32 height;
        /// <remarks>ウィンドウの幅</remarks>
        private Int32 width;
        /// <remarks>ウィンドウ位置</remarks>
        private Point location;
        /// <remarks>開始アドレス</remarks>
        private Int32 startAddress;
        /// <remarks>アドレス長</remarks>
        private Int32 endAddress;
        #endregion

        #region プロパティ
        /// <value>ウィンドウの高さ</value>
        public Int32 Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        /// <value>ウィンドウの幅</value>
        public Int32 Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        /// <value>ウィンドウ位置</value>
        public Point Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        /// <value>開始アドレス</value>
        public Int32 StartAddress
        {
            get
            {
                return this.startAddress;
            }
            set
            {
                this.startAddress = value;
            }
        }

        /// <value>アドレス長</value>
        public Int32 AddressLength
        {
            // Returns the endAddress field, which holds the length assigned through this property,
            // not an end address.
            get
            {
                return this.endAddress;
            }
            set
            {
                this.endAddress = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// ウィンドウレイアウト情報設定
        /// </summary>
        public WindowLayoutInfo()
        {
            // Starts with a range of 100 beginning at 0. The start is set through its field and
            // the length through its property, which have the same effect.
            startAddress = 0;
            this.AddressLength = 100;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ウィンドウレイアウト設定
        /// </summary>
        /// <param name="_location"></param>
        /// <param name="_width"></param>
        /// <param name="_height"></param>
        public void SetLayout(Point _location, Int32 _width, Int32 _height)
        {
            // Values are stored without checks, so a zero or negative width or height is kept as
            // given.
            Location = _location;
            Height = _height;
            Width = _width;
        }

        /// <summary>
        /// ウィンドウレイアウト設定
        /// </summary>
        /// <param name="_location"></param>
        /// <param name="_size"></param>
        public void SetLayout(Point _location, Size _size)
        {
            // Delegates so that both overloads store the values the same way.
            this.SetLayout(_location, _size.Width, _size.Height);
        }
        #endregion
    }
}
