/*
 * Holds a table that describes each program part listed in the static constructor. For each
 * StepData.PARTS_NO value, the table stores a PartsData with a display name and, for most parts, a
 * ParamLibrary that pairs each parameter key with its display label. The runtime runs the static
 * constructor before any static member is first used, so a caller reading Data gets the finished
 * table. The four single-axis drive parts share their parameter set through getAxisLib.
 * ParamValueToName turns stored parameter values back into display text, keyed only on the
 * parameter name, and all label text comes from the private Msg constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX_Fit_Lib.Data
{
    /// <summary>
    /// A static class has no instances, so its only state is the one Data dictionary. Every caller
    /// shares that dictionary instance, and any change made through it is seen by all of them. The
    /// CLR runs the static constructor once, and other threads that touch the class meanwhile wait
    /// for it to finish.
    /// </summary>
    public static class PartsLibrary
    {
        /// <summary>
        /// プログラムNoをKeyにプログラムデータ Dict
        /// </summary>
        public static Dictionary<StepData.PARTS_NO, PartsData> Data;

        /// <summary>
        /// Axis用ライブラリ
        /// </summary>
        private static ParamLibrary getAxisLib(StepData.PARTS_NO partsNo)
        {
            // A new ParamLibrary is built on every call, so each of the four drive parts owns its
            // instance, and the key added below for one part never shows up in another. The six
            // common keys go in first through the collection initializer. The part-specific key is
            // then set through the indexer. For example, P_AXIS_INCH ends with axisName,
            // initSpeed, speed, accelMode, accelSetMode, accelRate and distance.
            ParamLibrary p = new ParamLibrary()
            {               
                { "axisName"    , Msg.軸名称             }, 
                { "initSpeed"   , Msg.初速度             },
                { "speed"       , Msg.速度               },  
                { "accelMode"   , Msg.加速モード         },
                { "accelSetMode", Msg.加速設定モード     }, 
                { "accelRate"   , Msg.加速時間加速レート },           
            };

            // The static constructor calls getAxisLib only with these four part numbers, so each
            // call adds exactly one key. Any other value would match no case and leave the six
            // common entries alone.
            switch (partsNo)
            {
                // JOG and ORG add the same dir key with the 動作方向 label. ParamValueToName shows its
                // stored values -1 and 1 as "－" and "＋".
                case StepData.PARTS_NO.P_AXIS_JOG:  { p["dir"]      = Msg.動作方向; } break;
                // INCH takes a distance labelled 移動量. P_AXIS_POS_OVRD uses the same distance key
                // but gives it the combined 移動量位置 label.
                case StepData.PARTS_NO.P_AXIS_INCH: { p["distance"] = Msg.移動量;   } break;
                // ABS adds pos labelled 位置, which is the same key and label that P_WRITE_AXIS_POS
                // uses.
                case StepData.PARTS_NO.P_AXIS_ABS:  { p["pos"]      = Msg.位置;     } break;
                // Same key and label as the JOG case, so JOG and ORG show direction the same way.
                case StepData.PARTS_NO.P_AXIS_ORG:  { p["dir"]      = Msg.動作方向; } break;
            }

            //サブブロック設定
            p.SubBlockParamName = "axisName";
            // Seven is the six common entries plus the single entry added by the switch, which
            // holds for each of the four callers. If an entry is added to or removed from either
            // place, this number will no longer equal the entry count.
            p.SubBlockParamCount = 7;
            // The static constructor wraps the result in a PartsData for one of the four drive
            // parts. The other axis parts, such as P_AXIS_INT and P_AXIS_STOP, build their
            // ParamLibrary inline and get no sub-block settings here.
            return p;
        }

        /// <summary>
        /// ParamValue->名称対応表
        /// </summary>
        public static string ParamValueToName(string paramName, string Value, byte dataKind)
        {
            // The conversion is chosen by paramName alone. Listed names map known codes to fixed
            // text, and any other code falls out of the switch unchanged: ("accelMode","1") gives
            // Ｓ字, but ("accelMode","2") gives "2". Only the default branch reads dataKind. The ==
            // comparisons are ordinal and exact, so "01" or " 1" are not recognised. The case
            // labels must match the keys used in the static constructor; a key renamed on only one
            // side would drop to the default branch. A null Value comes back as null for the named
            // cases.
            switch (paramName)
            {
                //パーツ指定のもの
                case "abs_inc"      : { if (Value == "0")  return Msg.絶対; if (Value == "1") return Msg.相対; } break;
                // Only the drive parts built by getAxisLib have accelMode. Code 0 shows 直線 and
                // code 1 shows Ｓ字.
                case "accelMode"    : { if (Value == "0")  return Msg.直線; if (Value == "1") return Msg.Ｓ字; } break;
                // accelSetMode appears in the drive parts and in P_AXIS_STOP, so both show 0 as
                // 加速時間 and 1 as 加速レート.
                case "accelSetMode" : { if (Value == "0")  return Msg.加速時間; if (Value == "1") return Msg.加速レート; } break;
                // Every part with a state key shares this mapping, including P_BLINK_OUT,
                // J_AXIS_BUSY, J_AXIS_ORG_ING, J_TASK and J_EMG. J_BRINK_STATUS uses the key
                // status instead, which is not listed here, so its values take the default branch.
                case "state"        : { if (Value == "0")  return Msg.停止; if (Value == "1") return Msg.開始; } break;
                // Only P_AXIS_STOP has stopKind. Code 0 is 減速停止 and code 1 is 即停止.
                case "stopKind"     : { if (Value == "0")  return Msg.減速停止; if (Value == "1") return Msg.即停止; } break;
                // The empty case label makes inPut share the outPut body. Bit judges, axis alarm
                // and limit judges, and axis output parts therefore all show 0 as ＯＦＦ and 1 as ＯＮ.
                case "inPut":
                // A value such as "2" passes neither test, reaches break, and is returned as "2".
                case "outPut"       : { if (Value == "0")  return Msg.ＯＦＦ; if (Value == "1") return Msg.ＯＮ; } break;
                // judge codes 0 to 5 become full-width comparison signs. The same mapping serves
                // the judge key of J_AXIS_POS, J_AD_VAL, J_DA_VAL, J_CNT_VAL, J_SCI_RECEIVE_COUNT,
                // J_STR_CMP, J_CALC_UM, J_TIMER and J_TP_DATA.
                case "judge"        :
                    {
                        // The codes come in pairs: 0 and 1 are equal and not equal, 2 and 3 are
                        // greater and greater-or-equal, and 4 and 5 are less and less-or-equal.
                        if (Value == "0")  return "＝";
                        if (Value == "1")  return "≠";
                        if (Value == "2")  return "＞";
                        if (Value == "3")  return "≧";
                        if (Value == "4")  return "＜";
                        if (Value == "5")  return "≦";
                    }
                    // Reached for any judge code outside 0 to 5, such as "6", which is then
                    // returned unchanged.
                    break;
                // dir uses signed codes: -1 gives "－" and 1 gives "＋". A "0" or any other value
                // falls through and is shown as given.
                case "dir"          : { if (Value == "-1") return "－"; if (Value == "1") return "＋"; } break;
                // operation is shared by P_TIMER_CTRL and P_TASK_CTRL and has three codes. Code 0
                // uses the same 停止 constant as state code 0, so both show identical text.
                case "operation"    : { if (Value == "0")  return Msg.停止; if (Value == "1") return Msg.起動; if (Value == "2") return Msg.リセット; } break;
                // counterSel belongs to P_WRITE_AXIS_POS, P_GET_AXIS_POS and J_AXIS_POS. Codes 0,
                // 1 and 2 show 司令, フィードバック and 両方.
                case "counterSel"   : { if (Value == "0")  return Msg.司令; if (Value == "1") return Msg.フィードバック; if (Value == "2") return Msg.両方; } break;
                // Only P_STR_FIND has dirFind. Code 0 shows 前方検索 and code 1 shows 後方検索.
                case "dirFind"      : { if (Value == "0")  return Msg.前方検索; if (Value == "1") return Msg.後方検索; } break;

                //値のもの
                default:
                    {
                        // Every unlisted name, such as value, pos or umName, lands here. dataKind
                        // is tested first, so with dataKind 0 Contains is never called and even a
                        // null Value is returned as null. With a non-zero dataKind, a null Value
                        // makes Contains throw NullReferenceException. A value without any '[' is
                        // returned unchanged whatever the kind.
                        if (dataKind != 0 && Value.Contains("["))
                        {
                            // num is the index just past the first ']'. If Value has '[' but no
                            // ']', IndexOf returns -1 and num becomes 0, so the next step keeps
                            // the whole string; for example, "[ab" stays "[ab".
                            int num = Value.IndexOf(']') + 1;
                            // When ']' is the last character, num equals Length and the bracketed
                            // text is kept. So "[ab]" is not cut down to an empty string.
                            if (num < Value.Length)
                            {
                                // Drops everything up to and including the first ']'. For "[a]b",
                                // ']' is at index 2, num is 3, and Substring(3, 1) leaves "b".
                                Value = Value.Substring(num, Value.Length - num);
                            }

                            // Only kinds 1 and 2 get a new prefix. Any other non-zero kind, such
                            // as 3, returns the stripped text with no prefix, so "[a]b" becomes
                            // plain "b".
                            switch (dataKind)
                            {
                                case 1:
                                    // Continuing the example, kind 1 turns "b" into "[メモリ直接指定]b".
                                    Value = "[" + Msg.メモリ直接指定 + "]" + Value;
                                    break;
                                case 2:
                                    // Kind 2 uses the indirect label. Its Msg constant ends in a
                                    // space, so the space sits just before the closing bracket.
                                    Value = "[" + Msg.メモリ間接指定 + "]" + Value;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
            }

            // Single exit for every path that did not return a mapped label. It returns the raw
            // value for unknown codes and for unlisted names with no rewrite, or the rewritten
            // value from the default branch.
            return Value;
        }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static PartsLibrary()
        {
            // Entries go into a local dictionary, and Data is assigned only at the end, so Data
            // stays null until every part is in place. Each PARTS_NO key is added exactly once. A
            // repeated key would make Dictionary.Add throw ArgumentException, which in a static
            // constructor surfaces as TypeInitializationException and makes the whole class
            // unusable. A part number never added has no entry, so Data[key] throws
            // KeyNotFoundException for it while TryGetValue returns false.
            Dictionary<StepData.PARTS_NO, PartsData> d = new Dictionary<StepData.PARTS_NO, PartsData>();            
            
            //エンド
            d.Add(StepData.PARTS_NO.END, new PartsData(Msg.エンド));
            
            //開始
            d.Add(StepData.PARTS_NO.START, new PartsData(Msg.開始));

            //ビット出力
            d.Add(StepData.PARTS_NO.P_BIT_OUT, new PartsData(Msg.ビット出力    , new ParamLibrary()
                                                                                {  
                                                                                    { "bitName", Msg.出力ビット },
                                                                                    { "outPut" , Msg.出力値     },
                                                                                } ) );
            //ポート出力
            d.Add(StepData.PARTS_NO.P_PORT_OUT, new PartsData(Msg.ポート出力    , new ParamLibrary()
                                                                                {                                                                                    
                                                                                	{ "portName", Msg.出力ポート名 },
                                                                                	{ "data"    , Msg.出力値       },
                                                                                } ) );

            //ブリンキング出力
            d.Add(StepData.PARTS_NO.P_BLINK_OUT, new PartsData(Msg.ブリンク出力  , new ParamLibrary()
                                                                                {
                                                                                	{ "bitName", Msg.出力ビット },
                                                                                    { "state"  , Msg.動作       },
		                                                                            { "onTime" , Msg.ON時間     },
		                                                                            { "offTime", Msg.OFF時間    },
                                                                                } ) );

            //入力ポート読取
            d.Add(StepData.PARTS_NO.P_GET_PORT_IN, new PartsData(Msg.入力ポート取得  , new ParamLibrary()
                                                                                {
                                                                                	{ "portName", Msg.入力ポート名 },
                                                                                	{ "umName"  , Msg.格納ユーザメモリ名称 },
                                                                                } ) );

            //出力ポート読取
            d.Add(StepData.PARTS_NO.P_GET_PORT_OUT, new PartsData(Msg.出力ポート取得   , new ParamLibrary()
                                                                                {
                                                                                	{ "portName", Msg.出力ポート名 },
                                                                                	{ "umName"  , Msg.格納ユーザメモリ名称 },
                                                                                } ) );

            //入力ビット判断
            d.Add(StepData.PARTS_NO.J_BIT_IN, new PartsData(Msg.入力ビット判定, new ParamLibrary()
                                                                                {
                                                                                	{ "bitName", Msg.入力ビット名称 },
		                                                                            { "inPut"  , Msg.比較値 },
                                                                                } ) );

            //出力ビット判断
            d.Add(StepData.PARTS_NO.J_BIT_OUT, new PartsData(Msg.出力ビット判定, new ParamLibrary()
                                                                                {
                                                                                	{ "bitName", Msg.出力ビット判定 },
		                                                                            { "outPut" , Msg.比較値 },
                                                                                } ) );
            
            //ブリンキング判断
            d.Add(StepData.PARTS_NO.J_BRINK_STATUS, new PartsData(Msg.ブリンク状態, new ParamLibrary()
                                                                                {
                                                                                	{ "bitName", Msg.ブリンク状態 },
		                                                                            { "status" , Msg.比較値 },
                                                                                } ) );
            //JOG駆動
            d.Add(StepData.PARTS_NO.P_AXIS_JOG , new PartsData(Msg.JOG駆動, getAxisLib(StepData.PARTS_NO.P_AXIS_JOG)));

            //INC駆動
            d.Add(StepData.PARTS_NO.P_AXIS_INCH, new PartsData(Msg.INC駆動, getAxisLib(StepData.PARTS_NO.P_AXIS_INCH)));

            //ABS駆動
            d.Add(StepData.PARTS_NO.P_AXIS_ABS, new PartsData(Msg.ABS駆動, getAxisLib(StepData.PARTS_NO.P_AXIS_ABS)));

            //ORG駆動
            d.Add(StepData.PARTS_NO.P_AXIS_ORG, new PartsData(Msg.ORG駆動, getAxisLib(StepData.PARTS_NO.P_AXIS_ORG)));

            //補間駆動
            d.Add(StepData.PARTS_NO.P_AXIS_INT, new PartsData(Msg.補間駆動, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称 },
                                                                                } ) );

            //停止
            d.Add(StepData.PARTS_NO.P_AXIS_STOP, new PartsData(Msg.停止                  , new ParamLibrary()
                                                                                {
                                                                                    { "axisName"    , Msg.軸名称          },
		                                                                            { "stopKind"    , Msg.停止方法        },
                                                                                    { "accelSetMode", Msg.加速設定モード  },
                                                                                    { "accelRate"   , Msg.加速時間加速レート }
                                                                                } ) );

            //速度オーバーライド
            d.Add(StepData.PARTS_NO.P_AXIS_SPD_OVRD, new PartsData(Msg.速度オーバーライド        , new ParamLibrary()
                                                                                {
                                                                                    { "axisName", Msg.軸名称 },
		                                                                            { "speed"   , Msg.速度   },
                                                                                } ) );
            //位置オーバーライド
            d.Add(StepData.PARTS_NO.P_AXIS_POS_OVRD, new PartsData(Msg.位置オーバーライド, new ParamLibrary()
                                                                                {
                                                                                    { "axisName", Msg.軸名称     },
		                                                                            { "abs_inc" , Msg.相対絶対   },
                                                                                    { "distance", Msg.移動量位置 },
                                                                                } ) );
            //現在地書き込み
            d.Add(StepData.PARTS_NO.P_WRITE_AXIS_POS, new PartsData(Msg.現在地書き込み , new ParamLibrary()
                                                                                {
                                                                                    { "axisName"  , Msg.軸名称       },
                                                                                    { "counterSel", Msg.カウンタ選択 },
		                                                                            { "pos"       , Msg.位置         },
                                                                                } ) );

            //ALMクリア出力
            d.Add(StepData.PARTS_NO.P_OUT_AXIS_ALM_CLR, new PartsData(Msg.ALMクリア出力 , new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称 },
                                                                                    { "outPut"  , Msg.出力値 },
                                                                                } ) );
            //サーボ出力
            d.Add(StepData.PARTS_NO.P_OUT_AXIS_SV_ON, new PartsData(Msg.サーボ出力 , new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称 },
                                                                                    { "outPut"  , Msg.出力値 },
                                                                                } ) );

            //ブレーキ解除出力
            d.Add(StepData.PARTS_NO.P_OUT_AXIS_BREAK, new PartsData(Msg.ブレーキ解除出力 , new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称 },
                                                                                    { "outPut"  , Msg.出力値 },
                                                                                } ) );

            //偏差カウンタクリア
            d.Add(StepData.PARTS_NO.P_OUT_AXIS_DEV_CLR, new PartsData(Msg.偏差クリア出力 , new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称 },
                                                                                    { "outPut"  , Msg.出力値 },
                                                                                } ) );

            //軸位置取得
            d.Add(StepData.PARTS_NO.P_GET_AXIS_POS, new PartsData(Msg.軸位置取得 , new ParamLibrary()
                                                                                {
                                                                                	{ "axisName"  , Msg.軸名称               },
                                                                                    { "counterSel", Msg.カウンタ選択         },
                                                                                    { "umName"    , Msg.格納ユーザメモリ名称 },
                                                                                } ) );

            //軸動作状態判定
            d.Add(StepData.PARTS_NO.J_AXIS_BUSY, new PartsData(Msg.軸動作状態判定, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称 },
                                                                                    { "state"   , Msg.比較値 },
                                                                                } ) );

            //現在地判断
            d.Add(StepData.PARTS_NO.J_AXIS_POS, new PartsData(Msg.軸位置, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName"  , Msg.軸名称       },
                                                                                    { "judge"     , Msg.比較         },
                                                                                    { "counterSel", Msg.カウンタ選択 },
                                                                                    { "pos"       , Msg.座標         },
                                                                                } ) );

            //ALM判断
            d.Add(StepData.PARTS_NO.J_AXIS_ALM, new PartsData(Msg.軸ALM判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "inPut"   , Msg.入力状態 },
                                                                                } ) );
            //+EL判断
            d.Add(StepData.PARTS_NO.J_AXIS_ELP, new PartsData(Msg.プラスEL判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "inPut"   , Msg.入力状態 },
                                                                                } ) );
            //-EL判断
            d.Add(StepData.PARTS_NO.J_AXIS_ELM, new PartsData(Msg.マイナスEL判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "inPut"   , Msg.入力状態 },
                                                                                } ) );
            //ORG判断
            d.Add(StepData.PARTS_NO.J_AXIS_ORG, new PartsData(Msg.ORG判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "inPut"   , Msg.入力状態 },
                                                                                } ) );
            //INP判断
            d.Add(StepData.PARTS_NO.J_AXIS_INP, new PartsData(Msg.INP判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "inPut"   , Msg.入力状態 },
                                                                                } ) );

            //ALMクリア判断
            d.Add(StepData.PARTS_NO.J_AXIS_ALM_CLR, new PartsData(Msg.ALMクリア判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "outPut"  , Msg.出力状態 },
                                                                                } ) );
            //サーボ出力状態判断
            d.Add(StepData.PARTS_NO.J_AXIS_SV_ON, new PartsData(Msg.サーボ出力状態判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "outPut"  , Msg.出力状態 },
                                                                                } ) );

            //ブレーキ解除判断
            d.Add(StepData.PARTS_NO.J_AXIS_BREAK, new PartsData(Msg.ブレーキ解除判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "outPut"  , Msg.出力状態 },
                                                                                } ) );

            //偏差カウンタクリア判断
            d.Add(StepData.PARTS_NO.J_AXIS_DEV_CLR, new PartsData(Msg.偏差クリア判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "outPut"  , Msg.出力状態 },
                                                                                } ) );

            //原点復帰状態判断
            d.Add(StepData.PARTS_NO.J_AXIS_ORG_ING, new PartsData(Msg.原点復帰状態判断, new ParamLibrary()
                                                                                {
                                                                                	{ "axisName", Msg.軸名称   },
                                                                                    { "state"   , Msg.出力状態 },
                                                                                } ) );

            //A/Dプリセット
            d.Add(StepData.PARTS_NO.P_AD_PRESET, new PartsData(Msg.ADプリセット  , new ParamLibrary()
                                                                                {
                                                                                    { "chName", Msg.CH名称 },
                                                                                    { "value" , Msg.設定値 },
                                                                                } ) );
            //A/D値取得
            d.Add(StepData.PARTS_NO.P_GET_AD_VAL, new PartsData(Msg.AD値取得       , new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称     },
                                                                                	{ "umName", Msg.格納UM名称 },
                                                                                } ) );
            //A/D値判断
            d.Add(StepData.PARTS_NO.J_AD_VAL, new PartsData(Msg.AD値判断      , new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
		                                                                            { "judge" , Msg.比較   },
		                                                                            { "value" , Msg.比較値 },
                                                                                } ) );
            
            //D/A指定出力
            d.Add(StepData.PARTS_NO.P_OUT_DA, new PartsData(Msg.DA指定出力, new ParamLibrary()
                                                                                { 
                                                                                    { "chName", Msg.CH名称 },
                                                                                    { "value" , Msg.設定値 },
                                                                                } ) );
            
            //D/Aスロープ出力
            d.Add(StepData.PARTS_NO.P_SLOPE_DA, new PartsData(Msg.DAスロープ出力, new ParamLibrary()
                                                                                {
                                                                                    { "chName", Msg.CH名称   },
		                                                                            { "value" , Msg.設定値   },
		                                                                            { "time"  , Msg.到達時間 },
                                                                                } ) );
            
            //D/Aスロープ停止
            d.Add(StepData.PARTS_NO.P_SLOPE_STOP_DA, new PartsData(Msg.DAスロープ停止, new ParamLibrary()
                                                                                {
                                                                                    { "chName", Msg.CH名称 },
                                                                                } ) );
            
            //D/A値取得
            d.Add(StepData.PARTS_NO.P_GET_DA_VAL, new PartsData(Msg.DA値取得, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称     },
		                                                                            { "umName", Msg.格納UM名称 },
                                                                                } ) );
            
            //D/A値判断
            d.Add(StepData.PARTS_NO.J_DA_VAL, new PartsData(Msg.DA値判断, new ParamLibrary()
                                                                                {
                                                                                    { "chName", Msg.CH名称 },
		                                                                            { "judge" , Msg.比較   },
		                                                                            { "value" , Msg.設定値 },
                                                                                } ) );
            
            //カウンタ値書き込み
            d.Add(StepData.PARTS_NO.P_WRITE_CNT_VAL, new PartsData(Msg.カウンタ値書き込み, new ParamLibrary()
                                                                                {                                                                                    
		                                                                            { "chName", Msg.ch名称 },
		                                                                            { "value" , Msg.値     },
                                                                                } ) );
            
            //カウンタ値取得
            d.Add(StepData.PARTS_NO.P_GET_CNT_VAL, new PartsData(Msg.カウンタ値取得, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.ch名称           },
		                                                                            { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            
            //カウンタ値判断
            d.Add(StepData.PARTS_NO.J_CNT_VAL, new PartsData(Msg.カウンタ値判断, new ParamLibrary()
                                                                                {
		                                                                            { "chName", Msg.ch名称 },
	                                                                                { "judge" , Msg.比較   },
		                                                                            { "value" , Msg.判断値 },
                                                                                } ) );

            //送信
            d.Add(StepData.PARTS_NO.P_SCI_SEND, new PartsData(Msg.送信, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
                                                                                    { "string", Msg.文字列 },
                                                                                } ) );

            //データ取得
            d.Add(StepData.PARTS_NO.P_SCI_GET_DATA, new PartsData(Msg.データ取得, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称                 },
                                                                                    { "umName", Msg.格納ユーザ文字列メモリ },
                                                                                    { "length", Msg.取得データ数           }
                                                                                } ) );

            //データクリア
            d.Add(StepData.PARTS_NO.P_SCI_DATA_CLEAR, new PartsData(Msg.データクリア, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
                                                                                } ) );

            //受信データ数取得
            d.Add(StepData.PARTS_NO.P_SCI_GET_RECEIVE_COUNT, new PartsData(Msg.受信データ数取得, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称           },
                                                                                    { "value" , Msg.値               },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //受信データ数判断
            d.Add(StepData.PARTS_NO.J_SCI_RECEIVE_COUNT, new PartsData(Msg.受信データ数判断, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
                                                                                    { "judge" , Msg.比較   },
                                                                                    { "value" , Msg.比較値 },
                                                                                } ) );

            //通信異常判断
            d.Add(StepData.PARTS_NO.J_SCI_EMG, new PartsData(Msg.通信異常確認, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
                                                                                } ) );

            //通信異常取得
            d.Add(StepData.PARTS_NO.P_SCI_GET_EMG, new PartsData(Msg.通信異常取得, new ParamLibrary()
                                                                                {
                                                                                    { "chName", Msg.CH名称           },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //送信完了判断
            d.Add(StepData.PARTS_NO.J_SCI_CHECK_SENT, new PartsData(Msg.送信完了確認, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
                                                                                } ) );

            //異常クリア
            d.Add(StepData.PARTS_NO.P_SCI_SET_EMG, new PartsData(Msg.異常クリア, new ParamLibrary()
                                                                                {
                                                                                	{ "chName", Msg.CH名称 },
                                                                                } ) );

            //文字結合
            d.Add(StepData.PARTS_NO.P_STR_CONCAT, new PartsData(Msg.文字列結合, new ParamLibrary()
                                                                                {
                                                                                    { "mmName" , Msg.格納文字列ユーザメモリ },
                                                                                    { "string1", Msg.文字列1 },
                                                                                    { "string2", Msg.文字列2 },
                                                                                } ) );

            //文字切り出し
            d.Add(StepData.PARTS_NO.P_STR_SUB, new PartsData(Msg.文字列切り出し, new ParamLibrary()
                                                                                {
                                                                                    { "mmName"  , Msg.格納ユーザ文字列メモリ },
		                                                                            { "string"  , Msg.文字列 },
		                                                                            { "startPos", Msg.切り出し開始位置 },
		                                                                            { "value"   , Msg.切り出す長さ },
                                                                                } ) );
            //文字数値変換
            d.Add(StepData.PARTS_NO.P_ATOI, new PartsData(Msg.文字列を数値へ変換, new ParamLibrary()
                                                                                {
                                                                                    { "umName"     , Msg.格納ユーザメモリ },
		                                                                            { "string"     , Msg.文字列 },
                                                                                    { "cardinalNum", Msg.基数   },
                                                                                } ) );

            //数値文字変換
            d.Add(StepData.PARTS_NO.P_ITOA, new PartsData(Msg.数値を文字列へ変換, new ParamLibrary()
                                                                                {
                                                                                	{ "mmName"     , Msg.格納ユーザ文字列メモリ },
                                                                                    { "value"      , Msg.変換対象数値 },
                                                                                    { "cardinalNum", Msg.基数 },
                                                                                } ) );

            //文字列長取得
            d.Add(StepData.PARTS_NO.P_GET_STR_LEN, new PartsData(Msg.文字列長取得, new ParamLibrary()
                                                                                {
                                                                                	{ "umName", Msg.格納ユーザメモリ },
                                                                                    { "string", Msg.文字列 },
                                                                                } ) );
            //文字列比較
            d.Add(StepData.PARTS_NO.J_STR_CMP, new PartsData(Msg.文字列比較, new ParamLibrary()
                                                                                {
                                                                                    { "judge"  , Msg.比較 },
		                                                                            { "string1", Msg.文字列1 },
		                                                                            { "string2", Msg.文字列2 },
                                                                                } ) );

            //文字列検索
            d.Add(StepData.PARTS_NO.P_STR_FIND, new PartsData(Msg.文字列検索, new ParamLibrary()
                                                                                {
                                                                                    { "umName"  , Msg.格納ユーザメモリ },
                                                                                    { "mmName"  , Msg.検索対象文字列メモリ },
		                                                                            { "string"  , Msg.検索文字列 },
		                                                                            { "dirFind" , Msg.検索方向 },
		                                                                            { "startPos", Msg.検索開始位置 },
                                                                                } ) );

            //文字列コピー
            d.Add(StepData.PARTS_NO.P_STR_COPY, new PartsData(Msg.文字列コピー, new ParamLibrary()
                                                                                {
                                                                                	{ "mmName1", Msg.格納先頭ユーザ文字列メモリ },
                                                                                    { "mmName2", Msg.コピー元ユーザ文字列メモリ },
		                                                                            { "value"  , Msg.データ数 },
                                                                                } ) );

            //文字列セット
            d.Add(StepData.PARTS_NO.P_STR_SET, new PartsData(Msg.文字列セット, new ParamLibrary()
                                                                                {
                                                                                	{ "mmName", Msg.格納先頭ユーザ文字列メモリ },
                                                                                    { "value1", Msg.セット文字列 },
		                                                                            { "value2", Msg.データ数 },
                                                                                } ) );

            //加算
            d.Add(StepData.PARTS_NO.P_CALC_ADD, new PartsData(Msg.加算, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //減算      
            d.Add(StepData.PARTS_NO.P_CALC_SUB, new PartsData(Msg.減算, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //乗算
            d.Add(StepData.PARTS_NO.P_CALC_MUL, new PartsData(Msg.乗算, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //除算      
            d.Add(StepData.PARTS_NO.P_CALC_DIV, new PartsData(Msg.除算, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //MOD      
            d.Add(StepData.PARTS_NO.P_CALC_MOD, new PartsData("MOD", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            //ABS      
            d.Add(StepData.PARTS_NO.P_CALC_ABS, new PartsData("ABS", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            
            //平方根      
            d.Add(StepData.PARTS_NO.P_CALC_SQRT, new PartsData(Msg.平方根, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            
            //sin      
            d.Add(StepData.PARTS_NO.P_CALC_SIN, new PartsData("sin", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            
            //cos     
            d.Add(StepData.PARTS_NO.P_CALC_COS, new PartsData("cos", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            
            //tan    
            d.Add(StepData.PARTS_NO.P_CALC_TAN, new PartsData("tan", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //asin    
            d.Add(StepData.PARTS_NO.P_CALC_ASIN, new PartsData("asin", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //acos   
            d.Add(StepData.PARTS_NO.P_CALC_ACOS, new PartsData("acos", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //atan    
            d.Add(StepData.PARTS_NO.P_CALC_ATAN, new PartsData("atan", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //AND
            d.Add(StepData.PARTS_NO.P_CALC_AND, new PartsData("AND", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //OR
            d.Add(StepData.PARTS_NO.P_CALC_OR, new PartsData("OR", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //NOT
            d.Add(StepData.PARTS_NO.P_CALC_NOT, new PartsData("NOT", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //XOR
            d.Add(StepData.PARTS_NO.P_CALC_XOR, new PartsData("XOR", new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            
            //SHR
            d.Add(StepData.PARTS_NO.P_CALC_SHIFTR, new PartsData(Msg.右シフト, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );
            //SHL
            d.Add(StepData.PARTS_NO.P_CALC_SHIFTL, new PartsData(Msg.左シフト, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //式の演算
            d.Add(StepData.PARTS_NO.P_CALC_EXP, new PartsData(Msg.式の演算, new ParamLibrary()
                                                                                {
		                                                                            { "umName", Msg.格納ユーザメモリ },
                                                                                    { "value" , Msg.式 },
                                                                                } ) );

            //代入
            d.Add(StepData.PARTS_NO.P_CALC_MOVE, new PartsData(Msg.代入, new ParamLibrary()
                                                                                {
		                                                                            { "value" , Msg.値 },
                                                                                    { "umName", Msg.格納ユーザメモリ },
                                                                                } ) );

            //最小値
            d.Add(StepData.PARTS_NO.P_CALC_MIN, new PartsData(Msg.最小値, new ParamLibrary()
                                                                                { { "", "" }, }));

            //最大値
            d.Add(StepData.PARTS_NO.P_CALC_MAX, new PartsData(Msg.最大値, new ParamLibrary()
                                                                                { { "", "" }, }));

            //平均
            d.Add(StepData.PARTS_NO.P_CALC_AVG, new PartsData(Msg.平均, new ParamLibrary()
                                                                                { { "", "" }, }));

            //UM値判断
            d.Add(StepData.PARTS_NO.J_CALC_UM, new PartsData(Msg.ユーザメモリ値判断, new ParamLibrary()
                                                                                {
                                                                                	{ "umName", Msg.判断対象ユーザメモリ },
                                                                                    { "judge" , Msg.判断   },
		                                                                            { "value" , Msg.比較値 },
                                                                                } ) );

            //タイマ操作
            d.Add(StepData.PARTS_NO.P_TIMER_CTRL, new PartsData(Msg.タイマ操作, new ParamLibrary()
                                                                                {
                                                                                    { "timerName", Msg.タイマ名称 },
                                                                                    { "operation", Msg.操作       },
                                                                                } ) );

            //ユーザメモリコピー
            d.Add(StepData.PARTS_NO.P_UM_COPY, new PartsData(Msg.ユーザメモリコピー, new ParamLibrary()
                                                                                { { "", "" }, }));

            //ユーザメモリセット
            d.Add(StepData.PARTS_NO.P_UM_SET, new PartsData(Msg.ユーザメモリセット, new ParamLibrary()
                                                                                { { "", "" }, }));

            //TPデータ書き込み
            d.Add(StepData.PARTS_NO.P_TP_WRITE, new PartsData(Msg.TPデータ書き込み, new ParamLibrary()
                                                                                {
                                                                                    { "tpName" , Msg.タッチパネル名称 },
                                                                                    { "memName", Msg.取得メモリ名称   },
                                                                                    { "value"  , Msg.出力値 },
                                                                                } ) );

            //TPデータ取得
            d.Add(StepData.PARTS_NO.P_TP_READ, new PartsData(Msg.TPデータ取得, new ParamLibrary()
                                                                                {
                                                                                    { "tpName" , Msg.タッチパネル名称 },
                                                                                    { "umName" , Msg.格納ユーザメモリ名称 },
                                                                                    { "memName", Msg.取得メモリ名称   },
                                                                                } ) );
            
            //TPデータ連続書き込み
            d.Add(StepData.PARTS_NO.P_TP_CWRITE, new PartsData(Msg.TPデータ連続書き込み, new ParamLibrary()
                                                                                {
                                                                                    { "tpName" , Msg.タッチパネル名称 },
                                                                                    { "memName", Msg.先頭メモリ選択   },
                                                                                    { "value"  , Msg.値 },
                                                                                    { "num"    , Msg.個数 },
                                                                                } ) );

            //TPデータ連続取得
            d.Add(StepData.PARTS_NO.P_TP_CREAD, new PartsData(Msg.TPデータ連続取得, new ParamLibrary()
                                                                                {
                                                                                    { "tpName" , Msg.タッチパネル名称 },
                                                                                    { "umName" , Msg.先頭格納ユーザメモリ },
                                                                                    { "memName", Msg.先頭メモリ選択   },
                                                                                    { "num"    , Msg.個数 },
                                                                                } ) );

            //プログラム動作
            d.Add(StepData.PARTS_NO.P_TASK_CTRL, new PartsData(Msg.プログラム操作, new ParamLibrary()
                                                                                {                                                                                    
                                                                                    { "taskName" , Msg.タスク名 },
		                                                                            { "operation", Msg.操作     },
                                                                                } ) );

            //サブルーチン
            d.Add(StepData.PARTS_NO.P_SUB, new PartsData(Msg.サブルーチン, new ParamLibrary()
                                                                                {                                                                                    
                                                                                    { "srName", Msg.サブルーチン名称 },
                                                                                } ) );

            //非常停止状態取得
            d.Add(StepData.PARTS_NO.P_GET_EMG, new PartsData(Msg.非常停止状態取得, new ParamLibrary()
                                                                                {
                                                                                    { "umName", Msg.格納ユーザメモリ名称 },
                                                                                } ) );

            //非常停止解除
            d.Add(StepData.PARTS_NO.P_CLR_EMG, new PartsData(Msg.非常停止状態解除, new ParamLibrary()
                                                                                {
                                                                                    { "umName", Msg.格納ユーザメモリ名称 },
                                                                                } ) );
            
            //タイマ状態判断
            d.Add(StepData.PARTS_NO.J_TIMER, new PartsData(Msg.タイマ状態判断, new ParamLibrary()
                                                                                {
                                                                                    { "timerName", Msg.タイマ名称 },
                                                                                    { "judge"    , Msg.判断       },
                                                                                    { "value"    , Msg.比較値     },
                                                                                } ) );

            //プログラム判断
            d.Add(StepData.PARTS_NO.J_TASK, new PartsData(Msg.プログラム状態判断, new ParamLibrary()
                                                                                {
                                                                                    { "taskName", Msg.タスク名 },
                                                                                    { "state"   , Msg.状態     },
                                                                                } ) );

            //TPデータ判定
            d.Add(StepData.PARTS_NO.J_TP_DATA, new PartsData(Msg.TPデータ状態判断, new ParamLibrary()
                                                                                {
                                                                                    { "tpName" , Msg.タッチパネル名称 },
                                                                                    { "memName", Msg.取得メモリ名称   },
		                                                                            { "judge"  , Msg.判断             },
		                                                                            { "value"  , Msg.比較値           },
                                                                                } ) );

            //非常停止状態判断
            d.Add(StepData.PARTS_NO.J_EMG, new PartsData(Msg.非常停止状態, new ParamLibrary()
                                                                                {
                                                                                    { "state", Msg.状態 },
                                                                                } ) );

            //非常停止解除可判断
            d.Add(StepData.PARTS_NO.J_EMG_CLR_EN, new PartsData(Msg.非常停止解除可, new ParamLibrary()
                                                                                {
                                                                                } ) );
            
            //ドウェル
            d.Add(StepData.PARTS_NO.P_TIMER_DWELL, new PartsData(Msg.ドウェル, new ParamLibrary()
                                                                                {
		                                                                            { "value", Msg.ドウェル時間 },
                                                                                } ) );

            //タイマ値取得
            d.Add(StepData.PARTS_NO.P_GET_TIMER_VALUE, new PartsData(Msg.タイマ値取得, new ParamLibrary()
                                                                                {
                                                                                    { "timerName", Msg.タイマ名称 },
                                                                                    { "umName"   , Msg.格納先ユーザメモリ },
                                                                                } ) );

            // Assigning Data is the last step. From here on, P_AXIS_INCH, for example, holds INC駆動
            // with the seven-entry axis library, while P_AXIS_INT holds only axisName. END and
            // START are built with the name-only PartsData constructor, and J_EMG_CLR_EN gets an
            // empty ParamLibrary. MOD, ABS, the trigonometric parts and the bit operators pass
            // literal names instead of Msg constants. P_CALC_EXP lists umName before value, the
            // reverse of the other calculation parts.
            Data = d;
        }

        /// <summary>
        /// 定数文字群
        /// </summary>
        private static class Msg
        {
            /// <summary>
            /// Msg holds compile-time constants, so each use is inlined at the call site, and
            /// because Msg is private only PartsLibrary can use them. Most values equal their
            /// identifiers. Values containing '/', '+' or '-' differ, because identifiers cannot
            /// hold those characters. 軸名称 labels axisName in getAxisLib and in every other axis
            /// part.
            /// </summary>
            public const string 軸名称 = "軸名称";
            /// <summary>
            /// Label for initSpeed, used only in getAxisLib's common block.
            /// </summary>
            public const string 初速度 = "初速度";
            /// <summary>
            /// Labels speed in getAxisLib and again in P_AXIS_SPD_OVRD, so renaming it changes
            /// both.
            /// </summary>
            public const string 速度 = "速度";
            /// <summary>
            /// Labels accelMode. ParamValueToName shows the values of this key as 直線 or Ｓ字.
            /// </summary>
            public const string 加速モード = "加速モード";
            /// <summary>
            /// Shared by getAxisLib and P_AXIS_STOP for accelSetMode, whose values show as 加速時間 or
            /// 加速レート.
            /// </summary>
            public const string 加速設定モード = "加速設定モード";
            /// <summary>
            /// The value contains a slash that the identifier cannot. It labels accelRate in
            /// getAxisLib and in P_AXIS_STOP.
            /// </summary>
            public const string 加速時間加速レート = "加速時間/加速レート";
            /// <summary>
            /// Set through the indexer only for the JOG and ORG drives.
            /// </summary>
            public const string 動作方向 = "動作方向";
            /// <summary>
            /// Added only for P_AXIS_INCH.
            /// </summary>
            public const string 移動量 = "移動量";
            /// <summary>
            /// Labels pos for P_AXIS_ABS and P_WRITE_AXIS_POS. J_AXIS_POS labels its pos with 座標
            /// instead.
            /// </summary>
            public const string 位置 = "位置";
            /// <summary>
            /// Name of END, which is created with the name-only PartsData constructor.
            /// </summary>
            public const string エンド = "エンド";
            /// <summary>
            /// Has two roles: it is START's part name and the text for state code 1 in
            /// ParamValueToName, so editing it changes both.
            /// </summary>
            public const string 開始 = "開始";
            public const string ビット出力 = "ビット出力";
            /// <summary>
            /// Labels bitName in both P_BIT_OUT and P_BLINK_OUT.
            /// </summary>
            public const string 出力ビット = "出力ビット";
            /// <summary>
            /// Used for outPut, data and value across P_BIT_OUT, P_PORT_OUT, the four axis output
            /// parts and P_TP_WRITE, so renaming it relabels all of them.
            /// </summary>
            public const string 出力値 = "出力値";
            public const string ポート出力 = "ポート出力";
            /// <summary>
            /// Labels portName in both P_PORT_OUT and P_GET_PORT_OUT.
            /// </summary>
            public const string 出力ポート名 = "出力ポート名";
            public const string ブリンク出力 = "ブリンク出力";
            /// <summary>
            /// Labels state in P_BLINK_OUT, whose values 0 and 1 show as 停止 and 開始.
            /// </summary>
            public const string 動作 = "動作";
            /// <summary>
            /// ON時間 and OFF時間 label onTime and offTime in P_BLINK_OUT. They use ASCII letters,
            /// unlike the full-width ＯＮ and ＯＦＦ value texts below.
            /// </summary>
            public const string ON時間 = "ON時間";
            public const string OFF時間 = "OFF時間";
            public const string 入力ポート取得 = "入力ポート取得";
            /// <summary>
            /// Labels portName in P_GET_PORT_IN only.
            /// </summary>
            public const string 入力ポート名 = "入力ポート名";
            /// <summary>
            /// Labels umName in the two port reads, P_GET_AXIS_POS, P_TP_READ, P_GET_EMG and
            /// P_CLR_EMG. Other parts use the shorter 格納ユーザメモリ.
            /// </summary>
            public const string 格納ユーザメモリ名称 = "格納ユーザメモリ名称";
            public const string 出力ポート取得 = "出力ポート取得";
            public const string 入力ビット判定 = "入力ビット判定";
            /// <summary>
            /// Labels bitName in J_BIT_IN only.
            /// </summary>
            public const string 入力ビット名称 = "入力ビット名称";
            /// <summary>
            /// Shared operand label for many judge parts: inPut of J_BIT_IN, outPut of J_BIT_OUT,
            /// status of J_BRINK_STATUS, state of J_AXIS_BUSY, and value of J_AD_VAL,
            /// J_SCI_RECEIVE_COUNT, J_CALC_UM, J_TIMER and J_TP_DATA.
            /// </summary>
            public const string 比較値 = "比較値";
            /// <summary>
            /// Used twice in J_BIT_OUT, as the part name and as the bitName label.
            /// </summary>
            public const string 出力ビット判定 = "出力ビット判定";
            /// <summary>
            /// Likewise serves as both the part name of J_BRINK_STATUS and its bitName label.
            /// </summary>
            public const string ブリンク状態 = "ブリンク状態";
            /// <summary>
            /// Names of the four drive parts that get their parameters from getAxisLib, together
            /// with the three constants that follow.
            /// </summary>
            public const string JOG駆動 = "JOG駆動";
            public const string INC駆動 = "INC駆動";
            public const string ABS駆動 = "ABS駆動";
            public const string ORG駆動 = "ORG駆動";
            /// <summary>
            /// Name of P_AXIS_INT, which lists only axisName and is not built through getAxisLib.
            /// </summary>
            public const string 補間駆動 = "補間駆動";
            /// <summary>
            /// Used three times: as P_AXIS_STOP's name and as the text for code 0 of both state and
            /// operation in ParamValueToName.
            /// </summary>
            public const string 停止 = "停止";
            /// <summary>
            /// Labels stopKind, whose codes show as 減速停止 or 即停止.
            /// </summary>
            public const string 停止方法 = "停止方法";
            /// <summary>
            /// Name of P_AXIS_SPD_OVRD, which takes axisName and speed.
            /// </summary>
            public const string 速度オーバーライド = "速度オーバーライド";
            public const string 位置オーバーライド = "位置オーバーライド";
            /// <summary>
            /// Labels abs_inc in P_AXIS_POS_OVRD, whose codes 0 and 1 show as 絶対 and 相対.
            /// </summary>
            public const string 相対絶対 = "相対/絶対";
            /// <summary>
            /// Labels distance in P_AXIS_POS_OVRD. P_AXIS_INCH gives the same key the label 移動量.
            /// </summary>
            public const string 移動量位置 = "移動量/位置";
            public const string 現在地書き込み = "現在地書き込み";
            /// <summary>
            /// Labels counterSel in three axis parts. Its values show as 司令, フィードバック or 両方.
            /// </summary>
            public const string カウンタ選択 = "カウンタ選択";
            /// <summary>
            /// This and the next three constants name axis output parts that each take axisName and
            /// outPut, with outPut shown as ＯＮ or ＯＦＦ.
            /// </summary>
            public const string ALMクリア出力 = "ALMクリア出力";
            public const string サーボ出力 = "サーボ出力";
            public const string ブレーキ解除出力 = "ブレーキ解除出力";
            public const string 偏差クリア出力 = "偏差クリア出力";
            /// <summary>
            /// Name of P_GET_AXIS_POS, which reads a counter chosen by counterSel into umName.
            /// </summary>
            public const string 軸位置取得 = "軸位置取得";
            /// <summary>
            /// Name of J_AXIS_BUSY, whose state is labelled 比較値.
            /// </summary>
            public const string 軸動作状態判定 = "軸動作状態判定";
            /// <summary>
            /// Name of J_AXIS_POS, the only axis judge with both a judge operator and a counter
            /// choice.
            /// </summary>
            public const string 軸位置 = "軸位置";
            /// <summary>
            /// Labels judge in six judge parts. J_CALC_UM, J_TIMER and J_TP_DATA use 判断 for the
            /// same key.
            /// </summary>
            public const string 比較 = "比較";
            /// <summary>
            /// Labels pos in J_AXIS_POS only.
            /// </summary>
            public const string 座標 = "座標";
            /// <summary>
            /// This and the next four names (+EL, -EL, ORG and INP) belong to input-state judges
            /// that each take axisName and inPut.
            /// </summary>
            public const string 軸ALM判断 = "軸ALM判断";
            /// <summary>
            /// Labels inPut in those five axis judges, whose values show as ＯＮ or ＯＦＦ.
            /// </summary>
            public const string 入力状態 = "入力状態";
            /// <summary>
            /// The value begins with '+', which an identifier cannot, so the constant name spells
            /// it out.
            /// </summary>
            public const string プラスEL判断 = "+EL判断";
            /// <summary>
            /// The value begins with '-', spelled out in the identifier for the same reason.
            /// </summary>
            public const string マイナスEL判断 = "-EL判断";
            public const string ORG判断 = "ORG判断";
            public const string INP判断 = "INP判断";
            /// <summary>
            /// Name of J_AXIS_ALM_CLR. With the servo, brake and deviation judges below, it takes
            /// outPut labelled 出力状態.
            /// </summary>
            public const string ALMクリア判断 = "ALMクリア判断";
            /// <summary>
            /// Labels outPut in those four judges and also state in J_AXIS_ORG_ING. Through the
            /// state mapping, that state shows as 停止 or 開始.
            /// </summary>
            public const string 出力状態 = "出力状態";
            public const string サーボ出力状態判断 = "サーボ出力状態判断";
            public const string ブレーキ解除判断 = "ブレーキ解除判断";
            public const string 偏差クリア判断 = "偏差クリア判断";
            /// <summary>
            /// Name of J_AXIS_ORG_ING.
            /// </summary>
            public const string 原点復帰状態判断 = "原点復帰状態判断";
            /// <summary>
            /// The slash in the value again differs from the identifier, as in the other A/D and
            /// D/A names below.
            /// </summary>
            public const string ADプリセット = "A/Dプリセット";
            /// <summary>
            /// Upper-case label for chName in the A/D, D/A and serial parts. The counter parts use
            /// the separate lower-case ch名称.
            /// </summary>
            public const string CH名称 = "CH名称";
            /// <summary>
            /// Used only by the three counter parts, P_WRITE_CNT_VAL, P_GET_CNT_VAL and J_CNT_VAL.
            /// </summary>
            public const string ch名称 = "ch名称";
            /// <summary>
            /// Labels value in P_AD_PRESET, P_OUT_DA, P_SLOPE_DA and J_DA_VAL. J_AD_VAL uses 比較値
            /// for its value instead.
            /// </summary>
            public const string 設定値 = "設定値";
            public const string AD値取得 = "A/D値取得";
            /// <summary>
            /// Labels umName only in the A/D and D/A read parts.
            /// </summary>
            public const string 格納UM名称 = "格納UM名称";
            public const string AD値判断 = "A/D値判断";
            public const string DA指定出力 = "D/A指定出力";
            public const string DAスロープ出力 = "D/Aスロープ出力";
            /// <summary>
            /// Labels time, which appears only in P_SLOPE_DA.
            /// </summary>
            public const string 到達時間 = "到達時間";
            /// <summary>
            /// Name of P_SLOPE_STOP_DA, which takes chName alone.
            /// </summary>
            public const string DAスロープ停止 = "D/Aスロープ停止";
            public const string DA値取得 = "D/A値取得";
            public const string DA値判断 = "D/A値判断";
            public const string カウンタ値書き込み = "カウンタ値書き込み";
            /// <summary>
            /// Generic value label used by most calculation parts, P_CALC_MOVE, P_WRITE_CNT_VAL,
            /// P_SCI_GET_RECEIVE_COUNT and P_TP_CWRITE.
            /// </summary>
            public const string 値 = "値";
            public const string カウンタ値取得 = "カウンタ値取得";
            /// <summary>
            /// Labels umName in counter, serial, string and calculation parts.
            /// </summary>
            public const string 格納ユーザメモリ = "格納ユーザメモリ";
            public const string カウンタ値判断 = "カウンタ値判断";
            /// <summary>
            /// Labels value only in J_CNT_VAL.
            /// </summary>
            public const string 判断値 = "判断値";
            public const string 送信 = "送信";
            /// <summary>
            /// Labels string in P_SCI_SEND, P_STR_SUB, P_ATOI and P_GET_STR_LEN. P_STR_FIND uses
            /// 検索文字列 for its string.
            /// </summary>
            public const string 文字列 = "文字列";
            public const string データ取得 = "データ取得";
            /// <summary>
            /// Labels umName in P_SCI_GET_DATA and mmName in P_STR_SUB and P_ITOA.
            /// </summary>
            public const string 格納ユーザ文字列メモリ = "格納ユーザ文字列メモリ";
            /// <summary>
            /// Labels length in P_SCI_GET_DATA only.
            /// </summary>
            public const string 取得データ数 = "取得データ数";
            public const string データクリア = "データクリア";
            /// <summary>
            /// Name of P_SCI_GET_RECEIVE_COUNT, which takes chName, value and umName.
            /// </summary>
            public const string 受信データ数取得 = "受信データ数取得";
            public const string 受信データ数判断 = "受信データ数判断";
            /// <summary>
            /// Name of J_SCI_EMG. Like 送信完了確認 and 異常クリア, it names a serial part that takes chName
            /// alone.
            /// </summary>
            public const string 通信異常確認 = "通信異常確認";
            /// <summary>
            /// Name of P_SCI_GET_EMG, which also stores into umName.
            /// </summary>
            public const string 通信異常取得 = "通信異常取得";
            public const string 送信完了確認 = "送信完了確認";
            public const string 異常クリア = "異常クリア";
            public const string 文字列結合 = "文字列結合";
            /// <summary>
            /// A separate constant from 格納ユーザ文字列メモリ despite the similar words. Only P_STR_CONCAT
            /// uses it, for mmName.
            /// </summary>
            public const string 格納文字列ユーザメモリ = "格納文字列ユーザメモリ";
            /// <summary>
            /// 文字列1 and 文字列2 label string1 and string2 in both P_STR_CONCAT and J_STR_CMP.
            /// </summary>
            public const string 文字列1 = "文字列1";
            public const string 文字列2 = "文字列2";
            public const string 文字列切り出し = "文字列切り出し";
            /// <summary>
            /// Labels startPos in P_STR_SUB. P_STR_FIND labels its startPos with 検索開始位置.
            /// </summary>
            public const string 切り出し開始位置 = "切り出し開始位置";
            /// <summary>
            /// Labels value in P_STR_SUB.
            /// </summary>
            public const string 切り出す長さ = "切り出す長さ";
            public const string 文字列を数値へ変換 = "文字列を数値へ変換";
            /// <summary>
            /// Labels cardinalNum in both P_ATOI and P_ITOA.
            /// </summary>
            public const string 基数 = "基数";
            public const string 数値を文字列へ変換 = "数値を文字列へ変換";
            /// <summary>
            /// Labels value in P_ITOA.
            /// </summary>
            public const string 変換対象数値 = "変換対象数値";
            public const string 文字列長取得 = "文字列長取得";
            public const string 文字列比較 = "文字列比較";
            public const string 文字列検索 = "文字列検索";
            /// <summary>
            /// This and the next three constants label mmName, string, dirFind and startPos of
            /// P_STR_FIND.
            /// </summary>
            public const string 検索対象文字列メモリ = "検索対象文字列メモリ";
            public const string 検索文字列 = "検索文字列";
            /// <summary>
            /// dirFind values show as 前方検索 or 後方検索.
            /// </summary>
            public const string 検索方向 = "検索方向";
            public const string 検索開始位置 = "検索開始位置";
            public const string 文字列コピー = "文字列コピー";
            /// <summary>
            /// Labels mmName1 in P_STR_COPY and mmName in P_STR_SET.
            /// </summary>
            public const string 格納先頭ユーザ文字列メモリ = "格納先頭ユーザ文字列メモリ";
            /// <summary>
            /// Labels mmName2 in P_STR_COPY.
            /// </summary>
            public const string コピー元ユーザ文字列メモリ = "コピー元ユーザ文字列メモリ";
            /// <summary>
            /// Labels value in P_STR_COPY and value2 in P_STR_SET.
            /// </summary>
            public const string データ数 = "データ数";
            public const string 文字列セット = "文字列セット";
            /// <summary>
            /// Labels value1 in P_STR_SET.
            /// </summary>
            public const string セット文字列 = "セット文字列";
            /// <summary>
            /// With 減算, 乗算 and 除算, names the arithmetic parts, which take value and umName.
            /// </summary>
            public const string 加算 = "加算";
            public const string 減算 = "減算";
            public const string 乗算 = "乗算";
            public const string 除算 = "除算";
            /// <summary>
            /// Name of P_CALC_SQRT. The neighbouring trigonometric parts use literal names instead.
            /// </summary>
            public const string 平方根 = "平方根";
            /// <summary>
            /// 右シフト and 左シフト name the two shift parts, which take the same value and umName pair.
            /// </summary>
            public const string 右シフト = "右シフト";
            public const string 左シフト = "左シフト";
            /// <summary>
            /// Name of P_CALC_EXP.
            /// </summary>
            public const string 式の演算 = "式の演算";
            /// <summary>
            /// Labels value in P_CALC_EXP.
            /// </summary>
            public const string 式 = "式";
            /// <summary>
            /// Name of P_CALC_MOVE.
            /// </summary>
            public const string 代入 = "代入";
            public const string 最小値 = "最小値";
            public const string 最大値 = "最大値";
            public const string 平均 = "平均";
            /// <summary>
            /// Name of J_CALC_UM. 判断対象ユーザメモリ below labels its umName.
            /// </summary>
            public const string ユーザメモリ値判断 = "ユーザメモリ値判断";
            public const string 判断対象ユーザメモリ = "判断対象ユーザメモリ";
            /// <summary>
            /// Labels judge in J_CALC_UM, J_TIMER and J_TP_DATA, while the other judges use 比較.
            /// </summary>
            public const string 判断 = "判断";
            public const string タイマ操作 = "タイマ操作";
            /// <summary>
            /// Labels timerName in P_TIMER_CTRL, J_TIMER and P_GET_TIMER_VALUE.
            /// </summary>
            public const string タイマ名称 = "タイマ名称";
            /// <summary>
            /// Labels operation in P_TIMER_CTRL and P_TASK_CTRL. Its values show as 停止, 起動 or リセット.
            /// </summary>
            public const string 操作 = "操作";
            public const string ユーザメモリコピー = "ユーザメモリコピー";
            public const string ユーザメモリセット = "ユーザメモリセット";
            /// <summary>
            /// Name of P_TP_WRITE, whose value is labelled 出力値.
            /// </summary>
            public const string TPデータ書き込み = "TPデータ書き込み";
            /// <summary>
            /// Labels tpName in the five touch-panel parts.
            /// </summary>
            public const string タッチパネル名称 = "タッチパネル名称";
            /// <summary>
            /// Labels memName in P_TP_WRITE, P_TP_READ and J_TP_DATA.
            /// </summary>
            public const string 取得メモリ名称 = "取得メモリ名称";
            public const string TPデータ取得 = "TPデータ取得";
            /// <summary>
            /// Name of P_TP_CWRITE, which adds a num count to the single-write parameters.
            /// </summary>
            public const string TPデータ連続書き込み = "TPデータ連続書き込み";
            /// <summary>
            /// Labels memName in the two continuous TP parts instead of 取得メモリ名称.
            /// </summary>
            public const string 先頭メモリ選択 = "先頭メモリ選択";
            /// <summary>
            /// Labels num in P_TP_CWRITE and P_TP_CREAD.
            /// </summary>
            public const string 個数 = "個数";
            public const string TPデータ連続取得 = "TPデータ連続取得";
            /// <summary>
            /// Labels umName in P_TP_CREAD only.
            /// </summary>
            public const string 先頭格納ユーザメモリ = "先頭格納ユーザメモリ";
            /// <summary>
            /// Name of P_TASK_CTRL.
            /// </summary>
            public const string プログラム操作 = "プログラム操作";
            /// <summary>
            /// Labels taskName in P_TASK_CTRL and J_TASK.
            /// </summary>
            public const string タスク名 = "タスク名";
            public const string サブルーチン = "サブルーチン";
            /// <summary>
            /// Labels srName in P_SUB.
            /// </summary>
            public const string サブルーチン名称 = "サブルーチン名称";
            /// <summary>
            /// 非常停止状態取得 and 非常停止状態解除 name P_GET_EMG and P_CLR_EMG. Both label umName with
            /// 格納ユーザメモリ名称.
            /// </summary>
            public const string 非常停止状態取得 = "非常停止状態取得";
            public const string 非常停止状態解除 = "非常停止状態解除";
            public const string タイマ状態判断 = "タイマ状態判断";
            public const string プログラム状態判断 = "プログラム状態判断";
            /// <summary>
            /// Labels state in J_TASK and J_EMG, so both show 停止 or 開始 for codes 0 and 1.
            /// </summary>
            public const string 状態 = "状態";
            public const string TPデータ状態判断 = "TPデータ状態判断";
            public const string 非常停止状態 = "非常停止状態";
            /// <summary>
            /// Name of J_EMG_CLR_EN, whose ParamLibrary is empty.
            /// </summary>
            public const string 非常停止解除可 = "非常停止解除可";
            public const string ドウェル = "ドウェル";
            /// <summary>
            /// Labels value in P_TIMER_DWELL.
            /// </summary>
            public const string ドウェル時間 = "ドウェル時間";
            public const string タイマ値取得 = "タイマ値取得";
            /// <summary>
            /// Labels umName only in P_GET_TIMER_VALUE.
            /// </summary>
            public const string 格納先ユーザメモリ = "格納先ユーザメモリ";
            /// <summary>
            /// From here on, the constants are value texts returned by ParamValueToName rather than
            /// labels stored in the table. 絶対 and 相対 are abs_inc codes 0 and 1.
            /// </summary>
            public const string 絶対 = "絶対";
            public const string 相対 = "相対";
            /// <summary>
            /// 直線 and Ｓ字 are accelMode codes 0 and 1. The S in Ｓ字 is full-width.
            /// </summary>
            public const string 直線 = "直線";
            public const string Ｓ字 = "Ｓ字";
            /// <summary>
            /// 加速時間 and 加速レート are accelSetMode codes 0 and 1.
            /// </summary>
            public const string 加速時間 = "加速時間";
            public const string 加速レート = "加速レート";
            /// <summary>
            /// 減速停止 and 即停止 are stopKind codes 0 and 1.
            /// </summary>
            public const string 減速停止 = "減速停止";
            public const string 即停止= "即停止";
            /// <summary>
            /// Full-width text shown for code 0 of both inPut and outPut, with ＯＮ below for code 1.
            /// </summary>
            public const string ＯＦＦ = "ＯＦＦ";
            public const string ＯＮ = "ＯＮ";
            /// <summary>
            /// 起動 and リセット are operation codes 1 and 2. Code 0 reuses 停止.
            /// </summary>
            public const string 起動 = "起動";
            public const string リセット = "リセット";
            /// <summary>
            /// 司令, フィードバック and 両方 are counterSel codes 0, 1 and 2.
            /// </summary>
            public const string 司令 = "司令";
            public const string フィードバック = "フィードバック";
            public const string 両方 = "両方";
            /// <summary>
            /// 前方検索 and 後方検索 are dirFind codes 0 and 1.
            /// </summary>
            public const string 前方検索 = "前方検索";
            public const string 後方検索 = "後方検索";
            public const string 直値 = "直値";
            /// <summary>
            /// Prefix added in square brackets when dataKind is 1.
            /// </summary>
            public const string メモリ直接指定 = "メモリ直接指定";
            /// <summary>
            /// Prefix for dataKind 2. Its trailing space ends up inside the brackets, as in
            /// "[メモリ間接指定 ]b".
            /// </summary>
            public const string メモリ間接指定 = "メモリ間接指定 ";
        }
    }
}
