namespace fe.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("fe.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap arrow {
            get {
                object obj = ResourceManager.GetObject("arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CascadeWindowsHS {
            get {
                object obj = ResourceManager.GetObject("CascadeWindowsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connector {
            get {
                object obj = ResourceManager.GetObject("connector", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy1 {
            get {
                object obj = ResourceManager.GetObject("copy1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cut {
            get {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cut1 {
            get {
                object obj = ResourceManager.GetObject("cut1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete1 {
            get {
                object obj = ResourceManager.GetObject("delete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap disks_black {
            get {
                object obj = ResourceManager.GetObject("disks-black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Edit_redoHL {
            get {
                object obj = ResourceManager.GetObject("Edit_redoHL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Edit_UndoHL {
            get {
                object obj = ResourceManager.GetObject("Edit_UndoHL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap grid {
            get {
                object obj = ResourceManager.GetObject("grid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hand2 {
            get {
                object obj = ResourceManager.GetObject("hand2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 加速モード.
        /// </summary>
        internal static string IDS_ACCEL_MODE {
            get {
                return ResourceManager.GetString("IDS_ACCEL_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 加速モード:.
        /// </summary>
        internal static string IDS_ACCEL_SET_MODE {
            get {
                return ResourceManager.GetString("IDS_ACCEL_SET_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 加速割合.
        /// </summary>
        internal static string IDS_ACCEL_TIME_RATE {
            get {
                return ResourceManager.GetString("IDS_ACCEL_TIME_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 加速割合:.
        /// </summary>
        internal static string IDS_ACCEL_TIME_RATE_MODE {
            get {
                return ResourceManager.GetString("IDS_ACCEL_TIME_RATE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AD軸:.
        /// </summary>
        internal static string IDS_AD_PRESET {
            get {
                return ResourceManager.GetString("IDS_AD_PRESET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AD軸:.
        /// </summary>
        internal static string IDS_AD_PRESET_MODE {
            get {
                return ResourceManager.GetString("IDS_AD_PRESET_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AD軸:.
        /// </summary>
        internal static string IDS_AD_PRESET_VAL {
            get {
                return ResourceManager.GetString("IDS_AD_PRESET_VAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AD値.
        /// </summary>
        internal static string IDS_AD_VALUE {
            get {
                return ResourceManager.GetString("IDS_AD_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AD値:.
        /// </summary>
        internal static string IDS_AD_VALUE_GET {
            get {
                return ResourceManager.GetString("IDS_AD_VALUE_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 到達時間.
        /// </summary>
        internal static string IDS_ARRIVAL_TIME {
            get {
                return ResourceManager.GetString("IDS_ARRIVAL_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 到達時間:.
        /// </summary>
        internal static string IDS_ARRIVAL_TIME_MODE {
            get {
                return ResourceManager.GetString("IDS_ARRIVAL_TIME_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸停止:.
        /// </summary>
        internal static string IDS_AXIS_ABORT {
            get {
                return ResourceManager.GetString("IDS_AXIS_ABORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 絶対位置駆動:.
        /// </summary>
        internal static string IDS_AXIS_ABS_DRIVE {
            get {
                return ResourceManager.GetString("IDS_AXIS_ABS_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸状態(アラーム中).
        /// </summary>
        internal static string IDS_AXIS_ALM {
            get {
                return ResourceManager.GetString("IDS_AXIS_ALM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a アラームクリア:.
        /// </summary>
        internal static string IDS_AXIS_ALM_CLEAR {
            get {
                return ResourceManager.GetString("IDS_AXIS_ALM_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a アラーム状態ベース出力:.
        /// </summary>
        internal static string IDS_AXIS_ALM_CLEAR_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_AXIS_ALM_CLEAR_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸動作状態:.
        /// </summary>
        internal static string IDS_AXIS_AXISBEHAVIOR_STATE {
            get {
                return ResourceManager.GetString("IDS_AXIS_AXISBEHAVIOR_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸位置.
        /// </summary>
        internal static string IDS_AXIS_AXISPOSITION {
            get {
                return ResourceManager.GetString("IDS_AXIS_AXISPOSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸位置:.
        /// </summary>
        internal static string IDS_AXIS_AXISPOSITION_GET {
            get {
                return ResourceManager.GetString("IDS_AXIS_AXISPOSITION_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ブレーキ解除:.
        /// </summary>
        internal static string IDS_AXIS_BRAKE_RELEASE {
            get {
                return ResourceManager.GetString("IDS_AXIS_BRAKE_RELEASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ブレーキ状態ベース出力:.
        /// </summary>
        internal static string IDS_AXIS_BRAKE_RELEASE_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_AXIS_BRAKE_RELEASE_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指令位置書込み:.
        /// </summary>
        internal static string IDS_AXIS_CURRENTVALUE_WRITE {
            get {
                return ResourceManager.GetString("IDS_AXIS_CURRENTVALUE_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 偏差量クリア:.
        /// </summary>
        internal static string IDS_AXIS_DEVIATION_CLEAR {
            get {
                return ResourceManager.GetString("IDS_AXIS_DEVIATION_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 偏差量ベース出力:.
        /// </summary>
        internal static string IDS_AXIS_DEVIATION_CLEAR_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_AXIS_DEVIATION_CLEAR_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a EL負側出力:.
        /// </summary>
        internal static string IDS_AXIS_EL_MINUS {
            get {
                return ResourceManager.GetString("IDS_AXIS_EL_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a EL正側出力:.
        /// </summary>
        internal static string IDS_AXIS_EL_PLUS {
            get {
                return ResourceManager.GetString("IDS_AXIS_EL_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 寸動駆動:.
        /// </summary>
        internal static string IDS_AXIS_INCH_DRIVE {
            get {
                return ResourceManager.GetString("IDS_AXIS_INCH_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a INP状態:.
        /// </summary>
        internal static string IDS_AXIS_INP {
            get {
                return ResourceManager.GetString("IDS_AXIS_INP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 補間駆動:.
        /// </summary>
        internal static string IDS_AXIS_INTERPOLATE_DRIVE {
            get {
                return ResourceManager.GetString("IDS_AXIS_INTERPOLATE_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ジョグ駆動:.
        /// </summary>
        internal static string IDS_AXIS_JOG_DRIVE {
            get {
                return ResourceManager.GetString("IDS_AXIS_JOG_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 原点復帰出力:.
        /// </summary>
        internal static string IDS_AXIS_ORG {
            get {
                return ResourceManager.GetString("IDS_AXIS_ORG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 原点復帰:.
        /// </summary>
        internal static string IDS_AXIS_ORG_DRIVE {
            get {
                return ResourceManager.GetString("IDS_AXIS_ORG_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 位置オーバーライド:.
        /// </summary>
        internal static string IDS_AXIS_POSITION_OVERRIDE {
            get {
                return ResourceManager.GetString("IDS_AXIS_POSITION_OVERRIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸選択.
        /// </summary>
        internal static string IDS_AXIS_SELECTION {
            get {
                return ResourceManager.GetString("IDS_AXIS_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a サーボON.
        /// </summary>
        internal static string IDS_AXIS_SERVO_ON {
            get {
                return ResourceManager.GetString("IDS_AXIS_SERVO_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a サーボ状態ベース出力:.
        /// </summary>
        internal static string IDS_AXIS_SERVO_ON_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_AXIS_SERVO_ON_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 許容差速度:.
        /// </summary>
        internal static string IDS_AXIS_SPEED_OVERRIDE {
            get {
                return ResourceManager.GetString("IDS_AXIS_SPEED_OVERRIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a μm.
        /// </summary>
        internal static string IDS_BEGINNING_UM {
            get {
                return ResourceManager.GetString("IDS_BEGINNING_UM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 動作状態.
        /// </summary>
        internal static string IDS_BEHAVIOR {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 動作状態.
        /// </summary>
        internal static string IDS_BEHAVIOR_DIRECTION {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 進行方向:.
        /// </summary>
        internal static string IDS_BEHAVIOR_DIRECTION_MODE {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR_DIRECTION_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 動作状態:.
        /// </summary>
        internal static string IDS_BEHAVIOR_MODE {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 動作状態.
        /// </summary>
        internal static string IDS_BEHAVIOR_SELECTION {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 動作状態.
        /// </summary>
        internal static string IDS_BEHAVIOR_STATE {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 状態.
        /// </summary>
        internal static string IDS_BEHAVIOR_STATE_MODE {
            get {
                return ResourceManager.GetString("IDS_BEHAVIOR_STATE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 信号名略称.
        /// </summary>
        internal static string IDS_BIT_NAME {
            get {
                return ResourceManager.GetString("IDS_BIT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ビット出力.
        /// </summary>
        internal static string IDS_BIT_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_BIT_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ブリンク出力:.
        /// </summary>
        internal static string IDS_BRINK_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_BRINK_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ブリンク状態.
        /// </summary>
        internal static string IDS_BRINK_STATUS {
            get {
                return ResourceManager.GetString("IDS_BRINK_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ブリンク:.
        /// </summary>
        internal static string IDS_BRINK_STATUS_MODE {
            get {
                return ResourceManager.GetString("IDS_BRINK_STATUS_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値（10進）:.
        /// </summary>
        internal static string IDS_CARDINAL_NUM {
            get {
                return ResourceManager.GetString("IDS_CARDINAL_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値（10進）:.
        /// </summary>
        internal static string IDS_CARDINAL_NUM_10 {
            get {
                return ResourceManager.GetString("IDS_CARDINAL_NUM_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値（16進）:.
        /// </summary>
        internal static string IDS_CARDINAL_NUM_16 {
            get {
                return ResourceManager.GetString("IDS_CARDINAL_NUM_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a チャンネル名略称.
        /// </summary>
        internal static string IDS_CH_NAME {
            get {
                return ResourceManager.GetString("IDS_CH_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 設定値.
        /// </summary>
        internal static string IDS_CNT_SET_VAL {
            get {
                return ResourceManager.GetString("IDS_CNT_SET_VAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 設定値:.
        /// </summary>
        internal static string IDS_CNT_SET_VAL_MODE {
            get {
                return ResourceManager.GetString("IDS_CNT_SET_VAL_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a コマンド状態.
        /// </summary>
        internal static string IDS_COMMAND {
            get {
                return ResourceManager.GetString("IDS_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 完了.
        /// </summary>
        internal static string IDS_COMPLETE {
            get {
                return ResourceManager.GetString("IDS_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a False端子.
        /// </summary>
        internal static string IDS_CONNECTOR_FALSE {
            get {
                return ResourceManager.GetString("IDS_CONNECTOR_FALSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a True端子.
        /// </summary>
        internal static string IDS_CONNECTOR_TRUE {
            get {
                return ResourceManager.GetString("IDS_CONNECTOR_TRUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Copia.
        /// </summary>
        internal static string IDS_COPY {
            get {
                return ResourceManager.GetString("IDS_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a カウンタ選択.
        /// </summary>
        internal static string IDS_COUNTER_SELECTION {
            get {
                return ResourceManager.GetString("IDS_COUNTER_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a カウンタ値.
        /// </summary>
        internal static string IDS_COUNTER_VALUE {
            get {
                return ResourceManager.GetString("IDS_COUNTER_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a カウンタ値:.
        /// </summary>
        internal static string IDS_COUNTER_VALUE_GET {
            get {
                return ResourceManager.GetString("IDS_COUNTER_VALUE_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a カウンタ値:.
        /// </summary>
        internal static string IDS_COUNTER_VALUE_WRITE {
            get {
                return ResourceManager.GetString("IDS_COUNTER_VALUE_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Taglio.
        /// </summary>
        internal static string IDS_CUT {
            get {
                return ResourceManager.GetString("IDS_CUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DA緩やかな出力:.
        /// </summary>
        internal static string IDS_DA_SLOPE_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_DA_SLOPE_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DA電圧出力停止:.
        /// </summary>
        internal static string IDS_DA_SLOPE_STOP {
            get {
                return ResourceManager.GetString("IDS_DA_SLOPE_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DA指定電圧出力:.
        /// </summary>
        internal static string IDS_DA_SPECIFIED_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_DA_SPECIFIED_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DA出力値.
        /// </summary>
        internal static string IDS_DA_VALUE {
            get {
                return ResourceManager.GetString("IDS_DA_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DA出力値.
        /// </summary>
        internal static string IDS_DA_VALUE_GET {
            get {
                return ResourceManager.GetString("IDS_DA_VALUE_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データ数.
        /// </summary>
        internal static string IDS_DATA_COUNT {
            get {
                return ResourceManager.GetString("IDS_DATA_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データ数:.
        /// </summary>
        internal static string IDS_DATA_COUNT_MODE {
            get {
                return ResourceManager.GetString("IDS_DATA_COUNT_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データNo:.
        /// </summary>
        internal static string IDS_DATA_NUM {
            get {
                return ResourceManager.GetString("IDS_DATA_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データサイズ.
        /// </summary>
        internal static string IDS_DATA_SIZE {
            get {
                return ResourceManager.GetString("IDS_DATA_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データサイズ:.
        /// </summary>
        internal static string IDS_DATA_SIZE_MODE {
            get {
                return ResourceManager.GetString("IDS_DATA_SIZE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ｍｓ　ゴシック.
        /// </summary>
        internal static string IDS_DEFAULT_FONTNAME {
            get {
                return ResourceManager.GetString("IDS_DEFAULT_FONTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella.
        /// </summary>
        internal static string IDS_DELETE {
            get {
                return ResourceManager.GetString("IDS_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Front.
        /// </summary>
        internal static string IDS_DIR_FRONT {
            get {
                return ResourceManager.GetString("IDS_DIR_FRONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rear.
        /// </summary>
        internal static string IDS_DIR_REAR {
            get {
                return ResourceManager.GetString("IDS_DIR_REAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 移動量.
        /// </summary>
        internal static string IDS_DISPLACEMENT {
            get {
                return ResourceManager.GetString("IDS_DISPLACEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 移動量:.
        /// </summary>
        internal static string IDS_DISPLACEMENT_MODE {
            get {
                return ResourceManager.GetString("IDS_DISPLACEMENT_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 下死点停止.
        /// </summary>
        internal static string IDS_DOWN_STOP {
            get {
                return ResourceManager.GetString("IDS_DOWN_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 待機タイム.
        /// </summary>
        internal static string IDS_DWELL_TIME {
            get {
                return ResourceManager.GetString("IDS_DWELL_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 待機タイム:.
        /// </summary>
        internal static string IDS_DWELL_TIME_MODE {
            get {
                return ResourceManager.GetString("IDS_DWELL_TIME_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a End.
        /// </summary>
        internal static string IDS_END {
            get {
                return ResourceManager.GetString("IDS_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ambiente.
        /// </summary>
        internal static string IDS_ENVIRONMENT {
            get {
                return ResourceManager.GetString("IDS_ENVIRONMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a インポートに失敗しました。.
        /// </summary>
        internal static string IDS_ERR_IMPORT_TASK {
            get {
                return ResourceManager.GetString("IDS_ERR_IMPORT_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定したファイルにはアクセスできません。.
        ///
        ///In fase di ultima riscrittura, al file &quot;{0}&quot; è stato negato l&apos;accesso.
        ///.
        /// </summary>
        internal static string IDS_ERR_IMPORT_TASK_CANT_FILE_ACCESS {
            get {
                return ResourceManager.GetString("IDS_ERR_IMPORT_TASK_CANT_FILE_ACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 既に同名のタスク: “{0}”が存在しているため、インポートに失敗しました。.
        /// </summary>
        internal static string IDS_ERR_IMPORT_TASK_SAME_NAME {
            get {
                return ResourceManager.GetString("IDS_ERR_IMPORT_TASK_SAME_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 急停止.
        /// </summary>
        internal static string IDS_FAST_STOP {
            get {
                return ResourceManager.GetString("IDS_FAST_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 偏差フィードバック.
        /// </summary>
        internal static string IDS_FEEDBACK {
            get {
                return ResourceManager.GetString("IDS_FEEDBACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 演算対象{0}:.
        /// </summary>
        internal static string IDS_FLOW_OPE_TARGET {
            get {
                return ResourceManager.GetString("IDS_FLOW_OPE_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a フローチャート.
        /// </summary>
        internal static string IDS_FLOW_SELECTION {
            get {
                return ResourceManager.GetString("IDS_FLOW_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a フローチャートエディタ.
        /// </summary>
        internal static string IDS_FLOWCHART_EDITOR {
            get {
                return ResourceManager.GetString("IDS_FLOWCHART_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字サイズ.
        /// </summary>
        internal static string IDS_FONT_SIZE {
            get {
                return ResourceManager.GetString("IDS_FONT_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a （一般）.
        /// </summary>
        internal static string IDS_GENERAL {
            get {
                return ResourceManager.GetString("IDS_GENERAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ソースを生成しています{0}%.
        /// </summary>
        internal static string IDS_GENERATING {
            get {
                return ResourceManager.GetString("IDS_GENERATING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 高さ.
        /// </summary>
        internal static string IDS_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 完了していません.
        /// </summary>
        internal static string IDS_INCOMPLETE {
            get {
                return ResourceManager.GetString("IDS_INCOMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 立ち上がり速度.
        /// </summary>
        internal static string IDS_INITSPEED {
            get {
                return ResourceManager.GetString("IDS_INITSPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 初速:.
        /// </summary>
        internal static string IDS_INITSPEED_MODE {
            get {
                return ResourceManager.GetString("IDS_INITSPEED_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 入力ビット.
        /// </summary>
        internal static string IDS_INPUT_BIT {
            get {
                return ResourceManager.GetString("IDS_INPUT_BIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 入力ポート値:.
        /// </summary>
        internal static string IDS_INPUTPORT_GET {
            get {
                return ResourceManager.GetString("IDS_INPUTPORT_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 入力状態.
        /// </summary>
        internal static string IDS_INPUTSTATE {
            get {
                return ResourceManager.GetString("IDS_INPUTSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 入力状態:.
        /// </summary>
        internal static string IDS_INPUTSTATE_MODE {
            get {
                return ResourceManager.GetString("IDS_INPUTSTATE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 比較演算.
        /// </summary>
        internal static string IDS_JUDGE {
            get {
                return ResourceManager.GetString("IDS_JUDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 比較演算値.
        /// </summary>
        internal static string IDS_JUDGE_VALUE {
            get {
                return ResourceManager.GetString("IDS_JUDGE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 比較演算値:.
        /// </summary>
        internal static string IDS_JUDGE_VALUE_MODE {
            get {
                return ResourceManager.GetString("IDS_JUDGE_VALUE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 線.
        /// </summary>
        internal static string IDS_LINE {
            get {
                return ResourceManager.GetString("IDS_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ソースファイルを読み込んでいます....
        /// </summary>
        internal static string IDS_LOADING {
            get {
                return ResourceManager.GetString("IDS_LOADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a メモリー.
        /// </summary>
        internal static string IDS_MEMORY_SELECTION {
            get {
                return ResourceManager.GetString("IDS_MEMORY_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データ種別:.
        /// </summary>
        internal static string IDS_MEMORY_SELECTION_MODE {
            get {
                return ResourceManager.GetString("IDS_MEMORY_SELECTION_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 先頭アドレス:.
        /// </summary>
        internal static string IDS_MEMORY_SELECTION_TOP {
            get {
                return ResourceManager.GetString("IDS_MEMORY_SELECTION_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 表示(&amp;V).
        /// </summary>
        internal static string IDS_MENU_VIEW {
            get {
                return ResourceManager.GetString("IDS_MENU_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a mm.
        /// </summary>
        internal static string IDS_MM {
            get {
                return ResourceManager.GetString("IDS_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a モード.
        /// </summary>
        internal static string IDS_MODE {
            get {
                return ResourceManager.GetString("IDS_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 現在表示する文書{0}は、ディスクとは異なります。
        ///保存しますか？.
        /// </summary>
        internal static string IDS_MSG_DOCUMENT_CHANGED_ON_CLOSING {
            get {
                return ResourceManager.GetString("IDS_MSG_DOCUMENT_CHANGED_ON_CLOSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 同じファイル名が存在しています。
        ///書き込みますか？.
        /// </summary>
        internal static string IDS_MSG_DOCUMENT_EXISTS_ON_SAVING {
            get {
                return ResourceManager.GetString("IDS_MSG_DOCUMENT_EXISTS_ON_SAVING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文書を開けません..
        /// </summary>
        internal static string IDS_MSG_DOCUMENT_OPEN_ERROR {
            get {
                return ResourceManager.GetString("IDS_MSG_DOCUMENT_OPEN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a バージョンの異なるファイルが読み込まれました。.
        /// </summary>
        internal static string IDS_MSG_DOCUMENT_OPEN_VERSION_EXCEPTION {
            get {
                return ResourceManager.GetString("IDS_MSG_DOCUMENT_OPEN_VERSION_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a マージできませんでした。
        ///.
        /// </summary>
        internal static string IDS_MSG_ERROR_IN_MERGE_INPUT {
            get {
                return ResourceManager.GetString("IDS_MSG_ERROR_IN_MERGE_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a コードの生成に失敗しました。
        ///
        ///問題が解決しない場合は、アプリケーションを再度インストールして下さい。
        ///.
        /// </summary>
        internal static string IDS_MSG_FATAL_ERROR {
            get {
                return ResourceManager.GetString("IDS_MSG_FATAL_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a アプリケーション初期化に失敗しました。
        ///
        ///問題が解決しない場合はアプリケーションを再度インストールしてください。.
        /// </summary>
        internal static string IDS_MSG_INITIALIZE_ERROR {
            get {
                return ResourceManager.GetString("IDS_MSG_INITIALIZE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a マクロファイルの保存に失敗しました。.
        /// </summary>
        internal static string IDS_MSG_INPUTFILECOPY_ERROR {
            get {
                return ResourceManager.GetString("IDS_MSG_INPUTFILECOPY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文書を開くのに失敗しました。.
        /// </summary>
        internal static string IDS_MSG_OPENDOCUMENT_FAILD {
            get {
                return ResourceManager.GetString("IDS_MSG_OPENDOCUMENT_FAILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ロボットランゲージの保存に失敗しました。.
        /// </summary>
        internal static string IDS_MSG_SETTINGFILECOPY_ERROR {
            get {
                return ResourceManager.GetString("IDS_MSG_SETTINGFILECOPY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a フローチャートに未対応の命令が含まれています。.
        /// </summary>
        internal static string IDS_MSG_UNSUPPORTED {
            get {
                return ResourceManager.GetString("IDS_MSG_UNSUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ナビゲーション設定.
        /// </summary>
        internal static string IDS_NAVI_SETTING {
            get {
                return ResourceManager.GetString("IDS_NAVI_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ユーザープログラムがありません。.
        ///（内部メモリに出力しますか？）.
        /// </summary>
        internal static string IDS_NOT_FOUND_USER_PRG {
            get {
                return ResourceManager.GetString("IDS_NOT_FOUND_USER_PRG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データ番号.
        /// </summary>
        internal static string IDS_NUM {
            get {
                return ResourceManager.GetString("IDS_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データ番号:.
        /// </summary>
        internal static string IDS_NUM_MODE {
            get {
                return ResourceManager.GetString("IDS_NUM_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値.
        /// </summary>
        internal static string IDS_NUMERICAL_VALUE {
            get {
                return ResourceManager.GetString("IDS_NUMERICAL_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a -1.
        /// </summary>
        internal static string IDS_NUMERICALVALUE_MINUS_ONE {
            get {
                return ResourceManager.GetString("IDS_NUMERICALVALUE_MINUS_ONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 1.
        /// </summary>
        internal static string IDS_NUMERICALVALUE_ONE {
            get {
                return ResourceManager.GetString("IDS_NUMERICALVALUE_ONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 0.
        /// </summary>
        internal static string IDS_NUMERICALVALUE_ZERO {
            get {
                return ResourceManager.GetString("IDS_NUMERICALVALUE_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OFF.
        /// </summary>
        internal static string IDS_OFF {
            get {
                return ResourceManager.GetString("IDS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OFF時間.
        /// </summary>
        internal static string IDS_OFFTIME {
            get {
                return ResourceManager.GetString("IDS_OFFTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OFF時間:.
        /// </summary>
        internal static string IDS_OFFTIME_MODE {
            get {
                return ResourceManager.GetString("IDS_OFFTIME_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ON.
        /// </summary>
        internal static string IDS_ON {
            get {
                return ResourceManager.GetString("IDS_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ON/OFF.
        /// </summary>
        internal static string IDS_ONOFF {
            get {
                return ResourceManager.GetString("IDS_ONOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ON時間.
        /// </summary>
        internal static string IDS_ONTIME {
            get {
                return ResourceManager.GetString("IDS_ONTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ON時間:.
        /// </summary>
        internal static string IDS_ONTIME_MODE {
            get {
                return ResourceManager.GetString("IDS_ONTIME_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 不透明度.
        /// </summary>
        internal static string IDS_OPACITY {
            get {
                return ResourceManager.GetString("IDS_OPACITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a サブルーチンを開く.
        /// </summary>
        internal static string IDS_OPEN_SUBROUTINE {
            get {
                return ResourceManager.GetString("IDS_OPEN_SUBROUTINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 絶対値{0}.
        /// </summary>
        internal static string IDS_OPERATION_ABS {
            get {
                return ResourceManager.GetString("IDS_OPERATION_ABS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 逆余弦（acos）{0}.
        /// </summary>
        internal static string IDS_OPERATION_ACOS {
            get {
                return ResourceManager.GetString("IDS_OPERATION_ACOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AND{0} , {3}.
        /// </summary>
        internal static string IDS_OPERATION_AND {
            get {
                return ResourceManager.GetString("IDS_OPERATION_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 逆正弦（asin）{0}.
        /// </summary>
        internal static string IDS_OPERATION_ASIN {
            get {
                return ResourceManager.GetString("IDS_OPERATION_ASIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 代入{0}.
        /// </summary>
        internal static string IDS_OPERATION_ASSIGN {
            get {
                return ResourceManager.GetString("IDS_OPERATION_ASSIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 逆正接（atan）{0}.
        /// </summary>
        internal static string IDS_OPERATION_ATAN {
            get {
                return ResourceManager.GetString("IDS_OPERATION_ATAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a AVG{0},{1}.
        /// </summary>
        internal static string IDS_OPERATION_AVG {
            get {
                return ResourceManager.GetString("IDS_OPERATION_AVG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 数式演算{0}.
        /// </summary>
        internal static string IDS_OPERATION_CALCEXP {
            get {
                return ResourceManager.GetString("IDS_OPERATION_CALCEXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 余弦（cos）{0}.
        /// </summary>
        internal static string IDS_OPERATION_COS {
            get {
                return ResourceManager.GetString("IDS_OPERATION_COS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 除算{0}/{1}.
        /// </summary>
        internal static string IDS_OPERATION_DIVISION {
            get {
                return ResourceManager.GetString("IDS_OPERATION_DIVISION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 左ビットシフト{0}&lt;{1}.
        /// </summary>
        internal static string IDS_OPERATION_L_SHIFT {
            get {
                return ResourceManager.GetString("IDS_OPERATION_L_SHIFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a MAX{0},{1}.
        /// </summary>
        internal static string IDS_OPERATION_MAX {
            get {
                return ResourceManager.GetString("IDS_OPERATION_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a MIN{0},{1}.
        /// </summary>
        internal static string IDS_OPERATION_MIN {
            get {
                return ResourceManager.GetString("IDS_OPERATION_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 減算{0}-{1}.
        /// </summary>
        internal static string IDS_OPERATION_MINUS {
            get {
                return ResourceManager.GetString("IDS_OPERATION_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 剰余算{0} MOD {1}.
        /// </summary>
        internal static string IDS_OPERATION_MOD {
            get {
                return ResourceManager.GetString("IDS_OPERATION_MOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NOT{0} , {3}.
        /// </summary>
        internal static string IDS_OPERATION_NOT {
            get {
                return ResourceManager.GetString("IDS_OPERATION_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OR{0} , {3}.
        /// </summary>
        internal static string IDS_OPERATION_OR {
            get {
                return ResourceManager.GetString("IDS_OPERATION_OR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 加算{0}+{1}.
        /// </summary>
        internal static string IDS_OPERATION_PLUS {
            get {
                return ResourceManager.GetString("IDS_OPERATION_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 右ビットシフト{0}&gt;{1}.
        /// </summary>
        internal static string IDS_OPERATION_R_SHIFT {
            get {
                return ResourceManager.GetString("IDS_OPERATION_R_SHIFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 計算.
        /// </summary>
        internal static string IDS_OPERATION_SELECTION {
            get {
                return ResourceManager.GetString("IDS_OPERATION_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 正弦（sin）{0}.
        /// </summary>
        internal static string IDS_OPERATION_SIN {
            get {
                return ResourceManager.GetString("IDS_OPERATION_SIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 平方根（sqrt）{0}.
        /// </summary>
        internal static string IDS_OPERATION_SQRT {
            get {
                return ResourceManager.GetString("IDS_OPERATION_SQRT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 正接（tan）{0}.
        /// </summary>
        internal static string IDS_OPERATION_TAN {
            get {
                return ResourceManager.GetString("IDS_OPERATION_TAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 乗算{0}*{1}.
        /// </summary>
        internal static string IDS_OPERATION_TIMES {
            get {
                return ResourceManager.GetString("IDS_OPERATION_TIMES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 変数の尖頭値（ピークホールド）{0}.
        /// </summary>
        internal static string IDS_OPERATION_UM {
            get {
                return ResourceManager.GetString("IDS_OPERATION_UM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a XOR{0} , {3}.
        /// </summary>
        internal static string IDS_OPERATION_XOR {
            get {
                return ResourceManager.GetString("IDS_OPERATION_XOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 原点復帰移動中.
        /// </summary>
        internal static string IDS_ORG_ING {
            get {
                return ResourceManager.GetString("IDS_ORG_ING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 緊急解除.
        /// </summary>
        internal static string IDS_OTHER_CLEAR_EMERGENCY {
            get {
                return ResourceManager.GetString("IDS_OTHER_CLEAR_EMERGENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 緊急停止解除:.
        /// </summary>
        internal static string IDS_OTHER_CLEAR_EMERGENCY_ENABLE {
            get {
                return ResourceManager.GetString("IDS_OTHER_CLEAR_EMERGENCY_ENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 緊急停止状態.
        /// </summary>
        internal static string IDS_OTHER_EMERGENCY_STOP_STATE {
            get {
                return ResourceManager.GetString("IDS_OTHER_EMERGENCY_STOP_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 緊急停止状態:.
        /// </summary>
        internal static string IDS_OTHER_EMERGENCY_STOP_STATE_GET {
            get {
                return ResourceManager.GetString("IDS_OTHER_EMERGENCY_STOP_STATE_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a フロー演算.
        /// </summary>
        internal static string IDS_OTHER_FLOW_OPERATION {
            get {
                return ResourceManager.GetString("IDS_OTHER_FLOW_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a フロー実行状態.
        /// </summary>
        internal static string IDS_OTHER_FLOW_STATE {
            get {
                return ResourceManager.GetString("IDS_OTHER_FLOW_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RIOT値取得.
        /// </summary>
        internal static string IDS_OTHER_GET_TIMER_VALUE {
            get {
                return ResourceManager.GetString("IDS_OTHER_GET_TIMER_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CPU内部メモリ読み込み.
        /// </summary>
        internal static string IDS_OTHER_READ_CPU_MEMORY {
            get {
                return ResourceManager.GetString("IDS_OTHER_READ_CPU_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RIOTタイマー.
        /// </summary>
        internal static string IDS_OTHER_TIMER {
            get {
                return ResourceManager.GetString("IDS_OTHER_TIMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 待機時間.
        /// </summary>
        internal static string IDS_OTHER_TIMER_DWELL {
            get {
                return ResourceManager.GetString("IDS_OTHER_TIMER_DWELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RIOTタイマー演算.
        /// </summary>
        internal static string IDS_OTHER_TIMER_OPERATION {
            get {
                return ResourceManager.GetString("IDS_OTHER_TIMER_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CRIOT型教示用データ値取得.
        /// </summary>
        internal static string IDS_OTHER_TPDATA_CGET {
            get {
                return ResourceManager.GetString("IDS_OTHER_TPDATA_CGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 教示X1書込み.
        /// </summary>
        internal static string IDS_OTHER_TPDATA_CWRITE {
            get {
                return ResourceManager.GetString("IDS_OTHER_TPDATA_CWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 教示X1値取得.
        /// </summary>
        internal static string IDS_OTHER_TPDATA_GET {
            get {
                return ResourceManager.GetString("IDS_OTHER_TPDATA_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 教示読込状態.
        /// </summary>
        internal static string IDS_OTHER_TPDATA_STATE {
            get {
                return ResourceManager.GetString("IDS_OTHER_TPDATA_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 教示X1書込み.
        /// </summary>
        internal static string IDS_OTHER_TPDATA_WRITE {
            get {
                return ResourceManager.GetString("IDS_OTHER_TPDATA_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 変数値値取得.
        /// </summary>
        internal static string IDS_OTHER_UM_COPY {
            get {
                return ResourceManager.GetString("IDS_OTHER_UM_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 変数値値取得.
        /// </summary>
        internal static string IDS_OTHER_UM_SET {
            get {
                return ResourceManager.GetString("IDS_OTHER_UM_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CPU内部メモリ書き込み.
        /// </summary>
        internal static string IDS_OTHER_WRITE_CPU_MEMORY {
            get {
                return ResourceManager.GetString("IDS_OTHER_WRITE_CPU_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ビット出力.
        /// </summary>
        internal static string IDS_OUTPUT_BIT {
            get {
                return ResourceManager.GetString("IDS_OUTPUT_BIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 出力ポート値:.
        /// </summary>
        internal static string IDS_OUTPUTPORT_GET {
            get {
                return ResourceManager.GetString("IDS_OUTPUTPORT_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 出力状態.
        /// </summary>
        internal static string IDS_OUTPUTSTATE {
            get {
                return ResourceManager.GetString("IDS_OUTPUTSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 出力状態:.
        /// </summary>
        internal static string IDS_OUTPUTSTATE_MODE {
            get {
                return ResourceManager.GetString("IDS_OUTPUTSTATE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値.
        /// </summary>
        internal static string IDS_OUTPUTVALUE {
            get {
                return ResourceManager.GetString("IDS_OUTPUTVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値:.
        /// </summary>
        internal static string IDS_OUTPUTVALUE_MODE {
            get {
                return ResourceManager.GetString("IDS_OUTPUTVALUE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 加速モード:.
        /// </summary>
        internal static string IDS_PARAM3_START {
            get {
                return ResourceManager.GetString("IDS_PARAM3_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 急減速:.
        /// </summary>
        internal static string IDS_PARAM3_STOP {
            get {
                return ResourceManager.GetString("IDS_PARAM3_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a パラメータ.
        /// </summary>
        internal static string IDS_PARAMETER {
            get {
                return ResourceManager.GetString("IDS_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 部位.
        /// </summary>
        internal static string IDS_PART {
            get {
                return ResourceManager.GetString("IDS_PART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 部位色.
        /// </summary>
        internal static string IDS_PART_COLOR {
            get {
                return ResourceManager.GetString("IDS_PART_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Incolla.
        /// </summary>
        internal static string IDS_PASTE {
            get {
                return ResourceManager.GetString("IDS_PASTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a プロジェクトを選択して下さい..
        /// </summary>
        internal static string IDS_PLEASE_SELECT_PROJECT {
            get {
                return ResourceManager.GetString("IDS_PLEASE_SELECT_PROJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a プロジェクトファイルを選択してください.
        /// </summary>
        internal static string IDS_PLEASE_SELECT_PROJECT_FILE {
            get {
                return ResourceManager.GetString("IDS_PLEASE_SELECT_PROJECT_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a I/O.
        /// </summary>
        internal static string IDS_PORT_NAME {
            get {
                return ResourceManager.GetString("IDS_PORT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a I/O指定出力:.
        /// </summary>
        internal static string IDS_PORT_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_PORT_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 位置.
        /// </summary>
        internal static string IDS_POSITION {
            get {
                return ResourceManager.GetString("IDS_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 位置モード:.
        /// </summary>
        internal static string IDS_POSITION_MODE {
            get {
                return ResourceManager.GetString("IDS_POSITION_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a プロパティ.
        /// </summary>
        internal static string IDS_PROPERTY {
            get {
                return ResourceManager.GetString("IDS_PROPERTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 係数:.
        /// </summary>
        internal static string IDS_RATE {
            get {
                return ResourceManager.GetString("IDS_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 先頭アドレス:.
        /// </summary>
        internal static string IDS_READ_ADR_TOP {
            get {
                return ResourceManager.GetString("IDS_READ_ADR_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 読み込みモード:.
        /// </summary>
        internal static string IDS_READ_MODE {
            get {
                return ResourceManager.GetString("IDS_READ_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 名前変更.
        /// </summary>
        internal static string IDS_RENAME {
            get {
                return ResourceManager.GetString("IDS_RENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a リセット.
        /// </summary>
        internal static string IDS_RESET {
            get {
                return ResourceManager.GetString("IDS_RESET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 送信モード:.
        /// </summary>
        internal static string IDS_SCI_DATA_MODE {
            get {
                return ResourceManager.GetString("IDS_SCI_DATA_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 受信データクリア:.
        /// </summary>
        internal static string IDS_SCI_DATACLR {
            get {
                return ResourceManager.GetString("IDS_SCI_DATACLR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 通信エラー情報クリア:.
        /// </summary>
        internal static string IDS_SCI_ERRCLR {
            get {
                return ResourceManager.GetString("IDS_SCI_ERRCLR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a SCI通信.
        /// </summary>
        internal static string IDS_SCI_ERROR {
            get {
                return ResourceManager.GetString("IDS_SCI_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 受信データ取得:.
        /// </summary>
        internal static string IDS_SCI_GETDATA {
            get {
                return ResourceManager.GetString("IDS_SCI_GETDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 受信データ長取得:.
        /// </summary>
        internal static string IDS_SCI_GETDATALEN {
            get {
                return ResourceManager.GetString("IDS_SCI_GETDATALEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 通信エラー情報取得:.
        /// </summary>
        internal static string IDS_SCI_GETERROR {
            get {
                return ResourceManager.GetString("IDS_SCI_GETERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a バイナリ送信.
        /// </summary>
        internal static string IDS_SCI_SEND {
            get {
                return ResourceManager.GetString("IDS_SCI_SEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a SCI送信完了:.
        /// </summary>
        internal static string IDS_SCI_SEND_COMP {
            get {
                return ResourceManager.GetString("IDS_SCI_SEND_COMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a SCI送信データ:.
        /// </summary>
        internal static string IDS_SCI_SEND_DATA {
            get {
                return ResourceManager.GetString("IDS_SCI_SEND_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 送信モード:.
        /// </summary>
        internal static string IDS_SCI_SEND_DATA_MODE {
            get {
                return ResourceManager.GetString("IDS_SCI_SEND_DATA_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a プロジェクトに登録されていません.
        /// </summary>
        internal static string IDS_SELECTED_NOT_PROJECT {
            get {
                return ResourceManager.GetString("IDS_SELECTED_NOT_PROJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 選択.
        /// </summary>
        internal static string IDS_SELECTION {
            get {
                return ResourceManager.GetString("IDS_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 設置ステートメント.
        /// </summary>
        internal static string IDS_SET_NEXT_STATEMENT {
            get {
                return ResourceManager.GetString("IDS_SET_NEXT_STATEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値（0-255）:.
        /// </summary>
        internal static string IDS_SHIFT_NUM {
            get {
                return ResourceManager.GetString("IDS_SHIFT_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 指定値（0-255）:.
        /// </summary>
        internal static string IDS_SHIFT_NUM_MODE {
            get {
                return ResourceManager.GetString("IDS_SHIFT_NUM_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a シフト対象.
        /// </summary>
        internal static string IDS_SHIFT_TARGET {
            get {
                return ResourceManager.GetString("IDS_SHIFT_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a シフト対象:.
        /// </summary>
        internal static string IDS_SHIFT_TARGET_MODE {
            get {
                return ResourceManager.GetString("IDS_SHIFT_TARGET_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＝.
        /// </summary>
        internal static string IDS_SIGN_EQUALS {
            get {
                return ResourceManager.GetString("IDS_SIGN_EQUALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＞.
        /// </summary>
        internal static string IDS_SIGN_GREATERTHAN {
            get {
                return ResourceManager.GetString("IDS_SIGN_GREATERTHAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＞＝.
        /// </summary>
        internal static string IDS_SIGN_GREATERTHAN_EQUALTO {
            get {
                return ResourceManager.GetString("IDS_SIGN_GREATERTHAN_EQUALTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＜.
        /// </summary>
        internal static string IDS_SIGN_LESSTHAN {
            get {
                return ResourceManager.GetString("IDS_SIGN_LESSTHAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＜＝.
        /// </summary>
        internal static string IDS_SIGN_LESSTHAN_EQUALTO {
            get {
                return ResourceManager.GetString("IDS_SIGN_LESSTHAN_EQUALTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a −.
        /// </summary>
        internal static string IDS_SIGN_MINUS {
            get {
                return ResourceManager.GetString("IDS_SIGN_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＜＞.
        /// </summary>
        internal static string IDS_SIGN_NOT_EQUALTO {
            get {
                return ResourceManager.GetString("IDS_SIGN_NOT_EQUALTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ＋.
        /// </summary>
        internal static string IDS_SIGN_PLUS {
            get {
                return ResourceManager.GetString("IDS_SIGN_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 減速モード:.
        /// </summary>
        internal static string IDS_SLOWDOWN_SET_MODE {
            get {
                return ResourceManager.GetString("IDS_SLOWDOWN_SET_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 減速割合.
        /// </summary>
        internal static string IDS_SLOWDOWN_TIME_RATE {
            get {
                return ResourceManager.GetString("IDS_SLOWDOWN_TIME_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 減速割合:.
        /// </summary>
        internal static string IDS_SLOWDOWN_TIME_RATE_MODE {
            get {
                return ResourceManager.GetString("IDS_SLOWDOWN_TIME_RATE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 速度:.
        /// </summary>
        internal static string IDS_SPEED {
            get {
                return ResourceManager.GetString("IDS_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 速度モード:.
        /// </summary>
        internal static string IDS_SPEED_MODE {
            get {
                return ResourceManager.GetString("IDS_SPEED_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 開始.
        /// </summary>
        internal static string IDS_START {
            get {
                return ResourceManager.GetString("IDS_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 状態.
        /// </summary>
        internal static string IDS_STATE {
            get {
                return ResourceManager.GetString("IDS_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 状態:.
        /// </summary>
        internal static string IDS_STATE_MODE {
            get {
                return ResourceManager.GetString("IDS_STATE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 移動時間:.
        /// </summary>
        internal static string IDS_STIME {
            get {
                return ResourceManager.GetString("IDS_STIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 停止.
        /// </summary>
        internal static string IDS_STOP {
            get {
                return ResourceManager.GetString("IDS_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 停止処理.
        /// </summary>
        internal static string IDS_STOP_PROCEDURES {
            get {
                return ResourceManager.GetString("IDS_STOP_PROCEDURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データファイル種別.
        /// </summary>
        internal static string IDS_STORED {
            get {
                return ResourceManager.GetString("IDS_STORED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 格納先先頭アドレス:.
        /// </summary>
        internal static string IDS_STORED_ADR_TOP {
            get {
                return ResourceManager.GetString("IDS_STORED_ADR_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 教示データ(μm).
        /// </summary>
        internal static string IDS_STORED_MM {
            get {
                return ResourceManager.GetString("IDS_STORED_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データ種別:.
        /// </summary>
        internal static string IDS_STORED_MODE {
            get {
                return ResourceManager.GetString("IDS_STORED_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 教示データ(mm).
        /// </summary>
        internal static string IDS_STORED_UM {
            get {
                return ResourceManager.GetString("IDS_STORED_UM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a データファイル先頭アドレス.
        /// </summary>
        internal static string IDS_STORED_UM_TOP {
            get {
                return ResourceManager.GetString("IDS_STORED_UM_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a STR.
        /// </summary>
        internal static string IDS_STR {
            get {
                return ResourceManager.GetString("IDS_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列連結.
        /// </summary>
        internal static string IDS_STR_APPEND {
            get {
                return ResourceManager.GetString("IDS_STR_APPEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列数値変換.
        /// </summary>
        internal static string IDS_STR_ATOI {
            get {
                return ResourceManager.GetString("IDS_STR_ATOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列変換.
        /// </summary>
        internal static string IDS_STR_CHANGESTR_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_CHANGESTR_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列実行チェック.
        /// </summary>
        internal static string IDS_STR_CHECK {
            get {
                return ResourceManager.GetString("IDS_STR_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a  文字列から文字列コピー.
        /// </summary>
        internal static string IDS_STR_COPY {
            get {
                return ResourceManager.GetString("IDS_STR_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列コピー.
        /// </summary>
        internal static string IDS_STR_COPYSTR {
            get {
                return ResourceManager.GetString("IDS_STR_COPYSTR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列及び変数:.
        /// </summary>
        internal static string IDS_STR_COPYSTR_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_COPYSTR_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列先頭からコピー.
        /// </summary>
        internal static string IDS_STR_COPYSTR_TOP {
            get {
                return ResourceManager.GetString("IDS_STR_COPYSTR_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸番号及び変数:.
        /// </summary>
        internal static string IDS_STR_COPYSTR_TOP_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_COPYSTR_TOP_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列カット.
        /// </summary>
        internal static string IDS_STR_CUT {
            get {
                return ResourceManager.GetString("IDS_STR_CUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列検索.
        /// </summary>
        internal static string IDS_STR_FIND {
            get {
                return ResourceManager.GetString("IDS_STR_FIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a （変数することも可能）.
        /// </summary>
        internal static string IDS_STR_FIND_SPECIFY {
            get {
                return ResourceManager.GetString("IDS_STR_FIND_SPECIFY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列指定（変数することも可能）:.
        /// </summary>
        internal static string IDS_STR_FIND_SPECIFY_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_FIND_SPECIFY_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 検索方向:.
        /// </summary>
        internal static string IDS_STR_FINDDIR {
            get {
                return ResourceManager.GetString("IDS_STR_FINDDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 検索:.
        /// </summary>
        internal static string IDS_STR_FINDSTARTPOS {
            get {
                return ResourceManager.GetString("IDS_STR_FINDSTARTPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 先頭位置指定（0オリジン）:.
        /// </summary>
        internal static string IDS_STR_FINDSTARTPOS_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_FINDSTARTPOS_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 対象文字列.
        /// </summary>
        internal static string IDS_STR_FINDSTR {
            get {
                return ResourceManager.GetString("IDS_STR_FINDSTR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 対象先頭文字列:.
        /// </summary>
        internal static string IDS_STR_FINDSTR_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_FINDSTR_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列サイズ取得.
        /// </summary>
        internal static string IDS_STR_GETLEN {
            get {
                return ResourceManager.GetString("IDS_STR_GETLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 数値文字列変換.
        /// </summary>
        internal static string IDS_STR_ITOA {
            get {
                return ResourceManager.GetString("IDS_STR_ITOA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a モード.
        /// </summary>
        internal static string IDS_STR_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸番号（変数することも可能）:.
        /// </summary>
        internal static string IDS_STR_NUM {
            get {
                return ResourceManager.GetString("IDS_STR_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 軸番号（変数することも可能）:.
        /// </summary>
        internal static string IDS_STR_NUM_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_NUM_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列設定.
        /// </summary>
        internal static string IDS_STR_SET {
            get {
                return ResourceManager.GetString("IDS_STR_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a コピー位置（0オリジン）:.
        /// </summary>
        internal static string IDS_STR_STARTPOS {
            get {
                return ResourceManager.GetString("IDS_STR_STARTPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 位置指定（0オリジン）:.
        /// </summary>
        internal static string IDS_STR_STARTPOS_MODE {
            get {
                return ResourceManager.GetString("IDS_STR_STARTPOS_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列.
        /// </summary>
        internal static string IDS_STR1 {
            get {
                return ResourceManager.GetString("IDS_STR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列１（変数することも可能）:.
        /// </summary>
        internal static string IDS_STR1_MODE {
            get {
                return ResourceManager.GetString("IDS_STR1_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列.
        /// </summary>
        internal static string IDS_STR2 {
            get {
                return ResourceManager.GetString("IDS_STR2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字列２（変数することも可能）:.
        /// </summary>
        internal static string IDS_STR2_MODE {
            get {
                return ResourceManager.GetString("IDS_STR2_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a サブルーチン.
        /// </summary>
        internal static string IDS_SUBROUTINE {
            get {
                return ResourceManager.GetString("IDS_SUBROUTINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a サブルーチン選択.
        /// </summary>
        internal static string IDS_SUBROUTINE_SELECTION {
            get {
                return ResourceManager.GetString("IDS_SUBROUTINE_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 目標値:.
        /// </summary>
        internal static string IDS_TARGET_VALUE {
            get {
                return ResourceManager.GetString("IDS_TARGET_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 目標値:.
        /// </summary>
        internal static string IDS_TARGET_VALUE_MODE {
            get {
                return ResourceManager.GetString("IDS_TARGET_VALUE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 一時停止.
        /// </summary>
        internal static string IDS_TEMP_STOP {
            get {
                return ResourceManager.GetString("IDS_TEMP_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 背景色.
        /// </summary>
        internal static string IDS_TEXT_BACK_COLOR {
            get {
                return ResourceManager.GetString("IDS_TEXT_BACK_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 文字色.
        /// </summary>
        internal static string IDS_TEXT_COLOR {
            get {
                return ResourceManager.GetString("IDS_TEXT_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 時間.
        /// </summary>
        internal static string IDS_TIME {
            get {
                return ResourceManager.GetString("IDS_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a タイマー.
        /// </summary>
        internal static string IDS_TIMER_SELECTION {
            get {
                return ResourceManager.GetString("IDS_TIMER_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 入力端子.
        /// </summary>
        internal static string IDS_TOUCHPANEL_SELECTION {
            get {
                return ResourceManager.GetString("IDS_TOUCHPANEL_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a TPM演算{0}.
        /// </summary>
        internal static string IDS_TPM {
            get {
                return ResourceManager.GetString("IDS_TPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 開始時自動達成条件:.
        /// </summary>
        internal static string IDS_TS_AUTO_START {
            get {
                return ResourceManager.GetString("IDS_TS_AUTO_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 継続.
        /// </summary>
        internal static string IDS_TS_CONTINUE {
            get {
                return ResourceManager.GetString("IDS_TS_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 緊急停止:.
        /// </summary>
        internal static string IDS_TS_EMERGENCY_STOP {
            get {
                return ResourceManager.GetString("IDS_TS_EMERGENCY_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 緊急停止:.
        /// </summary>
        internal static string IDS_TS_EMERGENCY_STOP_SELECT {
            get {
                return ResourceManager.GetString("IDS_TS_EMERGENCY_STOP_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 正常状態:.
        /// </summary>
        internal static string IDS_TS_NORMAL {
            get {
                return ResourceManager.GetString("IDS_TS_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 正常終了:.
        /// </summary>
        internal static string IDS_TS_NORMAL_SELECT {
            get {
                return ResourceManager.GetString("IDS_TS_NORMAL_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 開始時自動実行しない.
        /// </summary>
        internal static string IDS_TS_NOT_AUTO_START {
            get {
                return ResourceManager.GetString("IDS_TS_NOT_AUTO_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 開始:.
        /// </summary>
        internal static string IDS_TS_START {
            get {
                return ResourceManager.GetString("IDS_TS_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 停止:.
        /// </summary>
        internal static string IDS_TS_STOP {
            get {
                return ResourceManager.GetString("IDS_TS_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OFF.
        /// </summary>
        internal static string IDS_TS_SUBROUTINE {
            get {
                return ResourceManager.GetString("IDS_TS_SUBROUTINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ロボットプログラム名選択.
        /// </summary>
        internal static string IDS_TS_SUBROUTINE_SELECT {
            get {
                return ResourceManager.GetString("IDS_TS_SUBROUTINE_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 時間.
        /// </summary>
        internal static string IDS_TWO_SIDES {
            get {
                return ResourceManager.GetString("IDS_TWO_SIDES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 変数値.
        /// </summary>
        internal static string IDS_UM {
            get {
                return ResourceManager.GetString("IDS_UM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a UM.
        /// </summary>
        internal static string IDS_UM_INDIRECT {
            get {
                return ResourceManager.GetString("IDS_UM_INDIRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a UM変数:.
        /// </summary>
        internal static string IDS_UM_MODE {
            get {
                return ResourceManager.GetString("IDS_UM_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 停滞中.
        /// </summary>
        internal static string IDS_UNDER_SUSPENSION {
            get {
                return ResourceManager.GetString("IDS_UNDER_SUSPENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 単位選択.
        /// </summary>
        internal static string IDS_UNIT_SELECTION {
            get {
                return ResourceManager.GetString("IDS_UNIT_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 値.
        /// </summary>
        internal static string IDS_VALUE {
            get {
                return ResourceManager.GetString("IDS_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 値:.
        /// </summary>
        internal static string IDS_VALUE_MODE {
            get {
                return ResourceManager.GetString("IDS_VALUE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 値１.
        /// </summary>
        internal static string IDS_VALUE1 {
            get {
                return ResourceManager.GetString("IDS_VALUE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 値１:.
        /// </summary>
        internal static string IDS_VALUE1_MODE {
            get {
                return ResourceManager.GetString("IDS_VALUE1_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 値２.
        /// </summary>
        internal static string IDS_VALUE2 {
            get {
                return ResourceManager.GetString("IDS_VALUE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 値２:.
        /// </summary>
        internal static string IDS_VALUE2_MODE {
            get {
                return ResourceManager.GetString("IDS_VALUE2_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 幅.
        /// </summary>
        internal static string IDS_WIDTH {
            get {
                return ResourceManager.GetString("IDS_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 移動中.
        /// </summary>
        internal static string IDS_WORKING {
            get {
                return ResourceManager.GetString("IDS_WORKING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 書込値.
        /// </summary>
        internal static string IDS_WRITE_VALUE {
            get {
                return ResourceManager.GetString("IDS_WRITE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a 書込値:.
        /// </summary>
        internal static string IDS_WRITE_VALUE_MODE {
            get {
                return ResourceManager.GetString("IDS_WRITE_VALUE_MODE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Maximize {
            get {
                object obj = ResourceManager.GetObject("Maximize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Minimize {
            get {
                object obj = ResourceManager.GetObject("Minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewDocumentHS {
            get {
                object obj = ResourceManager.GetObject("NewDocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenHH {
            get {
                object obj = ResourceManager.GetObject("OpenHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste1 {
            get {
                object obj = ResourceManager.GetObject("paste1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Replace {
            get {
                object obj = ResourceManager.GetObject("Replace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAsHH {
            get {
                object obj = ResourceManager.GetObject("SaveAsHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveHH {
            get {
                object obj = ResourceManager.GetObject("SaveHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snap {
            get {
                object obj = ResourceManager.GetObject("snap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TileWindowsHorizontallyHS {
            get {
                object obj = ResourceManager.GetObject("TileWindowsHorizontallyHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TileWindowsVerticallyHS {
            get {
                object obj = ResourceManager.GetObject("TileWindowsVerticallyHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomAllHH {
            get {
                object obj = ResourceManager.GetObject("ZoomAllHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomHH {
            get {
                object obj = ResourceManager.GetObject("ZoomHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomIn_HH {
            get {
                object obj = ResourceManager.GetObject("ZoomIn_HH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomOut_HH {
            get {
                object obj = ResourceManager.GetObject("ZoomOut_HH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomResetHH {
            get {
                object obj = ResourceManager.GetObject("ZoomResetHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
