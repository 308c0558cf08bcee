/*
 * Builds a PDF report of a project's unit and board settings, user memories, user timers and
 * flowchart tasks as iTextSharp tables, using the layout helpers inherited from
 * BasePDFDocumentMaker. MakeDocument opens the document with the caller's page-event handler and
 * writes the sections in a fixed order: unit layout, per-unit board and touch panel settings, user
 * memory, user timers, then one section per flow task. Board settings are read through
 * string-keyed GetProperty calls, and a type dispatcher routes each board to an overload that lays
 * out a table for that board type. Flowchart images are loaded from files, embedded and disposed
 * one at a time. Each step's parameters are turned into table rows through PartsLibrary. The
 * emptyCell placeholder and the nesting set up by addSection, downChildrenBlock and upParentBlock
 * are shared across all of these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NX_Fit_Lib.Data;
using System.Diagnostics;

namespace NX2K_Project_Navigator.Doc
{
   /// <summary>
   /// Report writer for one project. Each Add method builds a PDFTableData row list, turns it into
   /// a table with getTable, and appends it at the current position of the document that
   /// MakeDocument has opened.
   /// </summary>
   public class DocumentBody : BasePDFDocumentMaker
   {
   /// <summary>
   /// 空（「--」を表示）のセル
   /// </summary>
   iTextSharp.text.pdf.PdfPCell emptyCell;

   #region ===== インターフェース関連 =====

   /// <summary>
   /// ユニット構成情報を追加します
   /// </summary>
   protected void AddUnitConfig(BoardInformation.UnitManager um)
   {
      // データ表
      for (int i = 1; i <= um.CurrentUnitSize; i++)
      {
         // Units are fetched by a 1-based index that runs from 1 to CurrentUnitSize, so a size of
         // zero produces no tables at all.
         BoardInformation.Unit currUnit = um.GetHandleUnit(i);

         PDFTableData data = new PDFTableData();
         // Every unit has eight board slots, and each slot gets a row even when it is empty, so
         // each unit table has nine rows.
         for (int j = 1; j <= 8; j++)
         {
            BoardInformation.ExtensionBoard currBrd = currUnit.GetHandleBoard(j);

            string brdName = string.Empty;
            // Type names containing "-" or "NONE" are treated as empty slots and show a blank
            // cell. Otherwise the suffix is appended, so a type "AD" becomes "ADボード".
            if (!currBrd.BoardTypeName.Contains("-") && !currBrd.BoardTypeName.Contains("NONE"))
            {
               brdName = currBrd.BoardTypeName + Msg.ボード;
            }

            // Each row holds two cells: a header cell with the slot label, such as "ボード3", and the
            // board name.
            data.Add(new PDFTableDataRow()
            {
               getHeaderCell(Msg.ボード + j),
               getNormalCell(brdName)
            });
         }
         // Only touch panel slot 1 exists, so this loop runs once.
         for (int j = 1; j <= 1; j++)
         {
            BoardInformation.TouchPanel currTP = currUnit.GetHandleTouchPanel(j);

            data.Add(new PDFTableDataRow()
            {
               getHeaderCell(Msg.タッチパネル + j),
               getNormalCell(currTP.Name)
            });
         }
         // The table title zero-pads the unit ID, so UnitID 3 gives "ユニット03".
         iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.ユニット + currUnit.UnitID.ToString("D2"), data);
         // Narrows the two-column table to 60 percent of the page width.
         dataTable.WidthPercentage = 60;
         // The caption is built from TableNo after getTable has been called, but it is added to
         // the document ahead of the table.
         addElement(getParagraph(Msg.表__にプロジェクトのユニット構成を示します前 + TableNo + Msg.表__にプロジェクトのユニット構成を示します後));
         addElement(dataTable);
      }
   }

   /// <summary>
   /// ユニット初期設定情報を追加します
   /// </summary>
   protected void AddUnitInitData(BoardInformation.UnitManager um)
   {
      // Walks the same 1-based unit range as AddUnitConfig and emits each unit's board and touch
      // panel detail tables.
      for (int i = 1; i <= um.CurrentUnitSize; i++)
      {
         BoardInformation.Unit currUnit = um.GetHandleUnit(i);
         // With several units, each unit gets its own child section, such as "ユニット01設定情報". With a
         // single unit, no unit heading is written and only the nesting level is lowered.
         if (um.CurrentUnitSize > 1)
         {
            // 複数ユニットあるときはユニット単位で章を分ける。
            addChildrenSection(Msg.ユニット__設定情報前 + i.ToString("D2") + Msg.ユニット__設定情報後);
         }
         else
         {
            // Gives the single-unit case the same lowered level as the multi-unit branch, so the
            // upParentBlock at the end of the loop applies to both paths.
            downChildrenBlock();
         }

         // ボード
         for (int j = 1; j <= 8; j++)
         {
            BoardInformation.ExtensionBoard currBrd = currUnit.GetHandleBoard(j);           
            if (!currBrd.BoardTypeName.Contains("-"))
            {
               addSection(Msg.ボード__ボード設定情報前 + j.ToString() + "\u3000" + currBrd.BoardTypeName + Msg.ボード);
            }
            // Board objects whose type is not one of the types the dispatcher checks produce no
            // table.
            AddBrdInitData(currBrd);
         }

         // タッチパネル
         bool 章追加済み = false;
         // Only one touch panel slot is read. The flag below keeps the section heading from being
         // written twice if more slots are ever iterated.
         for (int j = 1; j <= 1; j++)
         {
            BoardInformation.TouchPanel currTP = currUnit.GetHandleTouchPanel(j);
            // Panels with a null or empty name are skipped entirely, so no heading and no table
            // are written for an unconfigured panel.
            if (currTP.Name != null && currTP.Name != string.Empty)
            {
               // The heading is added lazily, only once a panel with a name is found.
               if (!章追加済み)
               {                  
                  addSection(Msg.タッチパネル設定情報);
                  章追加済み = true;
               }
               AddTouchPanelData(currTP);
            }
         }

         // Closes the level opened by either addChildrenSection or downChildrenBlock above.
         upParentBlock();
      }
   }


   /// <summary>
   /// ボードの初期設定情報を追加します
   /// </summary>
   protected void AddBrdInitData(BoardInformation.ExtensionBoard brd)
   {
      // Routes the board to a type-specific overload. The checks run in order and the first
      // matching type wins, so if one board class derives from another listed type, where it sits
      // in this chain decides which table layout is used.
      if (brd is BoardInformation.IOBoard)
      {
         AddBrdInitData((BoardInformation.IOBoard)brd);
      }
      else if (brd is BoardInformation.IOPNPBoard)
      {
         // IOPNPBoard instances are rendered with the IO board layout.
         AddBrdInitData((BoardInformation.IOBoard)(BoardInformation.IOPNPBoard)brd);
      }
      else if (brd is BoardInformation.ADBoard)
      {
         AddBrdInitData((BoardInformation.ADBoard)brd);
      }
      else if (brd is BoardInformation.AD2Board)
      {
         AddBrdInitData((BoardInformation.AD2Board)brd);
      }
      else if (brd is BoardInformation.DABoard)
      {
         AddBrdInitData((BoardInformation.DABoard)brd);
      }
      else if (brd is BoardInformation.P1Board)
      {
         AddBrdInitData((BoardInformation.P1Board)brd);
      }
      else if (brd is BoardInformation.P4Board)
      {
         AddBrdInitData((BoardInformation.P4Board)brd);
      }
      else if (brd is BoardInformation.CounterBoard)
      {
         AddBrdInitData((BoardInformation.CounterBoard)brd);
      }
      else if (brd is BoardInformation.SCIBoard)
      {
         AddBrdInitData((BoardInformation.SCIBoard)brd);
      }
   }

   /// <summary>
   /// ボードの初期設定情報を追加します：IO
   /// </summary>
   protected void AddBrdInitData(BoardInformation.IOBoard brd)
   {
      // Four-column table: a label column followed by value cells that span three columns, and
      // further below a 16-row input block and a 16-row output block.
      PDFTableData data = new PDFTableData();
      // ポート名称、コメント、フィルタ使用、フィルタ値
      data.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.ポート名称),
         getNormalCell((string)brd.GetProperty("portName"), 1, 3),
      });
      data.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.コメント),
         getNormalCell((string)brd.GetProperty("portComment"), 1, 3),
      });
      // The Msg constant's text is also the property key here, so changing the text of Msg.フィルタ使用
      // also changes which property is read. A filter flag of true shows 使用, and false shows 未使用.
      if ((bool)brd.GetProperty(Msg.フィルタ使用))
      {
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.フィルタ使用),
            getNormalCell(Msg.使用, 1, 3),
         });
      }
      else
      {
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.フィルタ使用),
            getNormalCell(Msg.未使用, 1, 3),
         });
      }
      // The filter value is read with the Msg.フィルタ値 text as its key and is cast to string.
      data.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.フィルタ値),
         getNormalCell((string)brd.GetProperty(Msg.フィルタ値), 1, 3),
      });


      // The section header spans all four columns.
      data.Add(new PDFTableDataRow()
      {
         getHeaderCell(Msg.入力ビット, 1, 4)
      });
      data.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.ビット),
         getSubHeaderCell(Msg.名称),
         getSubHeaderCell(Msg.コメント, 1, 2),
      });
      // Labels are 1-based while property keys are 0-based. The row labelled "01" reads
      // "in_bit00Name" and "in_bit00Comment", and "16" reads "in_bit15…".
      for (int i = 0; i < 16; i++)
      {
         // Plain strings and prepared cells are mixed in one row. The comment cell spans two
         // columns, so each row fills the four columns.
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell((i + 1).ToString("D2")),
            (string)brd.GetProperty("in_bit" + i.ToString("D2") + "Name"),
            getNormalCell((string)brd.GetProperty("in_bit" + i.ToString("D2") + "Comment"), 1, 2),
         });
      }


      // The output block uses four separate columns instead of a spanning comment, because it adds
      // an emergency-stop output column.
      data.Add(new PDFTableDataRow()
         {
            getHeaderCell(Msg.出力ビット, 1, 4)
         });
      // Column headers for the output block: bit, name, comment and emergency-stop output.
      data.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.ビット),
         getSubHeaderCell(Msg.名称),
         getSubHeaderCell(Msg.コメント),
         getSubHeaderCell(Msg.非常停止時出力)
      });
      for (int i = 0; i < 16; i++)
      {
         // The emergency-stop output key is built from the bit prefix plus the text of
         // Msg.非常停止時出力, for example "out_bit00非常停止時出力".
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell((i + 1).ToString("D2")),
            (string)brd.GetProperty("out_bit" + i.ToString("D2") + "Name"),
            (string)brd.GetProperty("out_bit" + i.ToString("D2") + "Comment"),
            (string)brd.GetProperty("out_bit" + i.ToString("D2") + Msg.非常停止時出力)
         });
      }

      // テーブル生成
      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.IOボード初期設定データ, data);
      // Relative widths of the four columns. They must match the four-cell rows above.
      dataTable.SetWidths(new float[] { 0.17f, 0.25f, 0.32f, 0.25f });

      addElement(dataTable);
   }

   /// <summary>
   /// ボードの初期設定情報を追加します：AD
   /// </summary>
   protected void AddBrdInitData(BoardInformation.ADBoard brd)
   {
      // Two-column table: for each of the two channels, a header spanning both columns followed by
      // six label/value rows.
      PDFTableData data = new PDFTableData();

      // CH1、CH2
      for (int i = 1; i <= 2; i++)
      {
         // The "D" format with no precision gives "1", not "01", so keys look like "ch1Name".
         string chName = "ch" + i.ToString("D");
         // The move-average count is stored as a byte and is converted for display by
         // BaseADBoard.GetMoveAvgUIValue. The cast throws if the property does not hold a byte.
         data.AddRange(new PDFTableData()
         {
            new PDFTableDataRow { getHeaderCell("CH" + i, 1, 2) },
            new PDFTableDataRow{ getSubHeaderCell(Msg.名称), (string)brd.GetProperty(chName + "Name") },
            new PDFTableDataRow{ getSubHeaderCell(Msg.コメント), (string)brd.GetProperty(chName + "Comment")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.最大スケール), (string)brd.GetProperty(chName + "Max")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.最小スケール), (string)brd.GetProperty(chName + "Min")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.単位), (string)brd.GetProperty(chName + "DispUnit")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.移動平均回数), 
               BoardInformation.BaseADBoard.GetMoveAvgUIValue((byte)brd.GetProperty(chName + "MoveAvgCnt"))}
         });
      }

      // CH1、CH2共通
      data.Add(new PDFTableDataRow()
      {
         getHeaderCell(Msg.CH1CH2共通設定, 1, 2)
      });
      // On this board the input range is one shared "Range" property for both channels, unlike
      // AD2, which reads a range per channel.
      data.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.入力レンジ),
         (string)brd.GetProperty("Range")
      });

      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.ADボード初期設定データ, data);
      // The 30/70 split sets the label and value columns, and the table takes 60 percent of the
      // page width.
      dataTable.SetWidths(new float[] { 0.3f, 0.7f });
      dataTable.WidthPercentage = 60;

      addElement(dataTable);

   }

   /// <summary>
   /// ボードの初期設定情報を追加します：AD2
   /// </summary>
   protected void AddBrdInitData(BoardInformation.AD2Board brd)
   {
      // Same layout as the AD board, but with eight channels, and each channel carries its own
      // "InputRange" row.
      PDFTableData data = new PDFTableData();

      // CH1～CH8
      for (int i = 1; i <= 8; i++)
      {
         string chName = "ch" + i.ToString("D");
         // Each channel adds eight rows: one header and seven label/value pairs.
         data.AddRange(new PDFTableData()
         {
            new PDFTableDataRow { getHeaderCell("CH" + i, 1, 2) },
            new PDFTableDataRow{ getSubHeaderCell(Msg.名称), (string)brd.GetProperty(chName + "Name") },
            new PDFTableDataRow{ getSubHeaderCell(Msg.コメント), (string)brd.GetProperty(chName + "Comment")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.最大スケール), (string)brd.GetProperty(chName + "Max")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.最小スケール), (string)brd.GetProperty(chName + "Min")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.単位), (string)brd.GetProperty(chName + "DispUnit")},
            new PDFTableDataRow{ getSubHeaderCell(Msg.移動平均回数), 
               BoardInformation.BaseADBoard.GetMoveAvgUIValue((byte)brd.GetProperty(chName + "MoveAvgCnt"))},
            new PDFTableDataRow{ getSubHeaderCell(Msg.入力レンジ),
               (string)brd.GetProperty(chName + "InputRange")}
         });
      }

      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.AD2ボード初期設定データ, data);
      dataTable.SetWidths(new float[] { 0.3f, 0.7f });
      dataTable.WidthPercentage = 60;
      addElement(dataTable);

   }

   /// <summary>
   /// ボードの初期設定情報を追加します：DA
   /// </summary>
   protected void AddBrdInitData(BoardInformation.DABoard brd)
   {
      // Two channels, each with a spanning header, six plain setting rows and two emergency-stop
      // rows.
      PDFTableData data = new PDFTableData();

      // CH1、CH2
      for (int i = 1; i <= 2; i++)
      {
         string chName = "ch" + i.ToString("D");
         data.Add(new PDFTableDataRow()
         {
            getHeaderCell("CH" + i, 1, 2)
         });
         data.AddRange(new PDFTableData()
         {
             new PDFTableDataRow{ getSubHeaderCell(Msg.名称), (string)brd.GetProperty(chName + "Name") },
             new PDFTableDataRow{ getSubHeaderCell(Msg.コメント), (string)brd.GetProperty(chName + "Comment")},
             new PDFTableDataRow{ getSubHeaderCell(Msg.最大スケール), (string)brd.GetProperty(chName + "Max")},
             new PDFTableDataRow{ getSubHeaderCell(Msg.最小スケール), (string)brd.GetProperty(chName + "Min")},
             new PDFTableDataRow{ getSubHeaderCell(Msg.単位), (string)brd.GetProperty(chName + "DispUnit")},
             new PDFTableDataRow{ getSubHeaderCell(Msg.出力レンジ), (string)brd.GetProperty(chName + "Range")}
         });
         // The hold flag key is chName plus the text of Msg.非常停止時出力保持有効, for example
         // "ch1非常停止時出力保持有効". True shows 保持する, and false shows 保持しない.
         if ((bool)brd.GetProperty(chName + Msg.非常停止時出力保持有効))
         {
            data.Add(new PDFTableDataRow() 
            {
               getSubHeaderCell(Msg.非常停止時に値を保持する),
               Msg.保持する
            });
         }
         else
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.非常停止時に値を保持する),
               Msg.保持しない
            });
         }
         // The emergency-stop output value is read with the key chName plus the text of
         // Msg.非常停止時出力.
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.非常停止時の出力値),
            (string)brd.GetProperty(chName + Msg.非常停止時出力)
         });
      }

      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.DAボード初期設定データ, data);
      dataTable.SetWidths(new float[] { 0.3f, 0.7f });
      dataTable.WidthPercentage = 60;

      addElement(dataTable);

   }

   /// <summary>
   /// P1ボード初期情報追加（とりまP4ボード用の1ch分だけ作る）
   /// </summary>
   protected void AddBrdInitData(BoardInformation.P1Board brd)
   {
      // Renders only channel 1 as a three-column axis table. No column widths are set, so
      // getTable's defaults apply.
      PDFTableData data = getAxisTableData(brd,1);
      addElement(getTable(Msg.P1ボード初期設定データ, data));
   }

   /// <summary>
   /// 1軸分のテーブルデータを取得します
   /// </summary>
   private PDFTableData getAxisTableData(BoardInformation.ExtensionBoard brd,int chNo)
   {
      // One scratch string is reused for every boolean-to-label conversion below. Each branch
      // assigns it before it is used.
      string logic;
      // Unlike the other builders, chNo.ToString() is used without a format, so chNo 2 gives
      // "ch2".
      string chName = "ch" + chNo.ToString();

      PDFTableData axisData = new PDFTableData();

      // Three-column layout. A group label cell spans N rows and one column, and the next N-1 rows
      // carry only two cells. Each group's row span must equal the number of rows in that group:
      // 動作設定 covers the five rows from output resolution to maximum speed.
      axisData.AddRange(new PDFTableData()
      {
         new PDFTableDataRow(){
            // The name and comment rows have no group cell, so their value cells span two columns
            // to fill the row.
            getSubHeaderCell(Msg.軸名称),
            getNormalCell((string)brd.GetProperty(chName + "Name"), 1, 2)
         },
         new PDFTableDataRow(){
            getSubHeaderCell(Msg.コメント),
            getNormalCell((string)brd.GetProperty(chName + "Comment"),1,2)
         },
         new PDFTableDataRow(){
            getSubHeaderCell(Msg.動作設定, 5, 1),
            getSubHeaderCell(Msg.出力パルス分解能),
            getNormalCell((string)brd.GetProperty(chName + Msg.出力分解能))
         },
         new PDFTableDataRow(){
            getSubHeaderCell(Msg.入力パルス分解能),
            getNormalCell((string)brd.GetProperty(chName + Msg.入力分解能))
         },
         new PDFTableDataRow(){
            getSubHeaderCell(Msg.表示単位),
            getNormalCell((string)brd.GetProperty(chName + "DispUnit"))
         },
         new PDFTableDataRow(){
            getSubHeaderCell(Msg.最小速度),
            getNormalCell((string)brd.GetProperty(chName + Msg.最小速度))
         },
         new PDFTableDataRow(){
            getSubHeaderCell(Msg.最大速度),
            getNormalCell((string)brd.GetProperty(chName + Msg.最大速度))
         }
      });


      // 6-row group: pulse mode, deviation clear, alarm clear, alarm input, INP input and brake
      // release. Adding or removing a row in this group needs the span changed to match.
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.ドライバIF設定, 6, 1),
         getSubHeaderCell(Msg.出力パルスモード),
         getNormalCell((string)brd.GetProperty(chName + Msg.出力パルスモード))
      });
      // True maps to 正論理 and false to 負論理. The same mapping is used for every signal-logic flag in
      // this method.
      if ((bool)brd.GetProperty(chName + Msg.偏差クリア出力信号論理))
      {
         logic = Msg.正論理;
      }
      else
      {
         logic = Msg.負論理;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.偏差クリア出力信号論理),
         getNormalCell(logic)
      });
      if ((bool)brd.GetProperty(chName + Msg.ALMクリア出力信号論理))
      {
         logic = Msg.正論理;
      }
      else
      {
         logic = Msg.負論理;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.アラームクリア出力信号論理),
         getNormalCell(logic)
      });
      if ((bool)brd.GetProperty(chName + Msg.ALM入力信号論理))
      {
         logic = Msg.正論理;
      }
      else
      {
         logic = Msg.負論理;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.アラーム入力信号論理),
         getNormalCell(logic)
      });

      // INP has three display states: 未使用 when INP input is off, and otherwise positive or
      // negative logic taken from a second flag.
      if ((bool)brd.GetProperty(chName + Msg.INP入力使用未使用))
      {
         if ((bool)brd.GetProperty(chName + Msg.INP入力信号論理))
         {
            logic = Msg.正論理;
         }
         else
         {
            logic = Msg.負論理;
         }
      }
      else
      {
         logic = Msg.未使用;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.INP入力信号論理),
         getNormalCell(logic)
      });

      if ((bool)brd.GetProperty(chName + Msg.ブレーキ解除出力信号論理))
      {
         logic = Msg.正論理;
      }
      else
      {
         logic = Msg.負論理;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.ブレーキ解除出力信号論理),
         getNormalCell(logic)
      });


      if ((bool)brd.GetProperty(chName + Msg.ORG入力信号論理))
      {
         logic = Msg.正論理;
      }
      else
      {
         logic = Msg.負論理;
      }
      // 3-row origin-return group: origin input logic, return method and Z-phase edge.
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.原点復帰設定, 3, 1),
         getSubHeaderCell(Msg.原点入力信号論理),
         getNormalCell(logic)
      });

      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.原点復帰方法),
         getNormalCell((string)brd.GetProperty(chName + Msg.原点復帰方法))
      });

      // For the Z phase the flag selects a signal edge instead of a logic level: true shows 立上り
      // and false shows 立下り.
      if ((bool)brd.GetProperty(chName + Msg.Z相入力信号論理))
      {
         logic = Msg.立上り;
      }
      else
      {
         logic = Msg.立下り;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.Z相入力信号論理),
         getNormalCell(logic)
      });



      // 2-row counter group. The count mode is read with the text of Msg.FB入力モード設定 as its key
      // suffix, but it is shown under the 入力パルスカウントモード label.
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.入力パルスカウンタ設定, 2, 1),
         getSubHeaderCell(Msg.入力パルスカウントモード),
         getNormalCell((string)brd.GetProperty(chName + Msg.FB入力モード設定))
      });
      if ((bool)brd.GetProperty(chName + Msg.FBカウント方向))
      {
         logic = Msg.プラス方向;
      }
      else
      {
         logic = Msg.マイナス方向;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.入力パルスカウント方向),
         getNormalCell(logic)
      });


      if ((bool)brd.GetProperty(chName + Msg.EL入力信号論理))
      {
         logic = Msg.正論理;
      }
      else
      {
         logic = Msg.負論理;
      }
      // 2-row group holding the EL input logic and the EL stop mode.
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.その他設定, 2, 1),
         getSubHeaderCell(Msg.EL入力信号論理),
         getNormalCell(logic)
      });
      // True shows 減速停止 and false shows 即停止.
      if ((bool)brd.GetProperty(chName + Msg.EL停止モード))
      {
         logic = Msg.減速停止;
      }
      else
      {
         logic = Msg.即停止;
      }
      axisData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.EL停止モード),
         getNormalCell(logic)
      });
      // Returns rows only, with no title and no widths. The caller decides on axis headers and
      // table layout.
      return axisData;
   }

   /// <summary>
   /// P4ボード初期情報
   /// </summary>
   protected void AddBrdInitData(BoardInformation.P4Board brd)
   {
      PDFTableData data = new PDFTableData();

      // 軸1～軸4
      for (int i = 1; i <= 4; i++)
      {
         // Each axis starts with a header spanning all three columns, followed by the same rows
         // that P1 uses, read from "ch1" through "ch4".
         data.Add(new PDFTableDataRow()
         {
            getHeaderCell(Msg.軸 + i.ToString(),1,3)
         });
         data.AddRange(getAxisTableData(brd, i));
         
      }

      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.P4ボード初期設定データ, data);
      // Label column 25 percent, with the two value columns sharing the rest equally.
      dataTable.SetWidths(new float[] { 0.25f, 0.425f, 0.425f });

      addElement(dataTable);
   }

   /// <summary>
   /// カウンタボード初期情報
   /// </summary>
   protected void AddBrdInitData(BoardInformation.CounterBoard brd)
   {
      // Four channels, each with a spanning header and eight label/value rows. Several keys are
      // built from chName plus Msg text, for example "ch1逓倍設定".
      PDFTableData data = new PDFTableData();

      // CH1～CH4
      for (int i = 1; i <= 4; i++)
      {
         string chName = "ch" + i.ToString("D");
         data.Add(new PDFTableDataRow()
         {
            getHeaderCell("CH" + i, 1, 2)
         });
         data.Add(new PDFTableDataRow()
         {
               getSubHeaderCell(Msg.名称),
               (string)brd.GetProperty(chName + "Name")
         });
         data.Add(new PDFTableDataRow()
         {
               getSubHeaderCell(Msg.コメント),
               (string)brd.GetProperty(chName + "Comment")
         });
         data.Add(new PDFTableDataRow()
         {
               getSubHeaderCell(Msg.単位),
               (string)brd.GetProperty(chName + "DispUnit")
         });
         data.Add(new PDFTableDataRow()
         {
               getSubHeaderCell(Msg.逓倍設定),
               (string)brd.GetProperty(chName + Msg.逓倍設定)
         });
         data.Add(new PDFTableDataRow()
         {
               getSubHeaderCell(Msg.分解能),
               (string)brd.GetProperty(chName + Msg.分解能),
         });
         // Direction true shows ＋方向 and false shows －方向.
         if ((bool)brd.GetProperty(chName + Msg.カウント方向))
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.カウント方向),
               Msg.プラス方向
            });
         }
         else
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.カウント方向),
               Msg.マイナス方向
            });
         }
         // Z-phase counter clear: true shows 有効 and false shows 無効.
         if ((bool)brd.GetProperty(chName + Msg.Z相カウンタクリア))
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.Z相カウンタクリア),
               Msg.有効
            });
         }
         else
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.Z相カウンタクリア),
               Msg.無効
            });
         }
         if ((bool)brd.GetProperty(chName + Msg.Z相入力論理))
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.Z相入力論理),
               Msg.正論理
            });
         }
         else
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.Z相入力論理),
               Msg.負論理
            });
         }
      }
      // Same two-column 30/70 layout at 60 percent width as the AD and DA tables.
      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.CNTボード初期設定データ, data);
      dataTable.SetWidths(new float[] { 0.3f, 0.7f });
      dataTable.WidthPercentage = 60;

      addElement(dataTable);
   }

   /// <summary>
   /// SCIボード初期情報
   /// </summary>
   protected void AddBrdInitData(BoardInformation.SCIBoard brd)
   {
      // Four serial channels. Which rows appear depends on each channel's encoding kind.
      PDFTableData data = new PDFTableData();
      // CH1～CH4
      for (int i = 1; i <= 4; i++)
      {
         string chName = "ch" + i.ToString("D");
         data.Add(new PDFTableDataRow()
         {
            getHeaderCell("CH" + i,1,2)
         });
         data.Add(new PDFTableDataRow()
         {
           getSubHeaderCell(Msg.名称),
           (string)brd.GetProperty(chName + "Name"),
         });
         data.Add(new PDFTableDataRow()
         {
           getSubHeaderCell(Msg.コメント),
           (string)brd.GetProperty(chName + "Comment"),
         });

         // The property is cast to char. 'A' adds the ASCII data-type row plus start and end
         // codes, 'B' adds only the binary data-type row, and any other value adds no data-type
         // row at all.
         char encodeKind = (char)brd.GetProperty(chName + Msg.エンコード);
         string keys;
         if (encodeKind == 'A')
         {
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.送受信データ種類),
               "ASCII",
            });
            keys = string.Empty;
            // Line-break characters are made visible. For example, a code of "\r\n" becomes "￥r￥n"
            // followed by an ideographic space. \n is replaced before \r, which gives the same
            // result for these two characters either way.
            foreach (string str in brd.GetStartCode(i))
            {
               string temp = str.Replace("\n", "￥n");
               temp = temp.Replace("\r", "￥r");
               keys += temp + "\u3000";
            }
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.スタートコード),
               keys
            });

            keys = string.Empty;
            foreach (string str in brd.GetEndCode(i))
            {
               string temp = str.Replace("\n", "￥n");
               temp = temp.Replace("\r", "￥r");
               keys += temp + "\u3000";
            }
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.エンドコード),
               keys,
            });
         }
         else if (encodeKind == 'B')
         {
            // Binary mode has no start or end codes, so only the data-type row is written.
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.送受信データ種類),
               Msg.バイナリ,
            });
         }
         
         // Baud rate, data length and stop bits are converted with ToString, so any stored type
         // works. Parity, by contrast, is cast to string.
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.ボーレート),
            brd.GetProperty(chName + Msg.ボーレート).ToString(),
         });
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.データ長),
            brd.GetProperty(chName + Msg.データ長).ToString(),
         });
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.ストップビット),
            brd.GetProperty(chName + Msg.ストップビット).ToString(),
         });
         data.Add(new PDFTableDataRow()
         {
            getSubHeaderCell(Msg.パリティ),
            (string)brd.GetProperty(chName + Msg.パリティ),
         });
      }
      // Same two-column 30/70 layout at 60 percent width.
      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.SCIボード初期設定データ, data);
      dataTable.SetWidths(new float[] { 0.3f, 0.7f });
      dataTable.WidthPercentage = 60;
      addElement(dataTable);
   }

   /// <summary>
   /// タッチパネル情報
   /// </summary>
   protected void AddTouchPanelData(BoardInformation.TouchPanel tp)
   {
      // Three-column table: five panel-info rows, one column-header row, then one row per listed
      // memory entry, with reserved runs collapsed.
      PDFTableData tableData = new PDFTableData();

      // These two values are passed to the memory cells and to the legend swatches at the end, so
      // each legend entry is drawn with the same value as the cells it labels.
      float keyboardHeight = 0.82f;
      float systemUseHeight = 0.92f;

      tableData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.タッチパネル名),
         getNormalCell(tp.Name,1,2)
      });

      tableData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.コメント),
         getNormalCell(tp.Comment,1,2)
      });

      // Each info row has a label followed by a value cell spanning two columns.
      tableData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.IPアドレス),
         getNormalCell(tp.IPAddress,1,2)
      });

      tableData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.タッチパネルメーカー名),
         getNormalCell(tp.MakerKind,1,2)
      });

      tableData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.ポート),
         getNormalCell(tp.Port,1,2)
      });

      // After this row the table holds exactly six rows. The empty-table check below relies on
      // that count.
      tableData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.アドレス),
         getSubHeaderCell(Msg.名称),
         getSubHeaderCell(Msg.コメント)
      });

      // Copying into a SortedDictionary lists the memories in ascending address order, which the
      // reserved-run detection depends on.
      SortedDictionary<int, BoardInformation.TouchPanelMemory> tps =
         new SortedDictionary<int, BoardInformation.TouchPanelMemory>(tp.UserMemories);

      bool 固定文字列を追加済み = false;
      foreach (int key in tps.Keys)
      {
         BoardInformation.TouchPanelMemory tpMem = tps[key];
         // An entry is skipped when both name and comment are null, or when both are empty
         // strings.
         if (tpMem.Name != null || tpMem.Comment != null)
         {
            if (!(tpMem.Name == string.Empty && tpMem.Comment == string.Empty))
            {
               switch (tpMem.Kind)
               {
                  // System data and system-use entries share one layout, with the name cell given
                  // systemUseHeight.
                  case BoardInformation.TouchPanelMemory.MEMORY_KIND.SYSTEM_DATA:
                  case BoardInformation.TouchPanelMemory.MEMORY_KIND.SYSTEM_USE:
                     tableData.Add(new PDFTableDataRow()
                     {
                        getSubHeaderCell(tpMem.Address.ToString()),
                        getNormalCell(tpMem.Name,systemUseHeight),
                        tpMem.Comment
                     });
                     break;
                  // A run of consecutive reserved addresses is shown as at most its first and last
                  // rows. For example, with reserved entries at 100, 101 and 102 and a user entry
                  // at 103, address 100 writes a row and sets the flag, 101 writes nothing, and
                  // 102 sees a non-reserved next address, writes its row and clears the flag.
                  case BoardInformation.TouchPanelMemory.MEMORY_KIND.SYSTEM_RESERVED:
                     {
                        int nextAdr = tpMem.Address + 1;
                        if (!固定文字列を追加済み)
                        {
                           // システム予約メモリの最初のデータ
                           tableData.Add(new PDFTableDataRow()
                           {
                              getSubHeaderCell(tpMem.Address.ToString()),
                              getNormalCell(Msg.システム予約メモリ, 1, 2,keyboardHeight),
                           });
                           // When a reserved block is a single address followed by a user entry, a
                           // "・・・" row is added so the block still shows two rows. For example,
                           // reserved 100 then user 101 gives rows "100" and "・・・".
                           if (tp.UserMemories.ContainsKey(nextAdr) &&
                              tp.UserMemories[nextAdr].Kind == BoardInformation.TouchPanelMemory.MEMORY_KIND.USER)
                           {
                              // 次のデータがユーザメモリなら（システム予約メモリが1つだけなら）
                              tableData.Add(new PDFTableDataRow()
                              {
                                 getSubHeaderCell("・・・"),
                                 getNormalCell(Msg.システム予約メモリ, 1, 2, keyboardHeight),
                              });
                           }
                           固定文字列を追加済み = true;
                        }
                        else if (!tp.UserMemories.ContainsKey(nextAdr) ||
                           (tp.UserMemories.ContainsKey(nextAdr) &&
                              tp.UserMemories[nextAdr].Kind != BoardInformation.TouchPanelMemory.MEMORY_KIND.SYSTEM_RESERVED) ||
                           tp.UserMemories.Keys.Max() == tpMem.Address)
                        {
                           // システム予約メモリの終わり
                           tableData.Add(new PDFTableDataRow()
                           { 
                              getSubHeaderCell(tpMem.Address.ToString()),
                              getNormalCell(Msg.システム予約メモリ, 1, 2, keyboardHeight),
                           });
                           // Clearing the flag lets a later, separate reserved run start its own
                           // first row.
                           固定文字列を追加済み = false;
                        }
                     }
                     break;
                  // User entries show the plain name and comment with no height value.
                  case BoardInformation.TouchPanelMemory.MEMORY_KIND.USER:
                     tableData.Add(new PDFTableDataRow()
                     {
                        getSubHeaderCell(tpMem.Address.ToString()),
                        tpMem.Name,
                        tpMem.Comment
                     });
                     break;
               }
            }
         }
      }

      // 1つもデータが挿入されなかったら
      if (tableData.Count == 6)
      {
         // Reached only when no memory row was added. One cell instance fills all three columns
         // with a centred "--".
         iTextSharp.text.pdf.PdfPCell noDataFill = getNormalCell("--");
         noDataFill.HorizontalAlignment = Element.ALIGN_CENTER;
         tableData.Add(new PDFTableDataRow()
         {
            noDataFill,noDataFill,noDataFill
         });
      }

      // The data table is added first, with the legend table directly after it.
      addElement(getTable(Msg.タッチパネル初期設定データ,tableData));

      // One-row legend: a label cell, then a blank swatch with a text cell for each of the two
      // height values.
      iTextSharp.text.pdf.PdfPTable nameLegend = getTable(new PDFTableData()
      {
         new PDFTableDataRow()
         {
            getWhileLineCell(Msg.システムメモリ,1,0),
            getWhileLineCell("",1,systemUseHeight),
            getWhileLineCell("…" + Msg.システムメモリ,0,0),
            getWhileLineCell("",1,keyboardHeight),
            getWhileLineCell("…" + Msg.システム予約メモリ,0,0)
         }
      });
      nameLegend.SpacingBefore = 2f;
      // Five relative widths, one per legend cell.
      nameLegend.SetWidths(new int[]{ 10, 15, 25, 15, 25 });
      addElement(nameLegend);
   }

   

   /// <summary>
   /// ユーザメモリ初期設定データを追加
   /// </summary>
   protected void AddUMInitData(BoardInformation.UserMemoryList umlist)
   {
      // Two tables' rows are built separately, each starting with a spanning title row and a
      // column-header row, and are then joined into one table.
      PDFTableData volLibData = new PDFTableData();
      volLibData.Add(new PDFTableDataRow()
      {
         getHeaderCell(Msg.揮発メモリ, 1, 4)
      });
      volLibData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.アドレス),
         getSubHeaderCell(Msg.ユーザメモリ名),
         getSubHeaderCell(Msg.初期値),
         getSubHeaderCell(Msg.コメント),
      });

      PDFTableData nonVolLibData = new PDFTableData();
      nonVolLibData.Add(new PDFTableDataRow()
      {
         getHeaderCell(Msg.不揮発メモリ, 1, 4)
      });
      nonVolLibData.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.アドレス),
         getSubHeaderCell(Msg.ユーザメモリ名),
         getSubHeaderCell(Msg.初期値),
         getSubHeaderCell(Msg.コメント),
      });

      // Sorted by address so rows appear in ascending order. Each entry is then read back from the
      // original list by the same key.
      SortedDictionary<uint, BoardInformation.UserMemory> 
         sortedUMList = new SortedDictionary<uint, BoardInformation.UserMemory>(umlist);
      foreach (uint adr in sortedUMList.Keys)
      {
         BoardInformation.UserMemory um = umlist[adr];
         // Entries with both name and comment empty are left out.
         if (um.Name != string.Empty || um.Comment != string.Empty)
         {
            PDFTableDataRow rowdata = new PDFTableDataRow()
            {
               getSubHeaderCell(um.FitAddress.ToString("D4")),
               getNormalCell(um.Name),
               getNormalCell(um.InitialValue.ToString()),
               getNormalCell(um.Comment)
            };

            // Addresses below 1000001 go to the volatile block, so 1000000 is volatile and 1000001
            // is non-volatile.
            if (um.FitAddress < 1000001u)
            {
               volLibData.Add(rowdata);
            }
            else
            {
               nonVolLibData.Add(rowdata);
            }
         }
      }

      // 空表表示なら
      if (volLibData.Count == 2)
      {
         // A count of 2 means only the title and header rows are present, so a row of "--" cells
         // is added to keep the block from being blank.
         volLibData.Add(new PDFTableDataRow(){
            emptyCell,
            emptyCell,
            emptyCell,
            emptyCell});
      }
      if (nonVolLibData.Count == 2)
      {
         nonVolLibData.Add(new PDFTableDataRow() {
            emptyCell,
            emptyCell,
            emptyCell,
            emptyCell});
      }

      // The non-volatile rows are appended after the volatile rows, so both blocks appear in a
      // single four-column table.
      volLibData.AddRange(nonVolLibData);
      // テーブル生成
      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.ユーザメモリ一覧, volLibData);
      // Four relative widths matching the four cells of each row.
      dataTable.SetWidths(new float[] { 0.2f, 0.3f, 0.2f, 0.3f });

      addElement(dataTable);
   }


   /// <summary>
   /// ユーザタイマ初期設定データを追加
   /// </summary>
   protected void AddUTInitData(BoardInformation.UserTimerList utlist)
   {
      // Two-column table: a header row, then one name/comment row per timer.
      PDFTableData ut = new PDFTableData();
      ut.Add(new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.タイマ名),
         getSubHeaderCell(Msg.コメント),
      });

      // Rows follow the enumeration order of UtList's keys. No sort is applied here.
      if (utlist.UtList.Count > 0)
      {
         foreach (string tname in utlist.UtList.Keys)
         {
            BoardInformation.UserTimer ut1 = utlist.UtList[tname];
            ut.Add(new PDFTableDataRow()
            {
               getNormalCell(ut1.Name),
               getNormalCell(ut1.Comment)
            });
         }
      }
      else
      {
         // With no timers, a single "--" row keeps the table from being empty.
         ut.Add(new PDFTableDataRow()
         {
            emptyCell,
            emptyCell
         });
      }

      // テーブル生成
      iTextSharp.text.pdf.PdfPTable dataTable = getTable(Msg.ユーザタイマ一覧, ut);
      // The timer table takes 70 percent of the page width.
      dataTable.WidthPercentage = 70;

      addElement(dataTable);
   }


   #endregion
   #region ===== フローチャート情報出力 =====

   /// <summary>
   /// フローチャート情報を追加します
   /// </summary>
   protected void AddFlowChartData(List<FlowTaskDataWithImage> taskDataList)
   {
      // Opens one chapter for all tasks. Each task then adds its own section through AddFlowChart.
      addChapter(Msg.ユーザプログラム);
      foreach (FlowTaskDataWithImage taskData in taskDataList)
      {
         AddFlowChart(taskData);
      }
   }

   /// <summary>
   /// タスク情報テーブルを取得します
   /// </summary>
   private iTextSharp.text.pdf.PdfPTable getTaskInfo(FlowTaskDataWithImage taskData)
   {
      // Builds the task summary table: a title row, then start-up behaviour, emergency-stop
      // behaviour and task type.
      PDFTableData data = new PDFTableData();
      // The first row holds two plain strings, the user-program label and the flow name, with no
      // header cell.
      data.Add(new PDFTableDataRow()
      {
         Msg.ユーザプログラム + "  ",
         taskData.FlowName
      });
      // InitState 0 shows 停止 and 1 shows 起動.
      switch (taskData.InitState)
      {
         case 0:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.起動時動作),
               Msg.停止
            });
            break;
         case 1:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.起動時動作),
               Msg.起動
            });
            break;
         // Other values throw only for TaskKind 0. For other kinds the row is simply left out. For
         // example, TaskKind 2 with InitState 5 produces no start-up row and no exception.
         default:
            if (taskData.TaskKind == 0)
            {
               throw new FormatException(Msg.未定義の起動時動作です);
            }
            break;
      }
      // The emergency-stop state follows the same rule: 0 shows 停止, 1 shows 継続, and any other
      // value throws only for TaskKind 0.
      switch (taskData.EmgState)
      {
         case 0:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.非常停止時動作),
               Msg.停止
            });
            break;
         case 1:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.非常停止時動作),
               Msg.継続
            });
            break;
         default:
            if (taskData.TaskKind == 0)
            {
               throw new FormatException(Msg.未定義の非常停止時動作です);
            }
            break;
      }
      // Runs after the two state switches, so a TaskKind-0 task with a bad InitState fails with
      // the start-up message before the kind is checked. Kinds outside 0 to 2 always throw.
      switch (taskData.TaskKind)
      {
         case 0:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.タスク種類),
               Msg.通常
            });
            break;
         case 1:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.タスク種類),
               Msg.非常停止
            });
            break;
         case 2:
            data.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(Msg.タスク種類),
               Msg.サブルーチン
            });
            break;
         default:
            throw new FormatException(Msg.未定義のタスク種類です);
      }
      // The table is titled with the flow name and sized to 60 percent width. It is returned to
      // the caller, not added here.
      iTextSharp.text.pdf.PdfPTable taskDataTable = getTable(taskData.FlowName,data);
      taskDataTable.WidthPercentage = 60;
      return taskDataTable;
   }

   /// <summary>
   /// フローチャート情報を追加します
   /// </summary>
   protected void AddFlowChart(FlowTaskDataWithImage taskData)
   {
      // Adds a section for one task. The layout depends on how many flowchart images the task has.
      addSection(Msg.ユーザプログラム + "  " + taskData.FlowName);

      // With several images, basic info comes first, then one numbered child section per image
      // ("フローチャート-01-", "-02-" and so on), each followed by its own step details.
      if (taskData.Images.Count > 1)
      {
         // フローチャートが複数あるとき

         addChildrenSection(Msg.基本情報);
         downChildrenBlock();
         addElement(getTaskInfo(taskData));
         upParentBlock();


         addSection(Msg.フローチャート);
         // まずフローチャートの一覧

         int fCnt = 1;
         foreach (FlowImageData img in taskData.Images)
         {
            addChildrenSection(Msg.フローチャート + "-" + fCnt.ToString("D2") + "-");
            downChildrenBlock();
            // FileMode.Open throws if the image file is missing. The image is used and disposed
            // inside this block because an Image created with FromStream needs its stream to stay
            // open for as long as the image is used.
            using (FileStream fs = new FileStream(img.FileName, FileMode.Open))
            {
               img.image = System.Drawing.Image.FromStream(fs);
               // The image table is given the flow name and the loaded image.
               addElement(getImageTable(taskData.FlowName, img.image));
               upParentBlock();
               NewPage();

               // 各ステップの詳細情報
               addSection(Msg.各ステップの詳細情報 + "-" + fCnt.ToString("D2") + "-");
               downChildrenBlock();
               foreach (StepDatawithImage stepData in img.stepList)
               {
                  AddFlowChartStep(stepData);
               }

               upParentBlock();
               NewPage();
               upParentBlock();
               fCnt++;

               // Releases each image before the next file is opened, so only one image is held in
               // memory at a time. The field is reset to null afterwards.
               img.image.Dispose();
               img.image = null;
            }
         }
      }
      else
      {
         addChildrenSection(Msg.フローチャート);
         downChildrenBlock();
         // Single-image path. It reads Images[0], so Images must hold at least one entry. Here the
         // flowchart comes first, then basic info, then step details.
         using (FileStream fs = new FileStream(taskData.Images[0].FileName, FileMode.Open))
         {
            taskData.Images[0].image = System.Drawing.Image.FromStream(fs);
            addElement(getImageTable(taskData.FlowName, taskData.Images[0].image));
            upParentBlock();
            NewPage();

            addSection(Msg.基本情報);
            downChildrenBlock();
            addElement(getTaskInfo(taskData));
            upParentBlock();


            addSection(Msg.各ステップの詳細情報);
            downChildrenBlock();
            // Only the steps attached to the first image are listed.
            foreach (StepDatawithImage stepData in taskData.Images[0].stepList)
            {
               AddFlowChartStep(stepData);
            }

            upParentBlock();
            // The image is disposed while its stream is still open, and the field is cleared.
            taskData.Images[0].image.Dispose();
            taskData.Images[0].image = null;
         }
      }

      upParentBlock();
      // The multi-image path already starts a new page after each image's steps, so only the
      // single-image path adds one here.
      if (taskData.Images.Count <= 1)
      {
         NewPage();
      }
   }

   /// <summary>
   /// Builds one step's table: a header row with the label number and comment, a parts-type row,
   /// then one row per parameter. Column widths are chosen from the resulting column count.
   /// </summary>
   protected void AddFlowChartStep(StepDatawithImage stepData)
   {
      PDFTableData tblData = new PDFTableData();
      
      // The step's PartsNo is cast to StepData.PARTS_NO and used as the key into
      // PartsLibrary.Data.
      PartsData partsLib = PartsLibrary.Data[(StepData.PARTS_NO)stepData.PartsNo];
      // Shared counter, passed by reference, that numbers parameters shown as 値 in order: 値1, 値2
      // and so on.
      int suffixValueNo = 1;
      foreach (TypeBase paramData in stepData.Param)
      {
         // A parameter that fails, for example one with no registered name, is written to the
         // debug output and its row is skipped, while the rest of the step still renders.
         try
         {
            AddFlowChartStepParameter(paramData, partsLib, ref tblData, ref suffixValueNo);
         }
         catch (Exception err)
         {
            Debug.Write(err.Message);
         }
      }

      // Taken before the two rows are inserted. With no parameters the table falls back to two
      // columns.
      int maxCol = tblData.MaxColCount;
      if(stepData.Param.Count == 0)
      {
         maxCol = 2;
      }
      // Replaces the four literal characters backslash-r-backslash-n, not real line breaks, with a
      // space.
      string comment = stepData.Comment.Replace("\\r\\n"," ");
      // The header spans maxCol columns, so it stays as wide as the widest parameter row.
      tblData.Insert(0,new PDFTableDataRow()
      {
         getHeaderCell("(" + stepData.labelNum + ")　" + comment,1,maxCol)
      });
      
      // The label cell plus a value spanning maxCol-1 columns fill the row, so with three
      // parameter columns the value spans two.
      tblData.Insert(1, new PDFTableDataRow()
      {
         getSubHeaderCell(Msg.パーツ種類),
         getNormalCell(partsLib.Name, 1, maxCol - 1)
      });

      iTextSharp.text.pdf.PdfPTable dataTable = getTable(tblData);

      // Widths are set only for one to three columns. Any other count keeps getTable's default
      // widths.
      switch (tblData.MaxColCount)
      {
         case 1:
            dataTable.SetWidths(new int[] { 100 });
            break;
         case 2:
            dataTable.SetWidths(new int[] { 30, 70 });
            break;
         case 3:
            dataTable.SetWidths(new int[] { 30,30, 70 });
            break;
      }

      addElement(dataTable);
   }

   /// <summary>
   /// Appends one parameter row. For the sub-block parameter, a state cell spanning
   /// SubBlockParamCount rows is put in front, so the following rows carry only name and value
   /// under it. Throws FormatException when the parameter name is not registered in ParamLibrary.
   /// </summary>
   private void AddFlowChartStepParameter(
      TypeBase paramData, PartsData partsLib,
      ref PDFTableData tblData,ref int suffixValueNo)
   {
      PdfPCell cell = null;
      // Only the parameter named as the sub-block parameter starts a row group, and only when the
      // library defines one.
      if(partsLib.ParamLibrary.SubBlockParamName != null &&
         paramData.DataName == partsLib.ParamLibrary.SubBlockParamName)
      {
         string stateStr = 
            PartsLibrary.ParamValueToName(
               partsLib.ParamLibrary.SubBlockParamName,
               paramData.DataVal,
               paramData.DataKind);
         // The span covers this row and the next SubBlockParamCount-1 rows, which must come as
         // two-cell rows for the table to line up.
         int rowSpan = partsLib.ParamLibrary.SubBlockParamCount;
         cell = getSubHeaderCell(stateStr, rowSpan, 1);
      }

      if (partsLib.ParamLibrary.ContainsKey(paramData.DataName))
      {
         string dispName = partsLib.ParamLibrary[paramData.DataName];
         // Only parameters whose display name is exactly 値 get a number. The counter advances
         // after use, so the first becomes 値1.
         if(dispName == Msg.値)
         {
            dispName += (suffixValueNo++);
         }
         // The row has three cells when a group cell was made for it, and two cells otherwise.
         if (cell == null)
         {
            tblData.Add(new PDFTableDataRow()
            {
               getSubHeaderCell(dispName),
               PartsLibrary.ParamValueToName(
                  paramData.DataName,
                  paramData.DataVal,
                  paramData.DataKind)
            });
         }
         else
         {
            tblData.Add(new PDFTableDataRow()
            {
               cell,
               getSubHeaderCell(dispName),
               PartsLibrary.ParamValueToName(
                  paramData.DataName,
                  paramData.DataVal,
                  paramData.DataKind)
            });               
         }
      }
      else
      {
         // Unregistered names throw with the name in quotes. AddFlowChartStep catches this and
         // drops the row.
         throw new FormatException(Msg.__のパラメータ情報が登録されていません前 + paramData.DataName + Msg.__のパラメータ情報が登録されていません後);
      }
   }
   #endregion
   #region ===== パブリックメソッド =====

   /// <summary>
   /// 初期処理
   /// </summary>
   protected override void Init()
   {
      // The base initialisation runs first, then the shared placeholder cell is built.
      base.Init();

      // Every empty-table filler row uses this one cell instance, holding a centred "--".
      emptyCell = getNormalCell("--");
      emptyCell.HorizontalAlignment = Element.ALIGN_CENTER;

   }

   /// <summary>
   /// ドキュメントを作成する
   /// </summary>
   public void MakeDocument(ProjectManager pm, List<FlowTaskDataWithImage> taskData, 
      BasePDFDocumentMakerEvent eventHelper, string SaveFilePath )
   {
      // Sets up the output for the given path through the base overload before anything is
      // written.
      MakeDocument(SaveFilePath);
      BoardInformation.UnitManager um = pm.m_unitManager;
      // The page-event handler is attached before openDocument, so it is in place for every page.
      // The cast throws if eventHelper does not implement IPdfPageEvent.
      writer.PageEvent = (IPdfPageEvent)eventHelper;
      // Sections are then written in a fixed order: unit layout, unit settings, user memory, user
      // timers and flowcharts. Each of the first four ends with a page break.
      openDocument();
      
      // 初期設定データ
      addChapter(Msg.初期設定データ);
      // The unit layout and unit settings sections are always written, whatever the unit count.
      addSection(Msg.ユニット構成);
      AddUnitConfig(um);
      NewPage();
      addSection(Msg.ユニット初期設定情報);
      AddUnitInitData(um);
      NewPage();
   

      // ユーザメモリ
      if (um.GetHandleUserMemory().Count > 0)
      {
         // The user memory section is written only when the list has entries, and the user timer
         // section only when UtList is not empty.
         addSection(Msg.ユーザメモリ);
         AddUMInitData(um.GetHandleUserMemory());
         NewPage();
      }

      // ユーザタイマ
      if (um.GetHandleUserTimer().UtList.Count > 0)
      {
         addSection(Msg.ユーザタイマ);
         AddUTInitData(um.GetHandleUserTimer());
         NewPage();
      }

      // フローチャート
      if (taskData != null)
      {
         // A null task list skips the flowchart chapter. An empty list still writes the chapter
         // heading with no tasks.
         AddFlowChartData(taskData);
      }

      // Closing ends the document, so nothing can be added after this call.
      closeDocument();
   }
   #endregion
   /// <summary>
   /// Text constants for headings, labels and messages. Many of them are also concatenated into
   /// GetProperty keys, such as 非常停止時出力, フィルタ使用, 最小速度 and エンコード, so editing one of those texts also
   /// changes the key that is read.
   /// </summary>
   private static class Msg
   {
      public const string ボード = "ボード";
      public const string 表__にプロジェクトのユニット構成を示します前 = "表";
      public const string 表__にプロジェクトのユニット構成を示します後 = "にプロジェクトのユニット構成を示します。";
      public const string ユニット__設定情報前 = "ユニット";
      public const string ユニット__設定情報後 = "設定情報";
      public const string ボード__ボード設定情報後 = "\u3000ボード設定情報";
      public const string ボード__ボード設定情報前 = "ボード";
      public const string 出力ビット = "出力ビット";
      public const string ビット = "ビット";
      public const string 名称 = "名称";
      public const string コメント = "コメント";
      /// <summary>
      /// Used both as a column label and as the key suffix for the IO and DA emergency-stop output
      /// values.
      /// </summary>
      public const string 非常停止時出力 = "非常停止時出力";
      public const string IOボード初期設定データ = "IOボード初期設定データ";
      public const string 最大スケール = "最大スケール";
      public const string 最小スケール = "最小スケール";
      public const string 単位 = "単位";
      public const string 移動平均回数 = "移動平均回数";
      public const string CH1CH2共通設定 = "CH1,CH2共通設定";
      public const string 入力レンジ = "入力レンジ";
      public const string ADボード初期設定データ = "ADボード初期設定データ";
      public const string AD2ボード初期設定データ = "AD2ボード初期設定データ";
      public const string 出力レンジ = "出力レンジ";
      public const string 非常停止時出力保持有効 = "非常停止時出力保持有効";
      public const string 非常停止時に値を保持する = "非常停止時に値を保持する";
      public const string 保持する = "保持する";
      public const string 保持しない = "保持しない";
      public const string 非常停止時の出力値 = "非常停止時の出力値";
      public const string DAボード初期設定データ = "DAボード初期設定データ";
      public const string P1ボード初期設定データ = "P1ボード初期設定データ";
      public const string 軸名称 = "軸名称";
      public const string 動作設定 = "動作設定";
      public const string 入力パルス分解能 = "入力パルス分解能";
      public const string 表示単位 = "表示単位";
      public const string 最小速度 = "最小速度";
      public const string 最大速度 = "最大速度";
      public const string 出力パルス分解能 = "出力パルス分解能";
      public const string 入力分解能 = "入力分解能";
      public const string ドライバIF設定 = "ドライバI/F設定";
      public const string 出力パルスモード = "出力パルスモード";
      public const string 偏差クリア出力信号論理 = "偏差クリア出力信号論理";
      public const string 正論理 = "正論理";
      public const string 負論理 = "負論理";
      public const string ALMクリア出力信号論理 = "ALMクリア出力信号論理";
      public const string アラームクリア出力信号論理 = "アラームクリア出力信号論理";
      public const string ALM入力信号論理 = "ALM入力信号論理";
      public const string アラーム入力信号論理 = "アラーム入力信号論理";
      public const string INP入力使用未使用 = "INP入力使用未使用";
      public const string INP入力信号論理 = "INP入力信号論理";
      public const string 未使用 = "未使用";
      public const string ブレーキ解除出力信号論理 = "ブレーキ解除出力信号論理";
      public const string ORG入力信号論理 = "ORG入力信号論理";
      public const string 原点復帰設定 = "原点復帰設定";
      public const string 原点入力信号論理 = "原点入力信号論理";
      public const string 原点復帰方法 = "原点復帰方法";
      public const string Z相入力信号論理 = "Z相入力信号論理";
      public const string 立上り = "立上り";
      public const string 立下り = "立下り";
      public const string 入力パルスカウンタ設定 = "入力パルスカウンタ設定";
      public const string 入力パルスカウントモード = "入力パルスカウントモード";
      public const string FB入力モード設定 = "FB入力モード設定";
      public const string FBカウント方向 = "FBカウント方向";
      public const string プラス方向 = "＋方向";
      public const string マイナス方向 = "－方向";
      public const string 入力パルスカウント方向 = "入力パルスカウント方向";
      public const string EL入力信号論理 = "EL入力信号論理";
      public const string その他設定 = "その他設定";
      public const string EL停止モード = "EL停止モード";
      public const string 減速停止 = "減速停止";
      public const string 即停止 = "即停止";
      public const string 軸 = "軸";
      public const string P4ボード初期設定データ = "P4ボード初期設定データ";
      public const string 逓倍設定 = "逓倍設定";
      public const string 分解能 = "分解能";
      public const string カウント方向 = "カウント方向";
      public const string Z相カウンタクリア = "Z相カウンタクリア";
      public const string 有効 = "有効";
      public const string 無効 = "無効";
      public const string Z相入力論理 = "Z相入力論理";
      public const string CNTボード初期設定データ = "CNTボード初期設定データ";
      /// <summary>
      /// Appended to the channel prefix to read the SCI encoding kind, for example "ch1エンコード".
      /// </summary>
      public const string エンコード = "エンコード";
      public const string 送受信データ種類 = "送受信データ種類";
      public const string スタートコード = "スタートコード";
      public const string バイナリ = "バイナリ";
      public const string ボーレート = "ボーレート";
      public const string データ長 = "データ長";
      public const string ストップビット = "ストップビット";
      public const string パリティ = "パリティ";
      public const string SCIボード初期設定データ = "SCIボード初期設定データ";
      public const string タッチパネル名 = "タッチパネル名";
      public const string IPアドレス = "IPアドレス";
      public const string タッチパネルメーカー名 = "タッチパネルメーカー名";
      public const string ポート = "ポート";
      public const string アドレス = "アドレス";
      public const string システム予約メモリ = "システム予約メモリ";
      public const string タッチパネル初期設定データ = "タッチパネル初期設定データ";
      public const string システムメモリ = "システムメモリ";
      public const string 揮発メモリ = "揮発メモリ";
      public const string ユーザメモリ名 = "ユーザメモリ名";
      public const string 初期値 = "初期値";
      public const string 不揮発メモリ = "不揮発メモリ";
      public const string ユーザメモリ一覧 = "ユーザメモリ一覧";
      public const string タイマ名 = "タイマ名";
      public const string ユーザプログラム = "ユーザプログラム";
      public const string 起動時動作 = "起動時動作";
      public const string 停止 = "停止";
      public const string 起動 = "起動";
      public const string 未定義の起動時動作です = "未定義の起動時動作です";
      public const string 非常停止時動作 = "非常停止時動作";
      public const string 継続 = "継続";
      public const string 未定義の非常停止時動作です = "未定義の非常停止時動作です";
      public const string タスク種類 = "タスク種類";
      public const string 通常 = "通常";
      public const string 非常停止 = "非常停止";
      public const string サブルーチン = "サブルーチン";
      public const string 未定義のタスク種類です = "未定義のタスク種類です";
      public const string 基本情報 = "基本情報";
      public const string フローチャート = "フローチャート";
      public const string 各ステップの詳細情報 = "各ステップの詳細情報";
      public const string パーツ種類 = "パーツ種類";
      public const string 値 = "値";
      /// <summary>
      /// A message is built as this opening quote, then the parameter name, then the closing text.
      /// </summary>
      public const string __のパラメータ情報が登録されていません前 = "\"";
      public const string __のパラメータ情報が登録されていません後 = "\"のパラメータ情報が登録されていません";
      public const string 初期設定データ = "初期設定データ";
      public const string ユニット構成 = "ユニット構成";
      public const string ユニット初期設定情報 = "ユニット初期設定情報";
      public const string ユーザメモリ = "ユーザメモリ";
      public const string ユーザタイマ = "ユーザタイマ";
      public const string タッチパネル = "タッチパネル";
      public const string ユニット = "ユニット";
      public const string タッチパネル設定情報 = "タッチパネル設定情報";
      public const string ポート名称 = "ポート名称";
      public const string フィルタ使用 = "フィルタ使用";
      public const string 使用 = "使用";
      public const string フィルタ値 = "フィルタ値";
      public const string 入力ビット = "入力ビット";
      public const string 出力分解能 = "出力分解能";
      public const string エンドコード = "エンドコード";
      public const string ユーザタイマ一覧 = "ユーザタイマ一覧";
   }
}
}
