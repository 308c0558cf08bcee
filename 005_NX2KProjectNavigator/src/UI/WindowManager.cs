/*
 * Keeps a registry of open board, touch panel and debug windows, keyed by a string built from the
 * window's type and, for board and touch panel windows, its unit and ID. AddOpenWindow registers a
 * window and hooks FormClosed so the entry can be dropped through CloseWindow. The typed isOpen
 * and get methods rebuild the same key to find a window. A registered form that has been disposed
 * counts as closed. The bulk methods close, save or check for changes across all registered
 * windows.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI {
  public class WindowManager {
    //
    // 開いているウィンドウの一覧
    //
    private Dictionary<string, Form> windowsList;
    //
    //
    //
    public WindowManager() {
      windowsList = new Dictionary<string, Form>();
    }
    //
    // 全ウィンドウを保存せずに閉じます
    //
    public bool CloseAllWindows() {
      bool isAllClosed = false;
      // Keys are copied first because Close can run window_FormClosed, which removes entries from
      // windowsList during the loop.
      string[] keys = new string[windowsList.Count];
      windowsList.Keys.CopyTo( keys, 0 );
      foreach ( string key in keys ) {
        Form window = windowsList[key];
        // Only board and touch panel windows carry the save-skip flag; other windows are closed as
        // they are.
        if ( window is DW_Board_Base ) {
          ( (DW_Board_Base)window ).CloseWithoutSave = true;
        }
        else if ( window is DW_TouchPanel ) {
          ( (DW_TouchPanel)window ).CloseWithoutSave = true;
        }
        // 新規作成/別名保存のダイアログ表示中はMonoが全フォームを無効にし、無効なフォームのClose()は無視される
        window.Enabled = true;
        window.Close();
      }
      // True only if every entry was removed during Close; a window whose close was cancelled
      // stays registered and gives false.
      if ( windowsList.Count == 0 ) {
        isAllClosed = true;
      }
      return isAllClosed;
    }
    //
    // 全ウィンドウを保存します
    //
    public bool SaveAllWindows() {
      bool result = true;
      // Stops at the first failed save and returns false; other window kinds leave result
      // unchanged, so an empty registry or one holding only debug windows yields true.
      foreach ( string key in windowsList.Keys ) {
        Form window = windowsList[key];
        if ( window is DW_Board_Base ) {
          result = ( (DW_Board_Base)window ).Save();
        }
        else if ( window is DW_TouchPanel ) {
          result = ( (DW_TouchPanel)window ).Save();
        }
        if ( !result ) {
          return result;
        }
      }
      return result;
    }
    //
    // 変更されたウィンドウがあるかどうか
    //
    public bool isExsitModifedWindow() {
      bool isModified = false;
      foreach ( string key in windowsList.Keys ) {
        Form window = windowsList[key];
        if ( window is DW_Board_Base ) {
          // A trailing '*' in the title marks unsaved changes; only board and touch panel windows
          // are checked.
          if ( !( (DW_Board_Base)window ).Text.EndsWith( "*" ) ) {
            continue;
          }
          isModified = true;
          break;
        }
        if ( window is DW_TouchPanel && ( (DW_TouchPanel)window ).Text.EndsWith( "*" ) ) {
          isModified = true;
          break;
        }
      }
      return isModified;
    }
    //
    // ウィンドウの種類からキーを作成します
    //
    private string makeKey( object window ) {
      // Unknown window types get the empty key, which AddOpenWindow and CloseWindow ignore.
      string key = "";
      int unitID, id;
      if ( window is DW_Board_Base ) {
        DW_Board_Base board = (DW_Board_Base)window;
        unitID = board.GetBoard().UnitID;
        id = board.GetBoard().BoardID;
        key = makeBoardKey( unitID, id );
      }
      else if ( window is DW_TouchPanel ) {
        DW_TouchPanel touchPanel = (DW_TouchPanel)window;
        unitID = touchPanel.TouchPanel.UnitID;
        id = touchPanel.TouchPanel.TouchPanelID;
        key = makeTouchPanelKey( unitID, id );
      }
      else if ( window is DW_DBG_Base ) {
        // Debug board windows use the board key format, so a board window and a debug board for
        // the same unit and board cannot both be registered.
        DW_DBG_Base debugBoard = (DW_DBG_Base)window;
        unitID = debugBoard.GetBoard().UnitID;
        id = debugBoard.GetBoard().BoardID;
        key = makeBoardKey( unitID, id );
      }
      else if ( window is DW_DBG_UserMemory ) {
        key = makeUserMemorykey();
      }
      else if ( window is DW_DBG_UserStringMemory ) {
        key = makeUserStringMemorykey();
      }
      else if ( window is DW_DBG_UserTimer ) {
        key = makeUserTimerkey();
      }
      else if ( window is DW_DBG_TaskInfo ) {
        key = makeTaskInfokey();
      }
      return key;
    }

    private string makeBoardKey( int unitID, int boardID ) {
      // Two-digit padding: unit 1, board 3 gives '01Brd03'.
      return unitID.ToString( "D2" ) + "Brd" + boardID.ToString( "D2" );
    }

    private string makeTouchPanelKey( int unitID, int touchPanelID ) {
      // No padding: unit 1, panel 3 gives '1TP3'.
      return unitID.ToString() + "TP" + touchPanelID.ToString();
    }

    public void recorrectAllTouchPanelKey() {
    }

    private string makeUserMemorykey() {
      // These debug windows have fixed keys, so at most one of each kind is registered.
      return "DBG_UserMemory";
    }

    private string makeUserStringMemorykey() {
      return "DBG_UserStringMemory";
    }

    private string makeUserTimerkey() {
      return "DBG_UserTimer";
    }

    private string makeTaskInfokey() {
      return "DBG_TaskInfo";
    }

    public bool isOpenBoardWindow( int unitID, int boardID ) {
      return isOpenWindow( makeBoardKey( unitID, boardID ) );
    }

    public bool isOpenTouchPanelWindow( int unitID, int TouchPanelID ) {
      return isOpenWindow( makeTouchPanelKey( unitID, TouchPanelID ) );
    }

    public bool isOpenUserMemoryWindow() {
      return isOpenWindow( makeUserMemorykey() );
    }

    public bool isOpenUserStringMemoryWindow() {
      return isOpenWindow( makeUserStringMemorykey() );
    }

    public bool isOpenUserTimerWindow() {
      return isOpenWindow( makeUserTimerkey() );
    }

    public bool isOpenTaskInfoWindow() {
      return isOpenWindow( makeTaskInfokey() );
    }

    private bool isOpenWindow( string key ) {
      if ( windowsList.ContainsKey( key ) ) {
        Form window = windowsList[key];
        // A disposed form that is still in the dictionary is reported as not open.
        if ( window.IsDisposed ) {
          return false;
        }
        return true;
      }
      return false;
    }

    private object getWindow( string key ) {
      if ( isOpenWindow( key ) ) {
        return windowsList[key];
      }
      return null;
    }

    public DW_Base getBoardWindow( int unitID, int boardID ) {
      return (DW_Base)getWindow( makeBoardKey( unitID, boardID ) );
    }

    public List<DW_Base> getBoardWindows( int unitID ) {
      var windows = new List<DW_Base>();
      // Looks up board IDs 1 to 7; the list always has seven entries, with null where no window is
      // open for that ID.
      for ( int boardID = 1; boardID < 8; boardID++ ) {
        windows.Add( (DW_Base)getWindow( makeBoardKey( unitID, boardID ) ) );
      }
      return windows;
    }

    public DW_TouchPanel getTouchPanelWindow( int unitID, int touchPanelID ) {
      return (DW_TouchPanel)getWindow( makeTouchPanelKey( unitID, touchPanelID ) );
    }

    public DW_DBG_UserMemory getUserMemoryWindow() {
      return (DW_DBG_UserMemory)getWindow( makeUserMemorykey() );
    }

    public DW_DBG_UserStringMemory getUserStringMemoryWindow() {
      return (DW_DBG_UserStringMemory)getWindow( makeUserStringMemorykey() );
    }

    public DW_DBG_UserTimer getUserTimerWindow() {
      return (DW_DBG_UserTimer)getWindow( makeUserTimerkey() );
    }

    public DW_DBG_TaskInfo getTaskInfoWindow() {
      return (DW_DBG_TaskInfo)getWindow( makeTaskInfokey() );
    }
    //
    // 開いたウィンドウを登録します
    //
    public void AddOpenWindow( Form window ) {
      string key = makeKey( window );
      if ( key.Equals( string.Empty ) ) {
        return;
      }
      // Registers only when no live window holds the key; a disposed entry is overwritten through
      // the indexer, which Add would reject.
      if ( !isOpenWindow( key ) ) {
        window.FormClosed += new FormClosedEventHandler( window_FormClosed );
        windowsList[key] = window;
      }
    }

    private void window_FormClosed( object sender, FormClosedEventArgs e ) {
      string key = makeKey( (DW_Base)sender );
      if ( isOpenWindow( key ) ) {
        CloseWindow( (DW_Base)sender );
      }
    }
    //
    // 閉じたウィンドウを登録から外します
    //
    public void CloseWindow( DW_Base window ) {
      string key = makeKey( window );
      if ( key.Equals( string.Empty ) ) {
        return;
      }
      // Entries whose form is already disposed are not removed here.
      if ( isOpenWindow( key ) ) {
        windowsList.Remove( key );
      }
    }
  }
}
