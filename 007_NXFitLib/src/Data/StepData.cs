/*
 * Holds one step of a task program as an object for the XML serializer: the part it runs, the
 * controller command number derived from that part, its parameter list, a start event, two end
 * events, an address, a step ID and two follow-on step numbers. Assigning PartsNo looks the part
 * up in a per-instance table and stores the matching command number, falling back to 0 for parts
 * the table lacks. GetPartsKind classifies the step by the first letter of the part's enum name: P
 * means a process part and J means a judge part. The constructor builds the table, so every
 * instance can resolve PartsNo, including instances the serializer creates.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NX_Fit_Lib.Data
{
  /// <summary>
  /// ステップデータ
  /// </summary>
  public class StepData
  {
    /// <summary>
    /// Stored as a plain int, so a part number outside PARTS_NO is kept as given.
    /// </summary>
    private int m_partsNo;
    /// <summary>
    /// Task内のパーツNO or LabelID
    /// </summary>
    public int PartsNo
    {
      get { return m_partsNo; }
      set {
        m_partsNo = value;
        // A part number missing from the table throws on lookup and lands in the catch, so it runs
        // as command 0. For example, pCalcVV_add (300) has no entry and yields 0, while P_CALC_ADD
        // (70) yields 3.
        try
        {
          m_commandNo = m_cmdNoAllocation[m_partsNo];
        }
        catch
        {
          m_commandNo = 0;
        }
      }
    }

    /// <summary>
    /// コマンドNO
    /// </summary>
    public enum COMMAND_NO
    {
      /// <summary>
      /// These are the values CommandNo takes through the allocation table. For example, P_AXIS_INT
      /// maps to 6 (AXIS_MOVE), while the other axis process parts map to 4 (MOVE1).
      /// </summary>
      NOP          = 0,
      JUDGE        = 1,
      CALC1        = 2,
      CALC2        = 3,
      MOVE1        = 4,
      MOVE2        = 5,
      AXIS_MOVE    = 6,
      PROC_WAIT    = 7,
      STR          = 8,        // 文字列関連        //*1.3.5.1 文字列関連追加 2017.11.30
      CALC_EXP     = 9,         //手旗信号用 2020.0604 方程式   //手旗信号用 20200624
      GET_UNIT     = 10,
      GET_TASK     = 11,
      MOVE3        = 12,
      /// <summary>
      /// Numbering jumps from 12 to 15, so 13 and 14 have no name here.
      /// </summary>
      TASK_CTRL    = 15,
      EMG_CLR      = 16,
      STACK        = 17         // Stack＋文字列関連
    }

    /// <summary>
    /// パーツNO
    /// </summary>
    public enum PARTS_NO
    {
      /// <summary>
      /// Each value is a part number as stored in PartsNo and as a key in the allocation table.
      /// GetPartsKind reads the leading P or J of a member's name, so renaming a member can change
      /// its kind.
      /// </summary>
      START           = 0,
      P_BIT_OUT       = 1,
      P_PORT_OUT      = 2,
      P_BLINK_OUT     = 3,
      P_GET_PORT_IN   = 4,    // NX2Kソフトとの互換用
      P_GET_PORT_OUT  = 5,
      J_BIT_IN        = 6,
      J_BIT_OUT       = 7,
      J_BRINK_STATUS  = 8,

      P_AXIS_JOG     = 10,
      P_AXIS_INCH    = 11,
      P_AXIS_ABS     = 12,
      P_AXIS_ORG     = 13,
      P_AXIS_INT     = 14,
      P_AXIS_STOP    = 15,
      P_AXIS_SPD_OVRD = 16,
      P_AXIS_POS_OVRD = 17,
      P_WRITE_AXIS_POS = 18,   // NX2Kソフトとの互換用
      P_OUT_AXIS_ALM_CLR = 19,
      P_OUT_AXIS_SV_ON   = 20,
      P_OUT_AXIS_BREAK   = 21,
      P_OUT_AXIS_DEV_CLR = 22,
      P_GET_AXIS_POS     = 23,

      J_AXIS_BUSY      = 24,
      J_AXIS_POS       = 25,
      J_AXIS_ALM       = 26,
      J_AXIS_ELP       = 27,
      J_AXIS_ELM       = 28,
      J_AXIS_ORG       = 29,
      J_AXIS_INP       = 30,

      J_AXIS_ALM_CLR   = 31,
      J_AXIS_SV_ON     = 32,
      J_AXIS_BREAK     = 33,
      J_AXIS_DEV_CLR   = 34,
      J_AXIS_ORG_ING   = 35,


      P_AD_PRESET    = 40,
      P_GET_AD_VAL   = 41,
      J_AD_VAL       = 42,

      P_OUT_DA       = 50,
      P_SLOPE_DA     = 51,
      P_GET_DA_VAL   = 52,
      J_DA_VAL       = 53,
      P_SLOPE_STOP_DA = 54,

      P_WRITE_CNT_VAL = 60,
      P_GET_CNT_VAL   = 61,
      J_CNT_VAL       = 62,

      P_CALC_ADD      = 70,
      P_CALC_SUB      = 71,
      P_CALC_MUL      = 72,
      P_CALC_DIV      = 73,
      P_CALC_MOD      = 74,
      P_CALC_ABS      = 75,
      P_CALC_SQRT     = 76,
      P_CALC_SIN      = 77,
      P_CALC_COS      = 78,
      P_CALC_TAN      = 79,
      P_CALC_ASIN     = 80,
      P_CALC_ACOS     = 81,
      P_CALC_ATAN     = 82,
      P_CALC_AND      = 83,
      P_CALC_OR       = 84,
      P_CALC_NOT      = 85,
      P_CALC_XOR      = 86,
      P_CALC_SHIFTR   = 87,
      P_CALC_SHIFTL   = 88,
      P_CALC_MOVE     = 89,
      P_CALC_MIN      = 90,
      P_CALC_MAX      = 91,
      P_CALC_AVG      = 92,
      J_CALC_UM       = 93,
      P_CALC_EXP      = 94, //手旗信号用 2020.0604

      P_TIMER_CTRL    = 100,

      P_UM_COPY       = 101,
      P_UM_SET        = 102,
      P_TP_WRITE      = 103,
      P_TP_READ       = 104,

      P_TASK_CTRL     = 105,
      P_SUB           = 106,

      P_GET_EMG       = 107,
      P_CLR_EMG       = 108,

      J_TIMER         = 109,
      J_TASK          = 110,
      J_TP_DATA       = 111,
      J_EMG           = 112,
      J_EMG_CLR_EN    = 113,

      P_TIMER_DWELL   = 114,
      P_GET_TIMER_VALUE = 115,

      P_TP_CWRITE     = 116,
      P_TP_CREAD      = 117,

      /// <summary>
      /// Declared ahead of the 120 range but numbered 200 and 201; only the explicit values matter
      /// to the table and to stored steps.
      /// </summary>
      P_WRITE_CPU_MEMORY    = 200,
      P_READ_CPU_MEMORY     = 201,

      P_SCI_SEND          = 120,
      P_SCI_GET_DATA      = 121,
      P_SCI_DATA_CLEAR    = 122,
      P_SCI_GET_RECEIVE_COUNT = 123,
      J_SCI_RECEIVE_COUNT     = 124,
      J_SCI_EMG           = 125,
      P_SCI_GET_EMG       = 126,
      J_SCI_CHECK_SENT    = 127,
      P_SCI_SET_EMG       = 128,

      P_STR_CONCAT        = 130,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_STR_SUB           = 131,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_ATOI        = 132,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_ITOA        = 133,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_GET_STR_LEN = 134,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      J_STR_CMP     = 135,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_STR_FIND    = 136,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_STR_COPY    = 137,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30
      P_STR_SET     = 138,    // 文字列関連    //*1.3.5.1 文字列関連追加 2017.11.30

      // Part names the navigator's compiler also handles that have no part of their own here
      // (no command allocation, so their CommandNo is 0).
      pCalcVV_add            = 300,
      pCalcVV_min            = 301,
      pCalcVV_mlt            = 302,
      pCalcVV_div            = 303,
      pCalcVV_mod            = 304,
      pCalcVVV_cmp           = 305,
      pCalcVCV_cmp           = 306,
      pCalcVVC_add           = 307,
      pCalcVVC_cmp           = 308,
      pCalcVVC_min           = 309,
      pCalcVV_cmp            = 310,
      pCalcVC_add            = 311,
      pCalcVC_min            = 312,
      pCalcVC_cmp            = 313,
      ROUND                  = 314,
      ROUND_UP               = 315,
      ROUND_DOWN             = 316,
      LOG                    = 317,
      LOG10                  = 318,
      EXP                    = 319,
      EXPX                   = 320,
      POW                    = 321,
      MAX                    = 322,
      TIMER_DEFINIT          = 323,
      TIMER_MODULATION       = 324,
      MATH_NEGATIVE          = 325,
      MATH_AS_LEFT           = 326,
      MATH_AS_RIGHT          = 327,
      MATH_SWAP              = 328,
      MATH_CALC_CONCAT       = 329,
      MATH_CONCAT_STRING     = 330,
      MATH_POWER             = 331,
      MATH_INVERSION         = 332,
      INPUT                  = 333,
      INPUT_SET_MOMENT       = 334,
      INPUT_GET_WORD         = 335,
      INPUT_GET_LONG         = 336,
      INPUT_WHILE            = 337,
      INPUT_POSSION          = 338,
      INPUT_BCR_READ         = 339,
      CALC_SET_2             = 340,
      CALC_SET_3             = 341,
      CALC_SET_4             = 342,
      CALC_SET_5             = 343,
      CALC_SET_CODE          = 344,
      CALC_SHIFT             = 345,
      CALC_CONV              = 346,
      CALC                   = 347,
      CALC_BIT_ON_OFF        = 348,
      CALC_CROSS_ROD         = 349,
      CALC_SET_H2            = 350,
      CALL_ENB_SET           = 351,
      CALL_ENB_RST           = 352,
      CALC_EVENT_WAIT        = 353,
      SYSTEM_AUTO_START_RUN  = 354,
      SYSTEM_AUTO_START_IDLE = 355,
      SYSTEM_AUTO_START_RST  = 356,
      SYSTEM_AUTO_START_ACK  = 357,
      SYSTEM_MANUAL          = 358,
      SYSTEM_OWN             = 359,
      SYSTEM_PRO_START_RUN   = 360,
      SYSTEM_PRO_START_IDLE  = 361,
      SYSTEM_PRO_START_RST   = 362,
      SYSTEM_PRO_START_ACK   = 363,
      SYSTEM_RESTART         = 364,
      USER_SET               = 365,
      COMMAND_JUMP           = 366,
      COMMAND_LABEL          = 367,
      NO_SET                 = 368,
      VISU_STOP              = 369,

      /// <summary>
      /// START and END both map to command 0, and neither name begins with P or J, so both count as
      /// OTHER.
      /// </summary>
      END             = 999
    }

    /// <summary>
    /// 軸移動パーツのパラメータ位置（軸名称の次から）
    /// </summary>
    public enum PARTS_AXIS
    {
      /// <summary>
      /// Counting the axis name as position 0, the members run from 1 to 6, and AXIS_PARAM_NUM
      /// comes out as 7, one past the last position.
      /// </summary>
      AXIS_VMIN = 1,          // 初速度
      AXIS_VMAX,              // 速度
      AXIS_ACCEL_MODE,        // 加速モード
      AXIS_ACCEL_SET_MODE,    // 加速設定モード
      AXIS_ACCEL_TIME,        // 加速時間/加速レート
      AXIS_POS,               // 動作方向/移動量/位置
      AXIS_PARAM_NUM,         // パラメータ数
    }

    /// <summary>
    /// パーツKIND
    /// </summary>
    public enum PARTS_KIND
    {
      /// <summary>
      /// GetPartsKind returns OTHER for every name that does not start with an upper-case P or J.
      /// </summary>
      OTHER = 0,
      PROC  = 1,
      JUDGE = 2
    }

    /// <summary>
    /// Written by the PartsNo setter as well as by CommandNo, so a value set through CommandNo is
    /// replaced the next time PartsNo is assigned.
    /// </summary>
    private int m_commandNo;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public int CommandNo
    {
      get { return m_commandNo; }
      set { m_commandNo = value; }
    }

    /// <summary>
    /// Stays 0 until assigned; nothing in this class derives it from the part.
    /// </summary>
    private int m_commandSubType;
    public int CommandSubType
    {
      get { return m_commandSubType; }
      set { m_commandSubType = value; }
    }

    /// <summary>
    /// Starts as an empty list from the constructor; the setter accepts null or any other list as
    /// is.
    /// </summary>
    private List<TypeBase> m_param;
    /// <summary>
    /// Taskで引数に定数指定がある場合、このプロパティで設定する。
    /// </summary>
    public List<TypeBase> Param
    {
      get { return m_param; }
      set { m_param = value; }
    }

    private EventSt m_startEvent;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public EventSt StartEvent
    {
      get { return m_startEvent; }
      set { m_startEvent = value; }
    }

    /// <summary>
    /// The constructor fills this with two fresh events; the setter does not check the length of a
    /// replacement array.
    /// </summary>
    private EventSt[] m_endEvent;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public EventSt[] EndEvent
    {
      get { return m_endEvent; }
      set { m_endEvent = value; }
    }

    private UInt32 m_adr;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public UInt32 Adr
    {
      get { return m_adr; }
      set { m_adr = value; }
    }

    private int m_stepID;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public int StepID
    {
      get { return m_stepID; }
      set { m_stepID = value; }
    }

    private int m_next_t;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public int Next_t
    {
      get { return m_next_t; }
      set { m_next_t = value; }
    }

    private int m_next_f;
    /// <summary>
    /// Taskで使用している場合、使用できない。
    /// </summary>
    public int Next_f
    {
      get { return m_next_f; }
      set { m_next_f = value; }
    }

    private string m_comment;
    /// <summary>
    /// Taskでは使用しない。
    /// </summary>
    public string Comment
    {
      get { return m_comment; }
      set { m_comment = value; }
    }

    [XmlIgnore]
    private Dictionary<int, int> m_cmdNoAllocation;
    /// <summary>
    /// Kept out of XML output. The constructor rebuilds the table, so a deserialized step has the
    /// full table before PartsNo is read in.
    /// </summary>
    [XmlIgnore]
    public Dictionary<int, int> CmdNoAllocation
    {
      get { return m_cmdNoAllocation; }
    }

    /// <summary>
    /// The table must exist before anything assigns PartsNo, which is why SetCmdNoAllocation runs
    /// first.
    /// </summary>
    public StepData()
    {
      SetCmdNoAllocation();

      m_param = new List<TypeBase>();
      m_startEvent = new EventSt();
      m_endEvent = new EventSt[2] { new EventSt(), new EventSt() };
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each part may be listed only once. A new part
    /// needs a line here, or it falls back to command 0. Judge parts map to 1 (JUDGE) and most
    /// process parts map to 4 (MOVE1); P_CALC_ABS maps to 2 and P_CALC_SUB maps to 3.
    /// </summary>
    private void SetCmdNoAllocation()
    {
      m_cmdNoAllocation = new Dictionary<int, int>();

      m_cmdNoAllocation.Add((int)PARTS_NO.START, 0);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_BIT_OUT, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_PORT_OUT, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_BLINK_OUT, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_PORT_IN, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_PORT_OUT, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_BIT_IN, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_BIT_OUT, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_BRINK_STATUS, 1);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_JOG, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_INCH, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_ABS, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_ORG, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_INT, 6);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_STOP, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_SPD_OVRD, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_AXIS_POS_OVRD, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_WRITE_AXIS_POS, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_OUT_AXIS_ALM_CLR, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_OUT_AXIS_SV_ON, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_OUT_AXIS_BREAK, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_OUT_AXIS_DEV_CLR, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_AXIS_POS, 4);

      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_BUSY, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_POS, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_ALM, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_ELP, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_ELM, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_ORG, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_INP, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_ALM_CLR, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_SV_ON, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_BREAK, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_DEV_CLR, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AXIS_ORG_ING, 1);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_AD_PRESET, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_AD_VAL, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_AD_VAL, 1);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_OUT_DA, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SLOPE_DA, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SLOPE_STOP_DA, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_DA_VAL, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_DA_VAL, 1);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_WRITE_CNT_VAL, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_CNT_VAL, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_CNT_VAL, 1);

      // The serial send and get-data parts use 8 (STR), the same command as most of the string
      // parts.
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SCI_SEND, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SCI_GET_DATA, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SCI_DATA_CLEAR, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SCI_GET_RECEIVE_COUNT, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_SCI_RECEIVE_COUNT, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SCI_GET_EMG, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_SCI_EMG, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_SCI_CHECK_SENT, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SCI_SET_EMG, 4);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_ADD, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_SUB, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_MUL, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_DIV, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_MOD, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_ABS, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_SQRT, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_SIN, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_COS, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_TAN, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_ASIN, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_ACOS, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_ATAN, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_AND, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_OR, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_NOT, 2);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_XOR, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_SHIFTR, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_SHIFTL, 3);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_MOVE, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_MIN, 5);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_MAX, 5);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_AVG, 5);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_CALC_UM, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CALC_EXP, 9);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_TIMER_CTRL, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_TIMER_DWELL, 7);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_TIMER_VALUE, 4);

      // P_UM_COPY and the two CPU memory parts share 12 (MOVE3), while P_UM_SET and the TP
      // C-read/write parts use 5 (MOVE2).
      m_cmdNoAllocation.Add((int)PARTS_NO.P_UM_COPY, 12);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_UM_SET, 5);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_TP_WRITE, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_TP_READ, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_TP_CWRITE, 5);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_TP_CREAD, 5);

      // P_TASK_CTRL, P_SUB and P_CLR_EMG map to 15, 17 and 16, which are TASK_CTRL, STACK and
      // EMG_CLR.
      m_cmdNoAllocation.Add((int)PARTS_NO.P_TASK_CTRL, 15);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_SUB, 17);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_EMG, 4);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_CLR_EMG, 16);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_WRITE_CPU_MEMORY, 12);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_READ_CPU_MEMORY, 12);

      m_cmdNoAllocation.Add((int)PARTS_NO.J_TIMER, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_TASK, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_TP_DATA, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_EMG, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_EMG_CLR_EN, 1);

      m_cmdNoAllocation.Add((int)PARTS_NO.P_STR_CONCAT, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_STR_SUB, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_ATOI, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_ITOA, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.J_STR_CMP, 1);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_STR_FIND, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_STR_COPY, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_STR_SET, 8);
      m_cmdNoAllocation.Add((int)PARTS_NO.P_GET_STR_LEN, 8);


      m_cmdNoAllocation.Add((int)PARTS_NO.END, 0);

    }


    /// <summary>
    /// パーツKIND取得
    /// </summary>
    public PARTS_KIND GetPartsKind()
    {
      PARTS_KIND ret = PARTS_KIND.OTHER;

      // Undefined values print as digits (9 gives "9"), and the 300-range names start with a
      // lower-case p. Neither matches the case-sensitive checks below, so both end as OTHER.
      string s = ((PARTS_NO)this.m_partsNo).ToString();
      string head = s.Substring(0, 1);

      if(head == "P")
      {
        ret = PARTS_KIND.PROC;
      }
      else if(head == "J")
      {
        ret = PARTS_KIND.JUDGE;
      }

      return ret;
    }
  }
}
