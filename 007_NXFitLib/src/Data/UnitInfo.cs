/*
 * Plain data holders describing one controller unit and its boards: a unit ID, firmware and CPLD
 * version numbers, a project ID array, a board array and a CorrespondFirmNo value. BoardInfo pairs
 * a board type with an FPGA version. Neither constructor sets anything, so the arrays start as
 * null and the numbers as 0 until a caller fills them.
 */
using NX_Fit_Lib.Data;
using System;

namespace NX_Fit_Lib.Data
{
  /// <summary>
  /// ユニット情報
  /// </summary>
  public class UnitInfo
  {
    public const int BOARD_ID_MAX = 15;

    private int m_unitID;
    public int UnitID
    {
      get { return m_unitID; }
      set { m_unitID = value; }
    }

    #region Firmware Version
    private int m_firmVer;
    public int FirmVer
    {
      get { return m_firmVer; }
      set { m_firmVer = value; }
    }
    #endregion Firmware Version

    #region CPLD Version
    private int m_cpldVer;
    public int CpldVer
    {
      get { return m_cpldVer; }
      set { m_cpldVer = value; }
    }
    #endregion CPLD Version

    #region Project ID
    private UInt32[] m_prjID;
    public UInt32[] PrjID
    {
      get { return m_prjID; }
      set { m_prjID = value; }
    }
    #endregion Project ID

    #region ボードID
    private BoardInfo[] m_boardInfo;
    public BoardInfo[] BoardInfo
    {
      get { return m_boardInfo; }
      set { m_boardInfo = value; }
    }
    #endregion ボードID

    private int m_correspondFirmNo;
    public int CorrespondFirmNo
    {
      get { return m_correspondFirmNo; }
      set { m_correspondFirmNo = value; }
    }

    public UnitInfo()
    {

    }

  }

  /// <summary>
  /// ボード情報
  /// </summary>
  public class BoardInfo
  {
    /// <summary>
    /// Members take implicit values from 0 (IO) to 9 (NONE), so inserting a member shifts every
    /// later value.
    /// </summary>
    public enum BOARD_Type
    {
      IO,

      /// <summary>
      /// I/O + パルス
      /// </summary>
      IOPNP,

      /// <summary>
      /// AD
      /// </summary>
      AD,

      /// <summary>
      /// AD2
      /// </summary>
      AD2,

      /// <summary>
      /// DA
      /// </summary>
      DA,

      /// <summary>
      /// パルスユニット1軸
      /// </summary>
      P1,

      /// <summary>
      /// パルスユニット4軸
      /// </summary>
      P4,

      /// <summary>
      /// カウンタユニット
      /// </summary>
      CNT,

      /// <summary>
      /// シリアル通信ユニット
      /// </summary>
      SCI,

      NONE
    };

    /// <summary>
    /// Defaults to IO, the 0 member, until set.
    /// </summary>
    public BOARD_Type BoardType { get; set; }

    private int m_FPGAVer;
    public int FPGAVer
    {
      get { return m_FPGAVer; }
      set { m_FPGAVer = value; }
    }

    public BoardInfo()
    {

    }
  }
}
