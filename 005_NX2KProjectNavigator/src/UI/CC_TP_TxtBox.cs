namespace NX2K_Project_Navigator.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 操作画面で編集可能なデータを表示する１行のテキストボックス
    /// </summary>
    public class CC_TP_TxtBox : TextBox
	{
        #region Const

        private static class Msg
        {
            public const string 入力範囲外 = "入力範囲外";

            public const string 入力範囲 = "入力範囲";
        }

        #endregion

        #region -- Private Fild Definition --

        /// <summary>
        /// 入力できる最大値
        /// </summary>
        private decimal maxValue;

        /// <summary>
        /// 入力できる最小値
        /// </summary>
        private decimal minValue;

        /// <summary>
        /// 入力チェックを行うかどうか
        /// </summary>
        private bool usedLimit;

        #endregion
        
        #region -- Constructor --

        /// <summary>
        /// コンストラクタ（CC_TP_TxtBox）
        /// </summary>
        public CC_TP_TxtBox()
        {
            this.InitializeComponent();
            // Limits typed length to three characters; it does not restrict the value to 255 or to
            // digits.
            this.MaxLength = 3; //255まで
            this.TextAlign = HorizontalAlignment.Right;

            //テキストが未入力だと使用時にｴﾗｰが発生
            this.Text = string.Empty;

            // Turns off shortcut keys and the default context menu, so text cannot be pasted in
            // through them.
            this.ShortcutsEnabled = false;
        }

        #endregion

		#region -- Method --
        /// <summary>
        /// コントロールを再描画します
        /// </summary>
        /// <param name="pe">描画イベント引数</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

		/// <summary>
		/// キーが押されたときに発生する KeyPress イベントをオーバーライドします
		/// </summary>
		/// <param name="e">KeyPress イベントのイベント データを格納しているオブジェクト</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
		}

		/// <summary>
		/// 入力できる最大値を取得・設定する
		/// </summary>
		public decimal MaxValue
		{
			// Neither bound is checked against the other or against the text until InputCheck
			// runs.
			set { this.maxValue = value; }
			get { return this.maxValue; }
		}

		/// <summary>
		/// 入力できる最小値を取得・設定する
		/// </summary>
		public decimal MinValue
		{
			set { this.minValue = value; }
			get { return this.minValue; }
		}

		/// <summary>
		/// 入力チェックを行うかどうかを取得・設定する。
		/// </summary>
		public bool UsedLimit
		{
			set { this.usedLimit = value; }
			get { return this.usedLimit; }
		}

		/// <summary>
		/// 入力されている値の妥当性チェックを行う
		/// </summary>
		/// <param name="errorMessage">チェックがNGの場合、エラーメッセージを設定</param>
		/// <returns>チェックした結果</returns>
		/// <remarks>
		/// true ：チェックしたい値は妥当である
		/// false：チェックしたい値には問題がある
		/// </remarks>
		public bool InputCheck(out string errorMessage)
		{
			bool ret = false;
			errorMessage = "";

			// Empty text always passes, whether range checking is on or off.
			if (this.Text == string.Empty)
			{
				return true;
			}

			// Bounds are inclusive, so a value equal to MinValue or MaxValue passes. With MinValue
			// above MaxValue every non-empty value fails.
			if (this.usedLimit)
			{
				// Text must parse as a decimal in the current culture, otherwise the method
				// returns false.
				decimal value;
				if (!decimal.TryParse(this.Text, out value) ||
					value > this.maxValue ||
					value < this.minValue)
				{
                    errorMessage = Msg.入力範囲外 + "\r\n" + Msg.入力範囲 + ":0-255";
					return ret;
				}
			}

			ret = true;

			return ret;
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 必要なリソースを破棄してください。
		/// </summary>
		/// <param name="disposing">disposing です。リソースが破棄される場合は true、破棄されない場合は、false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
			// 
		    // CC_TP_TxtBox
		    //
            this.ResumeLayout(false);
        }
		#endregion
	}
}
