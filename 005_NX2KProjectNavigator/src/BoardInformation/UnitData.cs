/*
 * Holds per-unit hardware setup: each unit has eight expansion-board slots and a list of
 * touch-panel data. Board types derive from an abstract base whose BoardSel tag each constructor
 * sets to name the board kind. I/O boards keep 16 input names, 16 output names and 16
 * emergency-state flags. Axis boards keep one element per axis in every setting array, sized by
 * the constructor.
 */
using System.Collections.Generic;

namespace NX2K_Project_Navigator.BoardInformation
{
	public class UnitData
	{
		private ExtBoardData[] m_extBoard;
		private List<TPData> m_tpData;

		public ExtBoardData[] ExtBoard { get { return this.m_extBoard; } set { this.m_extBoard = value; } }
		public List<TPData> TPData { get { return this.m_tpData; } set { this.m_tpData = value; } }

		public UnitData()
		{
			// The eight slots start null, and a slot stays empty until a board object is assigned.
			this.m_extBoard = new ExtBoardData[8];
			this.m_tpData = new List<TPData>();
		}
	}


	public abstract class ExtBoardData
	{
		protected BOARD_SEL m_boardSel;
		public BOARD_SEL BoardSel { get { return this.m_boardSel; } set { this.m_boardSel = value; } }

		/// <summary>
		/// Tags the concrete board kind. NONE is the enum's zero value, so a subclass that never
		/// sets m_boardSel reports NONE.
		/// </summary>
		public enum BOARD_SEL { NONE, AXIS1, AXIS4, IO, AD, DA, CNT, SCI, AD2, IOPNP, UM, UT, TP, USM};

	}

	public class IOBoardData : ExtBoardData
	{
		protected string m_portName;
		protected string[] m_inBitName;
		protected string[] m_outBitName;
		/// <summary>
		/// Holds one flag per output bit, indexed like OutBitName.
		/// </summary>
		protected bool[] m_outBitEmgState;

		public string PortName { get { return m_portName; } set { m_portName = value; } }
		public string[] InBitName { get { return m_inBitName; } set { m_inBitName = value; } }
		public string[] OutBitName { get { return m_outBitName; } set { m_outBitName = value; } }
		public bool[] OutBitEmgState { get { return m_outBitEmgState; } set { m_outBitEmgState = value; } }

		public IOBoardData()
		{
			this.m_boardSel = ExtBoardData.BOARD_SEL.IO;
			this.m_inBitName = new string[16];
			this.m_outBitName = new string[16];
			this.m_outBitEmgState = new bool[16];
		}
	}

	public class IOPNPBoardData : IOBoardData
	{
		/// <summary>
		/// The IOBoardData constructor runs first and sets IO. This constructor then overwrites the
		/// tag with IOPNP and replaces the three arrays with fresh 16-element ones.
		/// </summary>
		public IOPNPBoardData()
		{
			this.m_boardSel = ExtBoardData.BOARD_SEL.IOPNP;
			this.m_inBitName = new string[16];
			this.m_outBitName = new string[16];
			this.m_outBitEmgState = new bool[16];
		}
	}

	public class AxisBoardData : ExtBoardData
	{
		private string[] m_chName;
		private double[] m_reso;
		private int[] m_pulseMode;
		private bool[] m_fbDir;
		public enum EVALUATION { EVA1, EVA2, EVA4 };
		private EVALUATION[] m_fbEva;
		private bool[] m_almLogic;
		private bool[] m_orgLogic;
		private bool[] m_elLogic;
		private bool[] m_zLogic;
		private bool[] m_devClrLogic;
		private bool[] m_svOnLogic;
		private bool[] m_almClrLogic;
		private bool[] m_breakLogic;
		private int[] m_elStopMode;
		private int[] m_orgMethod;
		private bool[] m_orgDir;
		private double[] m_orgSpeed;
		private int[] m_orgAccelTime;
		private int[] m_orgDecelTime;
	    private double[] m_MaxSpeed;
	    private double[] m_MinSpeed;

		public string[] ChName { get { return this.m_chName; } set { this.m_chName = value; } }
		public double[] Reso { get { return this.m_reso; } set { this.m_reso = value; } }
		public int[] PulseMode { get { return this.m_pulseMode; } set { this.m_pulseMode = value; } }
		public bool[] FBDir { get { return this.m_fbDir; } set { this.m_fbDir = value; } }
		public EVALUATION[] FBEva { get { return this.m_fbEva; } set { this.m_fbEva = value; } }
		public bool[] AlmLogic { get { return this.m_almLogic; } set { this.m_almLogic = value; } }
		public bool[] OrgLogic { get { return this.m_orgLogic; } set { this.m_orgLogic = value; } }
		public bool[] ELLogic { get { return this.m_elLogic; } set { this.m_elLogic = value; } }
		public bool[] InpUse { get; set; }
		public bool[] InpLogic { get; set; }
		public bool[] ZLogic { get { return this.m_zLogic; } set { this.m_zLogic = value; } }
		public bool[] DevClrLogic { get { return this.m_devClrLogic; } set { this.m_devClrLogic = value; } }
		public bool[] SvOnLogic { get { return this.m_svOnLogic; } set { this.m_svOnLogic = value; } }
		public bool[] AlmClrLogic { get { return this.m_almClrLogic; } set { this.m_almClrLogic = value; } }
		public bool[] BreakLogic { get { return this.m_breakLogic; } set { this.m_breakLogic = value; } }
		public int[] ELStopMode { get { return this.m_elStopMode; } set { this.m_elStopMode = value; } }
		public int[] OrgMethod { get { return this.m_orgMethod; } set { this.m_orgMethod = value; } }
		public bool[] OrgDir { get { return this.m_orgDir; } set { this.m_orgDir = value; } }
		public double[] OrgSpeed { get { return this.m_orgSpeed; } set { this.m_orgSpeed = value; } }
		public int[] OrgAccelTime { get { return this.m_orgAccelTime; } set { this.m_orgAccelTime = value; } }
		public int[] OrgDecelTime { get { return this.m_orgDecelTime; } set { this.m_orgDecelTime = value; } }
        public double[] MaxSpeed { get { return this.m_MaxSpeed; } set { this.m_MaxSpeed = value; } }
        public double[] MinSpeed { get { return this.m_MinSpeed; } set { this.m_MinSpeed = value; } }

		/// <summary>
		/// axisNum is the length of every per-axis array. A count of 1 selects AXIS1 and any other
		/// count selects AXIS4, so 2 and 4 both tag as AXIS4. A negative count makes array creation
		/// throw OverflowException.
		/// </summary>
		public AxisBoardData(int axisNum)
		{
			this.m_boardSel = axisNum == 1 ? ExtBoardData.BOARD_SEL.AXIS1 : ExtBoardData.BOARD_SEL.AXIS4;

			this.m_chName = new string[axisNum];
			this.m_reso = new double[axisNum];
			this.m_pulseMode = new int[axisNum];
			this.m_fbDir = new bool[axisNum];
			this.m_fbEva = new EVALUATION[axisNum];
			this.m_almLogic = new bool[axisNum];
			this.m_orgLogic = new bool[axisNum];
			this.m_elLogic = new bool[axisNum];
			this.InpUse = new bool[axisNum];
			this.InpLogic = new bool[axisNum];
			this.m_zLogic = new bool[axisNum];
			this.m_devClrLogic = new bool[axisNum];
			this.m_svOnLogic = new bool[axisNum];
			this.m_almClrLogic = new bool[axisNum];
			this.m_breakLogic = new bool[axisNum];
			this.m_elStopMode = new int[axisNum];
			this.m_orgMethod = new int[axisNum];
			this.m_orgDir = new bool[axisNum];
			this.m_orgSpeed = new double[axisNum];
			this.m_orgAccelTime = new int[axisNum];
			this.m_orgDecelTime = new int[axisNum];
			this.m_MaxSpeed = new double[axisNum];
			this.m_MinSpeed = new double[axisNum];

			// Sets resolution 1.0, FBDir true and EVA4 feedback evaluation on each axis. All other
			// settings keep their zero values: 0, false or null.
			for (int ax = 0; ax < axisNum; ++ax)
			{
				this.m_reso[ax] = 1.0d;
				this.m_fbDir[ax] = true;
				this.m_fbEva[ax] = EVALUATION.EVA4;
			}
		}
	}
}
