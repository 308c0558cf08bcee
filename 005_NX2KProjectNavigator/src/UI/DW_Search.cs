/*
 * Search panel that collects a search string and a set of checked targets, then passes the actual
 * searching to event subscribers. A name search passes the raw text, while a number search first
 * converts full-width digits and passes the parsed integer. GetSearchTarget exposes the checked
 * targets, SetSearchResult fills the result list, and double-clicking a row raises ShowFindItem
 * with the SearchItem kept in that row's Tag. Button enablement is recomputed whenever the text or
 * a check box changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NX2K_Project_Navigator.Search;

namespace NX2K_Project_Navigator.UI {
  public partial class DW_Search : DW_Base_Tool {
    /// <summary>
    /// Message pieces; the not-found text is the two halves with the search text between them,
    /// inside the quotes the halves open and close.
    /// </summary>
    private static class Msg {
      public const string 指定された__は見つかりませんでした前 = "指定された\"";
      public const string 指定された__は見つかりませんでした後 = "\"は見つかりませんでした。";
      public const string 件見つかりました = "件見つかりました。";
      public const string 入力された値が数値ではないため検索できません =
        "入力された値が数値ではないため検索できません。";
    }
    //
    // 検索処理
    //
    public Searcher Searcher;
    //
    // デリゲートイベント
    //
    public delegate void OnSearchHandler(object sender, string word);
    /// <summary>
    /// Raised with the text box content as typed when the name search button is clicked; with no
    /// handler the click does nothing.
    /// </summary>
    public event OnSearchHandler OnNameSearch;
    //
    public delegate void OnNoSearchHandler(object sender, int no);
    /// <summary>
    /// Raised only when the text, after full-width digit conversion, parses as an int.
    /// </summary>
    public event OnNoSearchHandler OnNoSearch;
    //
    public delegate void ShowFindItemHandler(
      object sender, SearchItem item);
    /// <summary>
    /// Raised on double-click of a result row, carrying that row's SearchItem.
    /// </summary>
    public event ShowFindItemHandler ShowFindItem;
    //
    //
    //
    public DW_Search() {
      InitializeComponent();
      //
      // 検索ボタン押下時の名称検索イベント
      //
      this.btnNameSearch.Click += (sender, e) => {
        if ( null == this.OnNameSearch ) {
          return;
        }
        this.OnNameSearch( this, this.txtSarchBox.Text );
      };
      //
      // 検索ボタン押下時のNO検索イベント
      //
      this.btnNoSearch.Click += (sender, e) => {
        if ( null == this.OnNoSearch ) {
          return;
        }
        string text = this.txtSarchBox.Text;
        // Full-width digits are mapped to ASCII by offset, e.g. '３' - '０' + '0' gives '3'. Replace
        // swaps every occurrence at once and keeps the length, so the index stays valid: '１２'
        // becomes '12'.
        for ( int i = 0; i < text.Length; i++ ) {
          if ( '０' <= text[i] && text[i] <= '９' ) {
            text = text.Replace(
              text[i], (char)( text[i] - '０' + '0' ) );
          }
        }
        int searchKey;
        // TryParse with the default integer style also accepts surrounding spaces and a sign, so '
        // -5' gives -5; any other text shows a message and raises nothing.
        if ( int.TryParse( text, out searchKey ) ) {
          this.OnNoSearch( this, searchKey );
        }
        else {
          System.Windows.Forms.MessageBox.Show(
            Msg.入力された値が数値ではないため検索できません );
        }
      };
      //
      // 検索結果リストビューのダブルクリックイベント
      //
      this.findListView.DoubleClick += (sender, e) => {
        // Only the first selected row is used, since the list allows one selection; rows whose Tag
        // is not a SearchItem are ignored.
        if ( 0 < this.findListView.SelectedItems.Count ) {
          if ( this.findListView.SelectedItems[0].Tag is SearchItem ) {
            this.ShowFindItem( this,
              (SearchItem)this.findListView.SelectedItems[0].Tag );
          }
        }
      };
      //
      // エンターキーでの名称検索
      //
      this.AcceptButton = this.btnNameSearch;
    }
    //
    // 検索結果をリストビューに設定します
    //
    public void SetSearchResult( List<SearchItem> itemList ) {
      // Redraw is suppressed while the list is rebuilt; old rows are cleared even when the new
      // list is empty.
      this.findListView.BeginUpdate();
      this.findListView.Items.Clear();
      if ( 0 < itemList.Count ) {
        //
        // アイテムの追加
        //
        foreach ( SearchItem item in itemList ) {
          // Each string in SearchContent fills one column in order (target, name, program,
          // comment); the SearchItem goes in Tag for double-click and ReplaceTaskID.
          ListViewItem li =
            new ListViewItem( item.SearchContent.ToArray() );
          li.Tag = item;
          this.findListView.Items.Add( li );
        }
        //
        // 見栄えの良くなるように列幅を調整する
        //
        foreach ( ColumnHeader ch in this.findListView.Columns ) {
          // Width -1 sizes each column to its widest item; the minimums below keep short or empty
          // columns usable, e.g. a name column autosized to 25 is widened to 40.
          ch.Width = -1;
        }
        if ( this.clmTarget.Width < 40 ) {
          this.clmTarget.Width = 40;
        }
        if ( this.clmName.Width < 40 ) {
          this.clmName.Width = 40;
        }
        if ( this.clmProg.Width < 60 ) {
          this.clmProg.Width = 60;
        }
        if ( this.clmComment.Width < 60 ) {
          this.clmComment.Width = 60;
        }
        //
        // 検索結果数表示を変更
        //
        this.labelSearchResult.Text =
          itemList.Count.ToString() + Msg.件見つかりました;
      }
      else {
        //
        // 見つからなかった表示
        //
        this.labelSearchResult.Text =
          Msg.指定された__は見つかりませんでした前 +
          this.txtSarchBox.Text +
          Msg.指定された__は見つかりませんでした後;
      }
      this.findListView.EndUpdate();
    }
    //
    // チェックボックスがクリックされたとき
    //
    private void cb_Click( object sender, EventArgs e ) {
      //
      // 全選択の挙動
      //
      if ( sender == this.cbALL ) {
        // Every control in the flow panel is a CheckBox, so this cast holds; cbALL is included and
        // keeps its own state.
        foreach ( CheckBox c in this.flpSearchCondition.Controls ) {
          c.Checked = this.cbALL.Checked;
        }
      }
      //　全選択されたものをはずしたとき、全選択もはずす
      else {
        // Unchecking any single target also clears cbALL; checking every target one by one does
        // not set it again.
        if ( !( (CheckBox)sender ).Checked ) {
          this.cbALL.Checked = false;
        }
      }
      this.SetSearchButtonEnable();
    }
    //
    // 検索ボタンを押下可能にするかどうか
    //
    private void SetSearchButtonEnable() {
      //
      // 検索名称
      //
      bool isCbChecked = false;
      // Name search needs non-empty text and at least one checked box in the panel, cbALL
      // included.
      if ( this.txtSarchBox.Text != "" ) {
        foreach ( CheckBox cb in this.flpSearchCondition.Controls ) {
          isCbChecked = cb.Checked ? true : isCbChecked;
        }
      }
      this.btnNameSearch.Enabled = isCbChecked;
      //
      // NO検索
      //
      isCbChecked = false;
      if ( this.txtSarchBox.Text != "" ) {
        string text = this.txtSarchBox.Text;
        // Each of the ten full-width digits is converted to ASCII, the same mapping the number
        // search click applies, so enablement and the click agree on what parses.
        for ( int i = 0; i < 10; i++ ) {
          text = text.Replace(
            (char)( '０' + i ), (char)( '0' + i ) );
        }
        int searchKey;
        if ( int.TryParse( text, out searchKey ) ) {
          // Number search is enabled only by the UM, USM and TP targets; other checked targets do
          // not enable it.
          isCbChecked = this.cbUM.Checked ? true : isCbChecked;
          isCbChecked = this.cbUSM.Checked ? true : isCbChecked;
          isCbChecked = this.cbTP.Checked ? true : isCbChecked;
        }
      }
      this.btnNoSearch.Enabled = isCbChecked;
    }
    //
    // チェックされている検索対象リストを返します
    //
    public List<Searcher.SearchTarget> GetSearchTarget() {
      // Targets are added in fixed check-box order; cbALL adds nothing by itself, and with nothing
      // checked the list is empty.
      var x = new List<Searcher.SearchTarget>();
      {
        if ( this.cbUM.Checked ) {
          x.Add( Searcher.SearchTarget.UM );
        }
        if ( this.cbUSM.Checked ) {
          x.Add( Searcher.SearchTarget.USM );
        }
        if ( this.cbTimer.Checked ) {
          x.Add( Searcher.SearchTarget.Timer );
        }
        if ( this.cbIO.Checked ) {
          x.Add( Searcher.SearchTarget.IO );
        }
        if ( this.cbAD.Checked ) {
          x.Add( Searcher.SearchTarget.AD );
        }
        if ( this.cbDA.Checked ) {
          x.Add( Searcher.SearchTarget.DA );
        }
        if ( this.cbAxis.Checked ) {
          x.Add( Searcher.SearchTarget.Axis );
        }
        if ( this.cbCNT.Checked ) {
          x.Add( Searcher.SearchTarget.CNT );
        }
        if ( this.cbSCI.Checked ) {
          x.Add( Searcher.SearchTarget.SCI );
        }
        if ( this.cbTP.Checked ) {
          x.Add( Searcher.SearchTarget.TP );
        }
        if ( this.cbComment.Checked ) {
          x.Add( Searcher.SearchTarget.COMMENT );
        }
        if ( this.cbUP.Checked ) {
          x.Add( Searcher.SearchTarget.UP );
        }
      }
      return x;
    }
    //
    // 検索文字列が変更されたとき
    //
    private void txtSarchBox_TextChanged( object sender, EventArgs e ) {
      this.SetSearchButtonEnable();
    }
    //
    // 現在検索している情報のうち、該当するタスクIDがあったら置き換える
    //
    public void ReplaceTaskID( List<uint> before, List<uint> after ) {
      // Every listed result whose TaskID equals before element by element gets the new IDs; e.g.
      // before [1,4] matches [1,4] but not [1,4,0] or [4,1].
      for ( int i = 0; i < this.findListView.Items.Count; i++ ) {
        if ( null == this.findListView.Items[i].Tag ) {
          continue;
        }
        if ( !( this.findListView.Items[i].Tag is SearchItem ) ) {
          continue;
        }
        //
        var s = (SearchItem)this.findListView.Items[i].Tag;
        if ( before.Count != s.TaskID.Count ) {
          continue;
        }
        //
        bool isSame = true;
        for ( int it = 0; it < before.Count; it++ ) {
          if ( before[it] != s.TaskID[it] ) {
            isSame = false;
            break;
          }
        }
        // A fresh copy of after is stored, so each matched item holds its own list, separate from
        // the caller's.
        if ( isSame ) {
          //
          // 該当するタスクID番号について置き替え
          //
          ( (SearchItem)this.findListView.Items[i].Tag ).TaskID
            = new List<uint>( after );
        }
      }
    }

    private void btnNameSearch_Click( object sender, EventArgs e ) {

    }
  }
}
